/*
 * Holds two nested parts of EVCData: the geocoding configuration with its validation, and the
 * name-parsing configuration with its column layout. GeoCodeObject.Validate checks the settings in
 * stages and collects ErrorInfo entries. It checks licenses or web-service customer status first,
 * then loads and initializes the local libraries, then checks column mappings, duplicates and SSIS
 * column data types. Stages before the mapping checks return at the first failure; later stages
 * keep adding errors. NameObject fills its InputFields and OutputFields arrays, both indexed by
 * its own enums, in its constructor and answers column-usage questions for the other objects.
 */
namespace ValtaLia
{
  public partial class EVCData
  {
    #region GeoCodeObject Class

    public partial class GeoCodeObject : QuadeVik.MDSSISDataStore
    {
      #region Constructors

      #endregion

      #region Public Variables

      /// <summary>
      /// Selects where the geocoder reads its address from. NoGeoCode makes Validate return null at
      /// once. AddressObject checks the Address object's input mappings. AddressKey requires the
      /// GInAddressKey column. SpecifiedFields requires address line and city/state or zip columns,
      /// plus the Address license or Address web service.
      /// </summary>
      public enum eAddressSource
      {
        NoGeoCode = 0,
        AddressObject = 1,
        AddressKey = 2,
        SpecifiedFields = 3
      };
      /// <summary>
      /// Each value is an index into InputFields, and Enum.GetNames on this enum gives the control
      /// and label names used in error messages, so order and spelling must match the array layout.
      /// GInLatitude and GInLongitude take no part in the required-field checks, but they are still
      /// checked for duplicates and data type.
      /// </summary>
      public enum eInputFields
      {
        GInAddressKey = 0,
        GInAddress,
        GInAddress2,
        GInCity,
        GInState,
        GInZip,
        GInLatitude,
        GInLongitude
      };
      /// <summary>
      /// Each value indexes OutputFields, and its name labels validation errors. Only GOutLatitude
      /// and GOutLongitude (indices 0 and 1) may map to numeric columns; every other output must be
      /// a string type.
      /// </summary>
      public enum eOutputFields
      {
        GOutLatitude = 0,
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
      };

      #endregion

      #region Methods (Public)

      /// <summary>
      /// Returns null when nothing was appended, otherwise an array of errors and warnings.
      /// License, customer-ID, library-load and data-file failures return right away with only what
      /// has been gathered so far. Mapping, duplicate, cross-object and data-type checks keep
      /// running and add every problem they find. The library objects are created only to prove
      /// that they load and initialize, and each one is disposed before the method goes on.
      /// </summary>
      public ErrorInfo[]    Validate(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 metaData_, EVCSettings settings_)
      {
        // These stay null unless processing mode is Dlls, so in web-service mode the data-file
        // checks below are skipped entirely.
        QuadeVik.mdAddr    Address  = null;
        QuadeVik.mdGeo     GeoCode = null;
        QuadeVik.mdZip     Zip     = null;
        string              whereFrom_;
        Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_;
        // Starts as null and is only reassigned through AppendErrorInfo, so a null result means no
        // error and no warning.
        ErrorInfo[]         errs_ = null;

        // With no geocoding selected there is nothing to check, and the result is null.
        if (AddressSource == eAddressSource.NoGeoCode)
        {
          return errs_;
        }

        // Check license strings:
        if (settings_.ProcessingMode == EVCSettings. eProcessingMode.Dlls)
        {
          // Passes when at least one of the three license bits is set. For example, a mask holding
          // only GeoPoint passes here and leads to loading mdGeo further down.
          if ((settings_.LicensedProducts & (EVCSettings.eLicenses.Address | EVCSettings.eLicenses.GeoCode | EVCSettings.eLicenses.GeoPoint)) == 0)
          {
            errs_ = AppendErrorInfo(errs_, new ErrorInfo(eErrorType.Warning,
                                                         "Advanced Configuration",
                                                         "edLicense",
                                                         "Input column(s) have been specified, but GeoCode Object is not licensed.",
                                                         "Product Not Licensed"));
            return errs_;
          }
          // Specified fields go through the address library, so that license is needed on its own,
          // even when GeoCode or GeoPoint is licensed.
          if (AddressSource == eAddressSource.SpecifiedFields && ((settings_.LicensedProducts & EVCSettings.eLicenses.Address) == 0))
          {
            errs_ = AppendErrorInfo(errs_, new ErrorInfo(eErrorType.Warning, "Advanced Configuration",
                                                         "edLicense",
                                                         "Address Object as selected to be used as the GeoCode source, but Address Object is not licensed.",
                                                         "Product Not Licensed"));
            return errs_;
          }
        }
        else
        {
          string  result_;
          // Web-service mode checks the customer against the remote services instead of licenses;
          // result_ carries the status text put into the message.
          WebServiceObject    ws_ = new WebServiceObject(Parent, settings_);

          // Customer ID:
          if (ws_.CheckService(EVCData.WebServiceObject.eServices.GeoCode, out result_)
              != EVCData.WebServiceObject.eCustomerStatus.Valid)
          {
            errs_ = AppendErrorInfo(errs_, new ErrorInfo(eErrorType.Error,
                                                         "Advanced Configuration",
                                                         "edCustomerId",
                                                         string.Format("GeoCoder Customer ID check failed: {0}", result_),
                                                         "Invalid Customer Id"));
            return errs_;
          }
          // A second service check runs only for specified fields, because those addresses also go
          // through the Address service.
          if (AddressSource == eAddressSource.SpecifiedFields
              && ws_.CheckService(EVCData.WebServiceObject.eServices.Address, out result_) != EVCData.WebServiceObject.eCustomerStatus.Valid)
          {
            errs_ = AppendErrorInfo(errs_, new ErrorInfo(eErrorType.Error,
                                                         "Advanced Configuration",
                                                         "edCustomerId",
                                                         string.Format("Address Verify Customer ID check failed: {0}", result_),
                                                         "Invalid Customer Id"));
            return errs_;
          }
        }

        // Load DLLs:
        if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
        {
          // Loads mdGeo if GeoCode or GeoPoint is licensed. Otherwise the earlier license check
          // means only the Address bit can be set, and mdZip is loaded instead.
          if (((settings_.LicensedProducts & EVCSettings.eLicenses.GeoCode) != 0)
              || ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoPoint) != 0))
          {
            try
            {
              // Creating the object can throw when the native library cannot be loaded; the catch
              // turns that into a single error and stops validation.
              GeoCode = new QuadeVik.mdGeo();
            }
            catch (System.Exception x)
            {
              GeoCode = null;
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    string.Format("mdGeo.dll load error: {0}", x.Message),
                                                    "Cannot Load DLL"));
              return errs_;
            }
          }
          else
          {
            try
            {
              Zip = new QuadeVik.mdZip();
            }
            catch (System.Exception x)
            {
              Zip = null;
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    string.Format("mdAddr.dll load error: {0}", x.Message),
                                                    "Cannot Load DLL"));
              return errs_;
            }
          }

          // mdAddr is only needed when the geocoder takes address fields directly, matching the
          // license test earlier.
          if (AddressSource == eAddressSource.SpecifiedFields)
          {
            try
            {
              Address = new QuadeVik.mdAddr();
            }
            catch (System.Exception x)
            {
              Address = null;
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    string.Format("mdAddr.dll load error: {0}", x.Message),
                                                    "Cannot Load DLL"));
              return errs_;
            }
          }
        }

        // Check DLL data files:
        if (GeoCode != null)
        {
          // A non-empty VariableLicense overrides the general License for both the GeoPoint and
          // the GeoCode initialization.
          string  GeocoderVariableLicense = settings_.License;

          if (!string.IsNullOrEmpty(settings_.VariableLicense))
          {
            GeocoderVariableLicense = settings_.VariableLicense;
          }

          // GeoPoint
          if ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoPoint) != 0)
          {
            // Keeps the GeoPoint failure text, because the object is disposed and rebuilt before
            // the warning that quotes it is written.
            string  geopointError_ = "";

            GeoCode.SetLicenseString(GeocoderVariableLicense);
            GeoCode.SetPathToGeoPointDataFiles(settings_.DataPath);
            if (GeoCode.InitializeDataFiles() != QuadeVik.mdGeo.ProgramStatus.ErrorNone)
            {
              geopointError_ = GeoCode.GetInitializeErrorString();

              // A fresh mdGeo is made before retrying with GeoCode data files, so the second
              // InitializeDataFiles starts from a new object and not the failed one.
              GeoCode.Dispose();
              GeoCode = new QuadeVik.mdGeo();
              GeoCode.SetLicenseString(GeocoderVariableLicense);
              GeoCode.SetPathToGeoCodeDataFiles(settings_.DataPath);
              // If the fallback also fails, the result is an error and a return. If it succeeds,
              // only a warning is added and validation goes on.
              if (GeoCode.InitializeDataFiles() != QuadeVik.mdGeo.ProgramStatus.ErrorNone)
              {
                errs_ = AppendErrorInfo(errs_,
                                        new ErrorInfo(eErrorType.Error,
                                                      "Advanced Configuration",
                                                      "edDataPath",
                                                      string.Format("GeoCoder Data Object Initialize error: {0}", GeoCode.GetInitializeErrorString()),
                                                      "Cannot Initialize Object"));
                GeoCode.Dispose();
                return errs_;
              }
              else
              {
                errs_ = AppendErrorInfo(errs_,
                                        new ErrorInfo(eErrorType.Warning,
                                                      "Advanced Configuration",
                                                      "edDataPath",
                                                      string.Format("GeoPoint could not be initialized, GeoCoder will be used instead. GeoPoint Object Initialize error: {0}", geopointError_),
                                                      "Cannot Initialize Object"));
              }
            }

            // Nulling GeoCode here means the GeoCode block below is skipped whenever GeoPoint is
            // licensed, even if GeoCode is licensed too.
            GeoCode.Dispose();
            GeoCode = null;
          }

          // GeoCode
          if (GeoCode != null && ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoCode) != 0))
          {
            // Reached only when GeoCode is licensed and GeoPoint is not; it checks the GeoCode
            // data files under DataPath.
            GeoCode.SetLicenseString(GeocoderVariableLicense);
            GeoCode.SetPathToGeoCodeDataFiles(settings_.DataPath);
            if (GeoCode.InitializeDataFiles() != QuadeVik.mdGeo.ProgramStatus.ErrorNone)
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Advanced Configuration",
                                                    "edDataPath",
                                                    string.Format("GeoCoder Data Object Initialize error: {0}", GeoCode.GetInitializeErrorString()),
                                                    "Cannot Initialize Object"));
              GeoCode.Dispose();
              return errs_;
            }

            GeoCode.Dispose();
            GeoCode = null;
          }
        }

        // Non-null only when mdZip was loaded above, that is when Address is the only licensed
        // product of the three.
        if (Zip != null)
        {
          Zip = new QuadeVik.mdZip();
          Zip.SetLicenseString(QuadeVik.mdLicense.DecryptString(""));
          // All three path arguments are the same DataPath; any status other than ErrorNone
          // becomes an initialize error and a return.
          if (Zip.Initialize(settings_.DataPath, settings_.DataPath, settings_.DataPath) != QuadeVik.mdZip.ProgramStatus.ErrorNone)
          {
            errs_ = AppendErrorInfo(errs_,
                                    new ErrorInfo(eErrorType.Error,
                                                  "Advanced Configuration",
                                                  "edDataPath",
                                                  string.Format("Address Object Initialize error: {0}", Zip.GetInitializeErrorString()),
                                                  "Cannot Initialize Object"));
            Zip.Dispose();
            return errs_;
          }

          Zip.Dispose();
          Zip = null;
        }

        if (Address != null)
        {
          // Points every data path of the address library at DataPath and passes 0 to
          // SetCASSEnable before initializing.
          Address.SetLicenseString(QuadeVik.mdLicense.DecryptString("ENCRYPTED_LICENSE_PLACEHOLDER"));
          Address.SetPathToUSFiles(settings_.DataPath);
          Address.SetPathToDPVDataFiles(settings_.DataPath);
          Address.SetPathToLACSLinkDataFiles(settings_.DataPath);
          Address.SetCASSEnable(0);
          string  buildNumber_ = Address.GetBuildNumber();
          int     buildNumber__;
          // The AddrKey data path is set only when the build number parses as an integer greater
          // than 2757. Build "2758" sets it; "2757", an empty string or non-numeric text skip it.
          if (!string.IsNullOrEmpty(buildNumber_) && int.TryParse(buildNumber_, out buildNumber__) && buildNumber__ > 2757)
          {
            Address.SetPathToAddrKeyDataFiles(settings_.DataPath);
          }
          // Any status other than ErrorNone becomes an error. On success the object is disposed
          // and nulled like the others.
          if (Address.InitializeDataFiles() != QuadeVik.mdAddr.ProgramStatus.ErrorNone)
          {
            errs_ = AppendErrorInfo(errs_,
                                    new ErrorInfo(eErrorType.Error,
                                                  "Advanced Configuration",
                                                  "edDataPath",
                                                  string.Format("Address Object Initialize error: {0}", Address.GetInitializeErrorString()),
                                                  "Cannot Initialize Object"));
            Address.Dispose();
            return errs_;
          }

          Address.Dispose();
          Address = null;
        }

        // Check mapped input fields:
        if (AddressSource == eAddressSource.AddressObject)
        {
          // Checks five of the Address object's input slots by raw index; the error is raised only
          // when all five are unmapped, so one mapped slot is enough.
          if ((Parent.Address.InputFields[2].FieldName == "")
              && (Parent.Address.InputFields[3].FieldName == "")
              && (Parent.Address.InputFields[6].FieldName == "")
              && (Parent.Address.InputFields[7].FieldName == "")
              && (Parent.Address.InputFields[8].FieldName == "")
              )
          {
            errs_ = AppendErrorInfo(errs_,
                                    new ErrorInfo(eErrorType.Error,
                                                  "Address",
                                                  "AInAddress",
                                                  "In Geocoder, \"Ouput results of Address Object\" was selected, but no address columns were specified as input for Address Object.",
                                                  "No Input Columns Specified"));
          }
        }
        else if (AddressSource == eAddressSource.AddressKey)
        {
          // Address-key mode needs only the key column; the address, city, state and zip inputs
          // are not required here.
          if (InputFields[(int)eInputFields.GInAddressKey].FieldName == "")
          {
            errs_ = AppendErrorInfo(errs_,
                                    new ErrorInfo(eErrorType.Error,
                                                  "GeoCode",
                                                  "GInAddressKey",
                                                  "No AddressKey column was specified as input for GeoCoding.",
                                                  "No Input Column Specified"));
          }
        }
        else if (AddressSource == eAddressSource.SpecifiedFields)
        {
          // When all five columns are empty, only the general error is raised, so the two narrower
          // errors in the else branch are not added on top of it.
          if ((InputFields[(int)eInputFields.GInAddress].FieldName == "")
              && (InputFields[(int)eInputFields.GInAddress2].FieldName == "")
              && (InputFields[(int)eInputFields.GInCity].FieldName == "")
              && (InputFields[(int)eInputFields.GInState].FieldName == "")
              && (InputFields[(int)eInputFields.GInZip].FieldName == ""))
          {
            errs_ = AppendErrorInfo(errs_,
                                    new ErrorInfo(eErrorType.Error,
                                                  "GeoCode",
                                                  "GInAddress",
                                                  "No address columns were specified as input for GeoCoding.",
                                                  "No Input Columns Specified"));
          }
          else
          {
            // At least one of the two address line columns must be mapped.
            if ((InputFields[(int)eInputFields.GInAddress].FieldName == "")
                && (InputFields[(int)eInputFields.GInAddress2].FieldName == ""))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "GeoCode",
                                                    "GInAddress",
                                                    "No address line columns were specified as input for GeoCoding.",
                                                    "No Input Address Line Columns Specified"));
            }

            // A city and state pair or a zip is enough. For example, City mapped with State and
            // Zip empty gives an error, while City empty with Zip mapped gives none.
            if ((InputFields[(int)eInputFields.GInCity].FieldName == "")
                || (InputFields[(int)eInputFields.GInState].FieldName == ""))
            {
              if (InputFields[(int)eInputFields.GInZip].FieldName == "")
              {
                errs_ = AppendErrorInfo(errs_,
                                        new ErrorInfo(eErrorType.Error,
                                                      "GeoCode",
                                                      "GInCity",
                                                      "No city/state/zip columns were specified as input for GeoCoding.",
                                                      "No City/State/Zip Columns Specified"));
              }
            }
          }
        }

        // Check for duplicate mappings:
        for (int i = 0; i < InputFields.Length; ++i)
        {
          // Compares each pair once (j > i) without regard to case. The error is reported against
          // the later index j, and an empty name at i never counts, so two unmapped slots are not
          // duplicates.
          for (int j = (i + 1); j < InputFields.Length; ++j)
          {
            // For example, "Zip" at GInCity (3) and "ZIP" at GInZip (5) match with i=3 and j=5.
            // The error names GInZip as the control, and the message lists GInCity and GInZip.
            if (InputFields[i].FieldName != "" && string.Compare(InputFields[i].FieldName, InputFields[j].FieldName, true) == 0)
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "GeoCode",
                                                    System.Enum.GetNames(typeof(eInputFields))[j],
                                                    string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eInputFields))[i],
                                                                  System.Enum.GetNames(typeof(eInputFields))[j]),
                                                    "Duplicate Columns Specified"));
            }
          }
        }

        // Same pairwise, case-insensitive scan over output columns; the error is attached to the
        // later output's name.
        for (int i = 0; i < OutputFields.Length; ++i)
        {
          for (int j = (i + 1); j < OutputFields.Length; ++j)
          {
            if (OutputFields[i].FieldName != "" && string.Compare(OutputFields[i].FieldName, OutputFields[j].FieldName, true) == 0)
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "GeoCode",
                                                    System.Enum.GetNames(typeof(eOutputFields))[j],
                                                    string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eOutputFields))[i],
                                                                  System.Enum.GetNames(typeof(eOutputFields))[j]),
                                                    "Duplicate Columns Specified"));
            }
          }
        }

        // Each mapped geocoder input is checked against the Phone, Email and Filter objects'
        // inputs and outputs, so one column never serves two steps. whereFrom_ receives the other
        // object's usage name, which becomes the control for the error.
        for (int i = 0; i < InputFields.Length; ++i)
        {
          if (InputFields[i].FieldName != "")
          {
            // Check phone
            if (Parent.Phone.IsInputField(InputFields[i].FieldName, out whereFrom_))
            {
              // The phone and email checks both report under the same "Phone/Email" tab.
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eInputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
            if (Parent.Phone.IsOutputField(InputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eInputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }

            // Check email
            if (Parent.Email.IsInputField(InputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eInputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
            if (Parent.Email.IsOutputField(InputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eInputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }

            // Check filter
            if (Parent.Filter.IsInputField(InputFields[i].FieldName, out whereFrom_))
            {
              // Filter clashes report under "Output Filter" instead, with the same message forms.
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Output Filter",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eInputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
            if (Parent.Filter.IsOutputField(InputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Output Filter",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eInputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
          }
        }

        // Mirrors the input loop for geocoder outputs, so an output column also used by Phone,
        // Email or Filter, as input or output, is flagged.
        for (int i = 0; i < OutputFields.Length; ++i)
        {
          if (OutputFields[i].FieldName != "")
          {
            // Check phone
            if (Parent.Phone.IsInputField(OutputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eOutputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
            if (Parent.Phone.IsOutputField(OutputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eOutputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }

            // Check email
            if (Parent.Email.IsInputField(OutputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eOutputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
            if (Parent.Email.IsOutputField(OutputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Phone/Email",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eOutputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }

            // Check filter
            if (Parent.Filter.IsInputField(OutputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Output Filter",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eOutputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
            if (Parent.Filter.IsOutputField(OutputFields[i].FieldName, out whereFrom_))
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "Output Filter",
                                                    whereFrom_,
                                                    string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName,
                                                                  System.Enum.GetNames(typeof(eOutputFields))[i],
                                                                  whereFrom_),
                                                    "Duplicate Columns Specified"));
            }
          }
        }

        // Validate input data types.
        for (int i = 0; i < InputFields.Length; ++i)
        {
          // Only fields for which FieldDataType returns true are checked, with names looked up in
          // the first input's column collection. Inputs must be one of the four string or text
          // types.
          if (FieldDataType(InputFields[i].FieldName, metaData_.InputCollection[0].InputColumnCollection, out dataType_))
          {
            if (dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR &&
                dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT &&
                dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR &&
                dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT)
            {
              errs_ = AppendErrorInfo(errs_,
                                      new ErrorInfo(eErrorType.Error,
                                                    "GeoCode",
                                                    System.Enum.GetNames(typeof(eInputFields))[i],
                                                    string.Format("Input \"{0}\" has a {1} data type, which does not contain address information.", InputFields[i].FieldName, dataType_.ToString()),
                                                    "Incorrect Column Data Type"));
            }
          }
        }

        for (int i = 0; i < OutputFields.Length; ++i)
        {
          // Outputs are looked up in the first output's column collection rather than the input
          // one.
          if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType_))
          {
            // Latitude and longitude may also be float, double, decimal or numeric; every other
            // geocode output must be a string or text type.
            if (i == (int)eOutputFields.GOutLatitude || i == (int)eOutputFields.GOutLongitude)
            {
              if (dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R4 &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_R8 &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_DECIMAL &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NUMERIC)
              {
                errs_ = AppendErrorInfo(errs_,
                                        new ErrorInfo(eErrorType.Error,
                                                      "GeoCode",
                                                      System.Enum.GetNames(typeof(eOutputFields))[i],
                                                      string.Format("Output \"{0}\" has a {1} data type, which cannot store geocoded components.", OutputFields[i].FieldName, dataType_.ToString()),
                                                      "Incorrect Column Data Type"));
              }
            }
            else
            {
              if (dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR &&
                  dataType_ != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT)
              {
                errs_ = AppendErrorInfo(errs_,
                                        new ErrorInfo(eErrorType.Error,
                                                      "GeoCode",
                                                      System.Enum.GetNames(typeof(eOutputFields))[i],
                                                      string.Format("Output \"{0}\" has a {1} data type, which cannot store geocoded components.", OutputFields[i].FieldName, dataType_.ToString()),
                                                      "Incorrect Column Data Type"));
              }
            }
          }
        }

        // Null when no check appended anything; otherwise every problem gathered since the last
        // early-return stage was passed.
        return errs_;
      }

      #endregion
    }

    #endregion

    #region NameObject Class

    public partial class NameObject : QuadeVik.MDSSISDataStore
    {
      #region Methods & Variables (Member)

      #region Constructors

      /// <summary>
      /// Stores the parent and fills the two input slots and all fourteen output slots; any array
      /// element the constructor skips would stay null. Every output is DT_STR with its size
      /// constant, which ChangeCharacterFieldType can later replace as a type.
      /// </summary>
      public NameObject(EVCData parent_)
      {
        Parent = parent_;

        // Input fields
        InputFields[(int)eInputFields.NInFullName] = new InputField();
        // Only NInFullName and NInCompanyName are created as inputs, so InputFields is expected to
        // hold exactly these two entries.
        InputFields[(int)eInputFields.NInCompanyName] = new InputField();

        // Output fields
        OutputFields[(int)eOutputFields.NOutPrefix1] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutPrefix1);
        // Two sets of name parts (suffix 1 and 2) share the same sizes: 20 for prefix, middle and
        // suffix, 35 for first and last, 1 for gender.
        OutputFields[(int)eOutputFields.NOutFirst1] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutFirst1);
        OutputFields[(int)eOutputFields.NOutMiddle1] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutMiddle1);
        OutputFields[(int)eOutputFields.NOutLast1] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutLast1);
        OutputFields[(int)eOutputFields.NOutSuffix1] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutSuffix1);
        OutputFields[(int)eOutputFields.NOutGender1] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutGender1);
        OutputFields[(int)eOutputFields.NOutPrefix2] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutPrefix2);
        OutputFields[(int)eOutputFields.NOutFirst2] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutFirst2);
        OutputFields[(int)eOutputFields.NOutMiddle2] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutMiddle2);
        OutputFields[(int)eOutputFields.NOutLast2] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutLast2);
        OutputFields[(int)eOutputFields.NOutSuffix2] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutSuffix2);
        OutputFields[(int)eOutputFields.NOutGender2] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutGender2);
        // The salutation and the standardized company name have their own sizes, 50 and 80.
        OutputFields[(int)eOutputFields.NOutSalutation] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutSalutation);
        OutputFields[(int)eOutputFields.NOutStdCompanyName] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, szNOutStdCompanyName);
      }

      #endregion //Constructors

      #region Public Variables

      /// <summary>
      /// Defaults the name-order hint to Varying; MiddleNameLogic and FirstNameCorrection start at
      /// their language defaults.
      /// </summary>
      public eNameOrderHints NameOrderHint = eNameOrderHints.Varying;
      public eMiddleNameLogic MiddleNameLogic;
      /// <summary>
      /// Gender settings default to Conservative aggression and a Mixed population.
      /// </summary>
      public eGenderAggressions GenderAggression = eGenderAggressions.Conservative;
      public eGenderPopulations GenderPopulation = eGenderPopulations.Mixed;
      public bool FirstNameCorrection;
      /// <summary>
      /// Default order in which salutation styles are tried, ending in Slug and then Blank.
      /// </summary>
      public eSalutationTypes[] SalutationOrder = new eSalutationTypes[] { eSalutationTypes.Formal, eSalutationTypes.Informal, eSalutationTypes.FirstLast, eSalutationTypes.Slug, eSalutationTypes.Blank };
      /// <summary>
      /// Prefix and suffix are the text around a generated salutation; SalutationSlug is the fixed
      /// text tied to the Slug style.
      /// </summary>
      public string SalutationPrefix = "Dear";
      public string SalutationSuffix = ":";
      public string SalutationSlug = "Dear Customer:";

      /// <summary>
      /// Both arrays are sized from their enum's value count, so adding an enum value grows the
      /// array. The constructor must then create the new element, or it stays null.
      /// </summary>
      public InputField[] InputFields = new InputField[System.Enum.GetValues(typeof(eInputFields)).Length];
      public OutputField[] OutputFields = new OutputField[System.Enum.GetValues(typeof(eOutputFields)).Length];
      #endregion

      #region Methods (Public)

      /// <summary>
      /// Applies the new character type to every output field, because all NameObject outputs are
      /// strings.
      /// </summary>
      public void ChangeCharacterFieldType(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_)
      {
        ChangeFieldTypes(OutputFields, dataType_);
      }

      /// <summary>
      /// Has an empty body, so numeric type changes leave this object's fields as they are.
      /// </summary>
      public void ChangeNumericFieldType(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_)
      {
      }

      /// <summary>
      /// Lets other objects, such as the geocoder's Validate, ask whether a column name is one of
      /// this object's inputs; usage_ receives the matching enum name.
      /// </summary>
      public bool IsInputField(string field_, out string usage_)
      {
        return IsInputField(field_, InputFields, typeof(eInputFields), out usage_);
      }

      /// <summary>
      /// Same lookup over OutputFields, used in the cross-object duplicate checks.
      /// </summary>
      public bool IsOutputField(string field_, out string usage_)
      {
        return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
      }
      #endregion

      #endregion

      #region Methods & Variables (Private)

      #region Constructors

      #endregion

      #region Private Variables

      /// <summary>
      /// Set once in the constructor to the EVCData that owns this object.
      /// </summary>
      private EVCData Parent;
      private QuadeVik.mdName Name;
      /// <summary>
      /// Four rows of one int per output field; the row count is fixed at 4 whatever the enum
      /// holds.
      /// </summary>
      private int[,] OutputMappings = new int[4, System.Enum.GetValues(typeof(eOutputFields)).Length];
      /// <summary>
      /// Each size constant is passed to OutputField along with DT_STR in the constructor.
      /// </summary>
      private const int szNOutPrefix1 = 20;
      private const int szNOutFirst1 = 35;
      private const int szNOutMiddle1 = 20;
      private const int szNOutLast1 = 35;
      private const int szNOutSuffix1 = 20;
      private const int szNOutGender1 = 1;
      private const int szNOutPrefix2 = 20;
      private const int szNOutFirst2 = 35;
      private const int szNOutMiddle2 = 20;
      private const int szNOutLast2 = 35;
      private const int szNOutSuffix2 = 20;
      private const int szNOutGender2 = 1;
      private const int szNOutSalutation = 50;
      private const int szNOutStdCompanyName = 80;
      /// <summary>
      /// Starts empty rather than null.
      /// </summary>
      private string standardizedCompany = "";
      private bool IsCommunityMode;
      
      #endregion

      #region Methods (Private)
 

      #endregion

      #endregion

    }

    #endregion
  }
}
