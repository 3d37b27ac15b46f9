/*
 * Configures and runs a pipeline component that sends address rows to a US or a Canadian
 * change-of-address web service and routes the returned records to up to four outputs.
 * SmartMoverData coordinates four parts: SmartMoverObject maps input and output fields and holds
 * processing options, PassThrough keeps input columns to copy onto result rows, Filtering picks an
 * output from the result codes, and Options holds the output character type. Every metadata, XML
 * and DSN load or save call is passed to these parts in a fixed order. At run time, PreExecute
 * builds one service object per transmission thread. ProcessInput then batches rows into a thread
 * slot for the row's country and starts a background submission when a batch is ready.
 * SubmitTransaction writes the results under a lock into the buffers PrimeOutput stored, and
 * FinalizeInput flushes partial batches, waits for all threads and ends every rowset.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Xml;

using TalriRex.Resources;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace TellaTor
{
  /// <summary>
  /// Holds the whole component state that the design-time editor and the runtime pipeline share.
  /// The parts it creates are given this instance as their Parent, so they can read the pin names,
  /// Version, InputFieldStatus and OutputDataType held here.
  /// </summary>
  public class SmartMoverData : MDSSISDataStore
  {
    /// <summary>
    /// The SmartMoverVersion custom property read from the package. A non-empty value makes
    /// LoadFromMetaData return at once, and SmartMoverObject compares its first three characters
    /// with "1.2" to decide backward compatibility.
    /// </summary>
    public string   Version;
    public string   SQLVersion;
    public string   LogVersion;

    public SmartMoverData.SmartMoverObject SmartMover;
    public SmartMoverData.PassThrough      PassThru;
    public SmartMoverData.Filtering        Filter;
    public SmartMoverData.Options          Opts;

    /// <summary>
    /// Static cache of the license and web-service errors found on the first Validate after
    /// construction. Later Validate calls return it unchanged and skip every other check while it
    /// is non-null, until a new SmartMoverData is constructed and resets it.
    /// </summary>
    public static ErrorInfo[] ReturnVal = null;

    /// <summary>
    /// Static flag that each constructor sets to true. Validate clears it on its first pass, so the
    /// license test and the web-service test run only once for each constructed instance, and not
    /// on every validation.
    /// </summary>
    public static bool InitState = false;
    /// <summary>
    /// Becomes true once ProcessInput has handed a full batch to a US service. FinalizeInput throws
    /// if the final US batch is partial, this flag is still false and OverrideLowRecordThreshHold
    /// is false.
    /// </summary>
    public         bool LowRecordThreshHold = false;
    /// <summary>
    /// Copied from the settings at the end of each full Validate pass. When true, FinalizeInput
    /// submits a small final US batch instead of throwing.
    /// </summary>
    public         bool OverrideLowRecordThreshHold = false;
    /// <summary>
    /// When true, SaveToMetaData clears the column custom properties and rebuilds the output
    /// columns of SmartMoverObject and Filtering before it deletes unused columns. SaveToMetaData
    /// forces it to true for backward-compatible packages.
    /// </summary>
    public         bool OutputChanged = false;

    /// <summary>
    /// Its value decides which input-rule error SmartMoverObject.Validate reports. InitState and
    /// most of the Missing values end that validation early.
    /// </summary>
    public eInputFieldStatus InputFieldStatus;
    private PropertyField[] PropertyFields;
    /// <summary>
    /// One service object for each transmission thread, for US and for Canadian records. A slot
    /// index from CurrentThread picks the entry, and that index is also the position of the entry's
    /// handle in WaitHandles.
    /// </summary>
    private NCOAService [] NCOA;
    private CCOAService [] CCOA;
    /// <summary>
    /// Number of parallel submission slots for each country, read from the settings in PreExecute.
    /// It sizes the service arrays and the PassThrough buffers, and it caps the length of each list
    /// in WaitHandles.
    /// </summary>
    private int     TransmissionThreads;
    private int	    Retries;
    private bool    AbortOnFailure;
    /// <summary>
    /// US job ID chosen in PreExecute. PostExecute appends it to the report file names when
    /// AppendJobId is set.
    /// </summary>
    private string  JobID;

    /// <summary>
    /// Character type given to the saved output columns of SmartMoverObject and Filtering. Options
    /// loads and saves it as the OutputDataType property, and DT_WSTR is used when no property
    /// exists.
    /// </summary>
    public DataType OutputDataType = DataType.DT_WSTR;
    public enum eInputFieldStatus
    {
      InitState,
      NoneSelected,
      RequireNameAndAdress,
      MissingFirstName,
      MissingLastName,
      MissingState,
      MissingCity,
      MissingAddress,
      MissingFullAddress,
      Selected,
      Warning
    }

    /// <summary>
    /// One input and four outputs. Index k of OutputPinNames is the filter slot k that
    /// Filtering.FilterOutput returns, so an output receives the rows of filter k only when its
    /// name matches OutputPinNames[k].
    /// </summary>
    public string[]  InputPinNames = new string[1];
    public string[]  OutputPinNames = new string[4];

    /// <summary>
    /// Maps a filter slot to an output's position in OutputCollection and OutputBuffers. The value
    /// -1 means no primed buffer exists for that slot, and SubmitTransaction then drops the
    /// matching rows.
    /// </summary>
    private     int[]                OutputPins    = new int[4];
    /// <summary>
    /// Buffers indexed by output position in OutputCollection, not by filter slot. An entry stays
    /// null when PrimeOutput received no buffer for that output.
    /// </summary>
    private     PipelineBuffer[]     OutputBuffers = new PipelineBuffer[4];
    /// <summary>
    /// For each country (index 0 is US, index 1 is Canada), one handle per started submission slot.
    /// A list grows until it holds TransmissionThreads handles, and after that the handle of a
    /// reused slot is replaced in place.
    /// </summary>
    private     List<WaitHandle>[]   WaitHandles   = new List<WaitHandle>[2];
    /// <summary>
    /// For each country, the slot currently collecting records, or -1 when ProcessInput must choose
    /// one for the next row.
    /// </summary>
    private     int[]                CurrentThread = new int[2];

    /// <summary>
    /// Gives the pins default one-based names such as "SmartMover Output 3" and creates the four
    /// parts. It resets the static InitState and ReturnVal, so the next Validate repeats the
    /// license and web-service checks.
    /// </summary>
    public SmartMoverData()
    {
      InitializeLocalizedResources(typeof(TalriRex.Resources.SmartMoverLoc));

      for (int i = 0; i < InputPinNames.Length; i++)
        InputPinNames[i] = string.Format("SmartMover Input {0}", i + 1);

      for (int i = 0; i < OutputPinNames.Length; i++)
        OutputPinNames[i] = string.Format("SmartMover Output {0}", i + 1);

      SmartMover = new SmartMoverObject(this);
      PassThru   = new PassThrough(this);
      Filter     = new Filtering(this);
      Opts       = new Options(this);

      InitState         = true;
      OutputChanged     = false;
      LowRecordThreshHold = false;
      ReturnVal         = null;
    }

    /// <summary>
    /// Returns the combined errors and warnings, or null when nothing is wrong. The license and
    /// service checks run only on the first call after construction. Any error found there is
    /// cached in ReturnVal and returned on every later call before the pin-name, community-mode and
    /// part checks, so those checks run only while ReturnVal is null.
    /// </summary>
    public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, SmartMoverSettings settings_)
    {
      ErrorInfo[] validation;
      ErrorInfo[] errorInfo = null;

      if (InitState)
      {
        InitState = false;
        ReturnVal = null;

        SmartMoverSettings.eLicenseTest res;

        // With neither a fixed license nor a variable-supplied license, nothing else can be
        // checked, so this single error is cached and returned.
        if (settings_.License == "" && settings_.VariableLicense == "")
        {
          ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                        , GetLocalizedString("vldAdvancedError")
                                        , "edLicense"
                                        , GetLocalizedString("vldAdvancedError1")
                                        , GetLocalizedString("vldAdvancedError1t")
                                        ));
          return ReturnVal;
        }

        DateTime expDate;
        int requests;

        // A license taken from a variable takes precedence over the fixed license, and the error
        // messages that follow differ by source.
        if (settings_.VariableLicense != "")
          res = settings_.TestLicense(settings_.VariableLicense, out expDate, out requests);
        else
          res = settings_.TestLicense(settings_.License, out expDate, out requests);

        // A missing variable license returns at once. An expired variable license only adds an
        // error, and the web-service test still runs.
        if (settings_.VariableLicense != "" && res == SmartMoverSettings.eLicenseTest.LicenseMissing)
        {
          ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                        , GetLocalizedString("vldAdvancedError")
                                        , "edLicense"
                                        , GetLocalizedString("vldAdvancedError33")
                                        , GetLocalizedString("vldAdvancedError2t")
                                        ));
          return ReturnVal;
        }

        if (settings_.VariableLicense != "" && res == SmartMoverSettings.eLicenseTest.LicenseExpired)
        {
          ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                        , GetLocalizedString("vldAdvancedError")
                                        , "edLicense"
                                        , GetLocalizedString("vldAdvancedError44")
                                        , GetLocalizedString("vldAdvancedError3t")
                                        ));
        }

        if (settings_.VariableLicense == "" && res == SmartMoverSettings.eLicenseTest.LicenseMissing)
        {
          ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                        , GetLocalizedString("vldAdvancedError")
                                        , "edLicense"
                                        , GetLocalizedString("vldAdvancedError2")
                                        , GetLocalizedString("vldAdvancedError2t")
                                        ));
        }
        else if (settings_.VariableLicense == "" && res == SmartMoverSettings.eLicenseTest.LicenseExpired)
        {
          ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                        , GetLocalizedString("vldAdvancedError")
                                        , "edLicense"
                                        , GetLocalizedString("vldAdvancedError3")
                                        , GetLocalizedString("vldAdvancedError3t")
                                        ));
        }

        string errorMsg = null;
        string errorCode = "";

        // These service objects are built only to test reachability with the current settings and
        // PafID. They are separate from the per-thread services that PreExecute creates.
        NCOAService NCOAsvc = new NCOAService(settings_, SmartMover.PafID);
        CCOAService CCOAsvc = new CCOAService(settings_, SmartMover.PafID);
        COAService[] svc = { NCOAsvc, CCOAsvc };

        // For US and for USCanada, only the US service is tested here; for Canada the Canadian
        // service is tested. A failed test records the service's message and its PAF error code.
        if (SmartMover.Country == SmartMoverObject.eCountries.US || SmartMover.Country == SmartMoverObject.eCountries.USCanada)
        {
          if (!NCOAsvc.TestWebService(out errorMsg, 1))
          {
            errorCode = NCOAsvc.GetPAFErrorCode();
            ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                          , GetLocalizedString("vldAdvancedError")
                                          , "edLicense"
                                          , errorMsg
                                          , errorCode
                                          ));
          }
        }
        else if (SmartMover.Country == SmartMoverObject.eCountries.Canada || SmartMover.Country == SmartMoverObject.eCountries.USCanada)
        {
          if (!CCOAsvc.TestWebService(out errorMsg, 1))
          {
            errorCode = CCOAsvc.GetPAFErrorCode();
            ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                          , GetLocalizedString("vldAdvancedError")
                                          , "edLicense"
                                          , errorMsg
                                          , errorCode
                                          ));
          }
        }
        else if (SmartMover.Country == SmartMoverObject.eCountries.USCanada)
        {
          foreach (COAService c in svc)
          {
            if (!c.TestWebService(out errorMsg, 1))
            {
              ReturnVal = AppendErrorInfo(ReturnVal, new ErrorInfo(eErrorType.Error
                                            , GetLocalizedString("vldAdvancedError")
                                            , "edLicense"
                                            , errorMsg
                                            , ""
                                            ));
              break;
            }
          }
        }
      }

      // Once the first pass has cached errors, they are all that is returned. The pin-name checks
      // and the part checks below are reached only while ReturnVal is null.
      if (ReturnVal != null)
      {
        return ReturnVal;
      }

      // Each empty output pin name gives its own error that points at the matching one-based name
      // box, for example edOFName2 for index 1.
      for (int i = 0; i < OutputPinNames.Length; i++)
      {
        if (OutputPinNames[i] == "")
        {
          errorInfo = AppendErrorInfo(
                         errorInfo
                       , new ErrorInfo(eErrorType.Error
                             , Filter.GetLocalizedString("vldFilterError")
                             , string.Format("edOFName{0}", i + 1)
                             , string.Format(Filter.GetLocalizedString("vldFilterError5"), i + 1)
                             , Filter.GetLocalizedString("vldFilterError5t")
                             )
                       );
        }
      }

      // Pin names are compared without regard to case, and the error points at the later pin.
      // Example: names "Good", "Bad", "good", "Other" give one error for pins 1 and 3, aimed at
      // edOFName3.
      for (int i = 0; i < OutputPinNames.Length; i++)
      {
        for (int j = i + 1; j < OutputPinNames.Length; j++)
        {
          if (string.Compare(OutputPinNames[i], OutputPinNames[j], true) == 0)
          {
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , Filter.GetLocalizedString("vldFilterError")
                               , string.Format("edOFName{0}", j + 1)
                               , string.Format(Filter.GetLocalizedString("vldFilterError6"), OutputPinNames[i], i + 1, j + 1)
                               , Filter.GetLocalizedString("vldFilterError6t")
                               )
                         );
          }
        }
      }

      // Community mode is always reported as an error, even when all other checks pass.
      if (settings_.IsCommunityMode)
      {
        errorInfo = AppendErrorInfo(
                       errorInfo
                     , new ErrorInfo(eErrorType.Error
                           , GetLocalizedString("vldAdvancedError")
                           , "edLicense"
                           , GetLocalizedString("vldAdvancedError4")
                           , GetLocalizedString("vldAdvancedError4t")
                           )
                     );
      }

      // The part validations are appended in the order SmartMover, PassThrough, Filtering, so
      // their errors appear in that order.
      if ((validation = SmartMover.Validate(metaData_, settings_)) != null)
      {
        errorInfo = AppendErrorInfo(errorInfo, validation);
      }

      if ((validation = PassThru.Validate()) != null)
      {
        errorInfo = AppendErrorInfo(errorInfo, validation);
      }

      if ((validation = Filter.Validate(metaData_, settings_)) != null)
      {
        errorInfo = AppendErrorInfo(errorInfo, validation);
      }

      // Copied after the checks so that FinalizeInput knows whether it may submit a final US batch
      // below the record threshold.
      OverrideLowRecordThreshHold = settings_.OverrideLowRecordThreshHold;
      return errorInfo;
    }

    /// <summary>
    /// Asks SmartMoverObject first and then Filtering. The usage name returned comes from the first
    /// part that claims the column.
    /// </summary>
    public bool IsInputField(string field_, out string usage_)
    {
      if (SmartMover.IsInputField(field_, out usage_))
        return true;
      if (Filter.IsInputField(field_, out usage_))
        return true;
      return false;
    }

    /// <summary>
    /// Used by PassThrough.Validate to reject pass-through columns that are also written as
    /// SmartMover or Filtering outputs.
    /// </summary>
    public bool IsOutputField(string field_, out string usage_)
    {
      if (SmartMover.IsOutputField(field_, out usage_))
        return true;
      if (Filter.IsOutputField(field_, out usage_))
        return true;
      return false;
    }

    public void ChangeCharacterFieldType(DataType dataType_)
    {
      SmartMover.ChangeCharacterFieldType(dataType_);
      Filter.ChangeCharacterFieldType(dataType_);
    }

    /// <summary>
    /// Runs once per instance: a non-empty Version means the data has already been loaded and the
    /// call returns true. Version must be set before SmartMover.LoadFromMetaData, because
    /// SmartMoverObject takes its backward-compatibility decision from it. When the stored version
    /// property is empty, Version stays empty and the whole load runs again on the next call.
    /// </summary>
    public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
    {
      if (!string.IsNullOrEmpty(Version))
      {
        return true;
      }

      SQLVersion = GetSQLVersion();
      LogVersion = GetVersion();
      Version    = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "SmartMoverVersion", "");

      int i;
      // The stored property names are zero-based (InputPinName0). A stored name wins; otherwise
      // the name of the existing input at that index is used; with neither, the constructor
      // default stays.
      for (i = 0; i < InputPinNames.Length; i++)
      {
        string inputPinName = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, string.Format("InputPinName{0}", i), "");
        if (inputPinName == "" && componentMetaData_.InputCollection.Count > i)
          InputPinNames[i] = componentMetaData_.InputCollection[i].Name;
        else if (inputPinName != "")
          InputPinNames[i] = inputPinName;
      }

      // The loop bound is the OutputPins length, which equals the OutputPinNames length of four.
      // Names resolve like the input names: a stored OutputPinName{i} first, then the name of the
      // existing output.
      for (i = 0; i < OutputPins.Length; i++)
      {
        string outputPinName = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, string.Format("OutputPinName{0}", i), "");
        if (outputPinName == "" && componentMetaData_.OutputCollection.Count > i)
          OutputPinNames[i] = componentMetaData_.OutputCollection[i].Name;
        else if (outputPinName != "")
          OutputPinNames[i] = outputPinName;
      }

      // The gathered property fields are passed to every part's load here and reused by
      // SaveToMetaData.
      PropertyFields = GatherMetaDataPropertyInFields(componentMetaData_);

      // The loads are combined with short-circuit ORs, so the first part that fails stops the rest
      // from loading, and the method reports false.
      if (!SmartMover.LoadFromMetaData(componentMetaData_, PropertyFields, variableDisp_) ||
          !  PassThru.LoadFromMetaData(componentMetaData_, PropertyFields)                 ||
          !    Filter.LoadFromMetaData(componentMetaData_, PropertyFields)                 ||
          !      Opts.LoadFromMetaData(componentMetaData_, PropertyFields)
         )
        return false;

      return true;
    }

    /// <summary>
    /// Clears and rewrites every custom property, creates the outputs that are missing so there are
    /// four, stores the pin names, and then lets each part write its own properties and columns.
    /// Filter settings are always saved, but the Filtering output columns are rebuilt and unused
    /// columns deleted only when OutputChanged is set.
    /// </summary>
    public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
    {
      IDTSDesigntimeComponent100 designtimeComponent = componentMetaData_.Instantiate();
      IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

      // All custom properties are removed first, so each part must rewrite every value it wants
      // kept. A part that writes nothing leaves its properties absent.
      ClearCustomProperties(properties);

      if (SmartMover.IsBackwardCompat && !OutputChanged)
        OutputChanged = true;
      
      // Stamps the current version, so the next load can tell that the package is no longer in the
      // old format.
      SetCustomProperty(properties, "SmartMoverVersion", GetVersion());

      int i, j;
      // Adds outputs until four exist, each a copy of output 0's columns with the same types and
      // custom properties. Example: with one existing output, three new outputs each get every
      // column of output 0.
      for (i = componentMetaData_.OutputCollection.Count; i < OutputPinNames.Length; i++)
      {
        IDTSOutput100 output = componentMetaData_.OutputCollection.New();
        for (j = 0; j < componentMetaData_.OutputCollection[0].OutputColumnCollection.Count; j++)
        {
          IDTSOutputColumn100 outputColumn = componentMetaData_.OutputCollection[0].OutputColumnCollection[j];
          IDTSOutputColumn100 outputcol = designtimeComponent.InsertOutputColumnAt(output.ID, j, outputColumn.Name, "");
          outputcol.SetDataTypeProperties(outputColumn.DataType, outputColumn.Length, outputColumn.Precision, outputColumn.Scale, outputColumn.CodePage);

          for (int k = 0; k < outputColumn.CustomPropertyCollection.Count; k++)
          {
            IDTSCustomProperty100 cp = outputcol.CustomPropertyCollection.New();
            cp.Name = outputColumn.CustomPropertyCollection[k].Name;
            cp.Value = outputColumn.CustomPropertyCollection[k].Value;
          }
        }
      }

      // Each name is stored as a zero-based property. Only existing inputs and outputs are
      // renamed, and empty names are stored but not applied.
      for (i = 0; i < InputPinNames.Length; i++)
      {
        SetCustomProperty(properties, string.Format("InputPinName{0}", i), InputPinNames[i]);
        if (InputPinNames[i] != "" && i < componentMetaData_.InputCollection.Count)
          componentMetaData_.InputCollection[i].Name = InputPinNames[i];
      }

      for (i = 0; i < OutputPinNames.Length; i++)
      {
        SetCustomProperty(properties, string.Format("OutputPinName{0}", i), OutputPinNames[i]);
        if (OutputPinNames[i] != "" && i < componentMetaData_.OutputCollection.Count)
          componentMetaData_.OutputCollection[i].Name = OutputPinNames[i];
      }
      
      if (OutputChanged)
        ClearColumnCustomProperties(componentMetaData_);

      // SmartMover receives OutputChanged so it can decide whether to rewrite its own output
      // columns. PassThrough reads the same flag through its Parent.
      SmartMover.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields, OutputChanged);
          PassThru.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
            Opts.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
          Filter.SaveFiltersToMetaData(properties);
          
      if (OutputChanged)
      {
          Filter.SaveToMetaData(componentMetaData_, designtimeComponent, PropertyFields);
        DeleteUnusedMetaDataColumns(componentMetaData_, designtimeComponent, PropertyFields);
      }

      return true;
    }

    /// <summary>
    /// Any exception from loading the file or from a part returns false. Parts that loaded before
    /// the failure keep their new values.
    /// </summary>
    public bool LoadFromXml(string xmlFile_)
    {
      XmlDocument   xmlDoc     = new XmlDocument();

      try
      {
        xmlDoc.Load(xmlFile_);
        // GetElementsByTagName lists elements in document order, so index 0 is the outer
        // SmartMover root, not the inner SmartMover element that SmartMoverObject writes.
        XmlElement    xmlRoot    = (XmlElement)xmlDoc.GetElementsByTagName("SmartMover")[0];

        SmartMover.LoadFromXml(xmlDoc, xmlRoot);
            PassThru.LoadFromXml(xmlDoc, xmlRoot);
              Filter.LoadFromXml(xmlDoc, xmlRoot);
                Opts.LoadFromXml(xmlDoc, xmlRoot);
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Builds a new document whose root holds a Version element followed by the elements each part
    /// appends, and then writes it to the file. Any exception returns false, and the file may then
    /// not be written.
    /// </summary>
    public bool SaveToXml(string xmlFile_)
    {
      XmlDocument   xmlDoc     = new XmlDocument();

      try
      {
        XmlElement xmlRoot = xmlDoc.CreateElement("SmartMover");

        SetStringInXml(xmlDoc, xmlRoot, "Version", GetVersion());

        SmartMover.SaveToXml(xmlDoc, xmlRoot);
           PassThru.SaveToXml(xmlDoc, xmlRoot);
             Filter.SaveToXml(xmlDoc, xmlRoot);
               Opts.SaveToXml(xmlDoc, xmlRoot);
   
        xmlDoc.AppendChild(xmlRoot);
        xmlDoc.Save(xmlFile_);
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Opens the DSN source and loads the parts in order, stopping at the first part that fails.
    /// The connection is closed on both the success path and the failure path inside the try.
    /// </summary>
    public bool LoadFromDSN(string connectionString_, string table_, string setup_)
    {
      OleDbConnection oleDbConnection;

      if (!OpenDSNSource(connectionString_, table_, setup_, out oleDbConnection))
        return false;

      try
      {
        if (!SmartMover.LoadFromDSN(oleDbConnection, table_, setup_) ||
            !  PassThru.LoadFromDSN(oleDbConnection, table_, setup_) ||
            !    Filter.   LoadFromDSN(oleDbConnection, table_, setup_) ||
            !      Opts.   LoadFromDSN(oleDbConnection, table_, setup_)
           )
        {
          oleDbConnection.Close();
          return false;
        }
        oleDbConnection.Close();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Creates the DSN target and saves every part through the same connection. The first part that
    /// fails stops the saving and returns false.
    /// </summary>
    public bool SaveToDSN(string connectionString_, string table_, string setup_)
    {
      OleDbConnection oleDbConnection;

      if (!CreateDSNSource(connectionString_, table_, setup_, out oleDbConnection))
        return false;

      try
      {
        if (!SmartMover.SaveToDSN(oleDbConnection, table_, setup_) ||
            !  PassThru.SaveToDSN(oleDbConnection, table_, setup_) ||
            !    Filter.   SaveToDSN(oleDbConnection, table_, setup_) ||
            !      Opts.   SaveToDSN(oleDbConnection, table_, setup_)
           )
        {
          oleDbConnection.Close();
          return false;
        }
        oleDbConnection.Close();
      }
      catch
      {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Maps component outputs to the defined indexes in the component's OutputPinNames array.
    /// </summary>
    public void PrimeOutput(
          IDTSComponentMetaData100 componentMetaData_
        , int outputs_
        , int[] outputIDs_
        , PipelineBuffer[] buffers_
        )
    {
      // Resets every filter slot to unmapped, so a slot whose output receives no buffer in this
      // run is skipped later.
      for (int i = 0; i < OutputPins.Length; i++)
        OutputPins[i] = -1;

      // For each buffer the pipeline supplied, finds its output by ID and stores the buffer at
      // that output's position, then maps each filter slot whose name matches the output's name.
      // Example: with two buffers for outputs 0 and 2, OutputBuffers[0] and [2] are set, the slots
      // named like outputs 0 and 2 map to them, and the other two slots stay -1.
      for (int i = 0; i < outputs_ && i < OutputBuffers.Length; i++)
      {
        for (int j = 0; j < componentMetaData_.OutputCollection.Count; j++)
        {
          if (componentMetaData_.OutputCollection[j].ID == outputIDs_[i])
          {
            OutputBuffers[j] = buffers_[i];
            for (int k = 0; k < OutputPinNames.Length; k++)
            {
              if (componentMetaData_.OutputCollection[j].Name == OutputPinNames[k])
                OutputPins[k] = j;
            }
          }
        }
      }
    }

    /// <summary>
    /// Loads the runtime settings, chooses the job and execution IDs, creates the per-thread
    /// services for both countries, resets the slot state, and then prepares the parts. It must run
    /// before ProcessInput, which relies on NCOA, CCOA, WaitHandles, CurrentThread and the prepared
    /// PassThrough buffers.
    /// </summary>
    public bool PreExecute(PipelineComponent pipelineComponent_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
    {
      // Raises the limit of concurrent HTTP connections to one host, so the transmission threads
      // can submit in parallel instead of queuing behind the framework default.
      System.Net.ServicePointManager.DefaultConnectionLimit = 25;

      SmartMoverSettings settings = new SmartMoverSettings();

      settings.Load(pipelineComponent_.VariableDispenser);

      TransmissionThreads = settings.TransmissionThreads;
      Retries = settings.Retries;
      AbortOnFailure = settings.AbortOnFailure;

      // The job ID comes first from a JobID package variable, then from an enabled override, and
      // otherwise from the first 15 hex digits of a new GUID. Example: GUID
      // a1b2c3d4-e5f6-4789-8abc-def012345678 becomes a1b2c3d4e5f6478.
      Guid NCOAjobid = Guid.NewGuid();
      Guid CCOAjobid = Guid.NewGuid();

      string NCOAjid;
      string CCOAjid;

      if (!string.IsNullOrEmpty(SmartMover.UserVarJobID))
      {
        NCOAjid = SmartMover.UserVarJobID.ToString();
        CCOAjid = SmartMover.UserVarJobID.ToString();
      }
      else if (SmartMover.JobIDOverride)
      {
        NCOAjid = SmartMover.OverridingJobID.ToString();
        CCOAjid = SmartMover.OverridingJobID.ToString();
      }
      else
      {
        NCOAjid = NCOAjobid.ToString().Replace("-", "").Substring(0, 15);
        CCOAjid = CCOAjobid.ToString().Replace("-", "").Substring(0, 15);
      }

      int NCOA_JobID = 0;
      int CCOA_JobID = 0;
      // Execution IDs are computed only when an override or summary reports are enabled, and stay
      // 0 otherwise. They always come from the new GUIDs, even when the job ID comes from an
      // override. The first four GUID bytes form a little-endian int, and the mask clears the sign
      // bit and the low byte, so thread i can add i. Example: bytes 10 32 54 76 (hex) give
      // 0x76543210, which masks to 0x76543200.
      if (SmartMover.JobIDOverride || SmartMover.SummaryReports)
      {
        byte[] NCOAid = NCOAjobid.ToByteArray();
        byte[] CCOAid = CCOAjobid.ToByteArray();

        NCOA_JobID = (NCOAid[0] | (NCOAid[1] << 8) | (NCOAid[2] << 16) | (NCOAid[3] << 24)) & 0x7fffff00;
        CCOA_JobID = (CCOAid[0] | (CCOAid[1] << 8) | (CCOAid[2] << 16) | (CCOAid[3] << 24)) & 0x7fffff00;
      }

      bool fireAgain = true;
      componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("US Job ID for this process: \"{0}\"", NCOAjid), "", 0, ref fireAgain);
      componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("US Execution IDs for this process: {0}-{1}", NCOA_JobID, NCOA_JobID + TransmissionThreads), "", 0, ref fireAgain);
      componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("Canadian Job ID for this process: \"{0}\"", CCOAjid), "", 0, ref fireAgain);
      componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("Canadian Execution IDs for this process: {0}-{1}", CCOA_JobID, CCOA_JobID + TransmissionThreads), "", 0, ref fireAgain);

      // The US job ID is kept for report file names and logged with the current time to the
      // settings' last-job file. An empty override ID skips both steps.
      if (!string.IsNullOrEmpty(NCOAjid))
      {
        JobID = NCOAjid;
        DateTime tx = DateTime.Now;
        string logjobid = string.Format("{0} ({1})", NCOAjid, tx.ToString());
        settings.SaveLastJobIdToXmlFile(logjobid);
      }

      // Each thread slot gets its own US and Canadian service, sharing the job ID and using
      // execution ID base plus slot index.
      NCOA = new NCOAService[TransmissionThreads];
      CCOA = new CCOAService[TransmissionThreads];

      for (int i = 0; i < TransmissionThreads; i++)
      {
        NCOA[i] = new NCOAService(this, settings, SmartMover.PafID, NCOAjid, NCOA_JobID + i);
        CCOA[i] = new CCOAService(this, settings, SmartMover.PafID, CCOAjid, CCOA_JobID + i);
      }

      // no threads started yet
      for (int i = 0; i < WaitHandles.Length; i++)
      {
        WaitHandles[i] = new List<WaitHandle>();
        CurrentThread[i] = -1;
      }

      // Only PassThrough needs the thread count, because it keeps a separate row list for each
      // country and slot.
      if (!    SmartMover.PreExecute(settings, componentMetaData_, bufferManager_)        ||
          !      PassThru.PreExecute(settings, componentMetaData_, bufferManager_, TransmissionThreads)    ||
          !        Filter.PreExecute(settings, componentMetaData_, bufferManager_)
         )
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Adds one input row to a batch. SmartMover extracts the fields and the country, a slot is
    /// chosen (a new one, or the first slot to finish), PassThrough keeps the row's columns, and a
    /// background submission starts when the service accepts a ready batch. The country value
    /// indexes the two-element service array, so it must be 0 (US) or 1 (Canada).
    /// </summary>
    public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
    {
      COAService.InputRecord iRec = new COAService.InputRecord();
      iRec.InputFields = new List<RecField>();

      int country = 0;
      COAService[][] svcArray = { NCOA, CCOA };

      SmartMover.ProcessInput(componentMetaData_, inputID_, inBuffer_, ref iRec.InputFields, ref country);

      // While fewer slots exist than TransmissionThreads, the next unused index is taken, and it
      // equals the list count. Otherwise this blocks until any submission finishes, reuses that
      // slot, and throws if its previous submission failed. Example with three threads: slots 0, 1
      // and 2 are started in turn, and the fourth batch waits for whichever of the three finishes
      // first.
      if (CurrentThread[country] == -1 && WaitHandles[country].Count < TransmissionThreads)
      {
        CurrentThread[country] = WaitHandles[country].Count;
      }
      else if (CurrentThread[country] == -1)
      {
        CurrentThread[country] = WaitHandle.WaitAny(WaitHandles[country].ToArray());

        // check to see if fire and forget from last SubmitTransaction succeeded
        if (!svcArray[country][CurrentThread[country]].GetSubmissionResult())
          throw new Exception("Error detected in SubmitTransmission");
      }

      // The kept row is stored under the same country and slot as the record. SubmitTransaction
      // later finds it by the returned record's Id.
      PassThru.ProcessInput(componentMetaData_, inputID_, inBuffer_, country, CurrentThread[country]);

      Thread th;

      // A true return starts a submission thread for this slot, and the slot is then released.
      // With false, the slot keeps collecting rows.
      if (svcArray[country][CurrentThread[country]].PutRecord(iRec))
      {
        // Any batch accepted for a US slot counts as meeting the US record threshold that
        // FinalizeInput checks.
        if (country == 0)
          LowRecordThreshHold = true;

        // A manual-reset handle stays signalled after its thread ends, so a later WaitAny or
        // WaitAll on the list still sees that slot as free.
        EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.ManualReset);

        // The slot index is copied to a local because CurrentThread[country] is reset to -1 before
        // the new thread reads it.
        int curThread = CurrentThread[country];
        th = new Thread(() =>
          {
            SubmitTransaction(country, componentMetaData_, inBuffer_, curThread);
            handle.Set();
          }
        );

        // update current thread handle
        if (WaitHandles[country].Count < TransmissionThreads)
          WaitHandles[country].Add(handle);
        else
          WaitHandles[country][CurrentThread[country]] = handle;

        // The handle is stored before the thread starts, so a WaitAny on the next row always
        // includes this submission.
        th.Start();

        // Releasing the slot makes the next row for this country choose a slot again, possibly
        // waiting for a free one.
        CurrentThread[country] = -1;
      }

      return true;
    }

    /// <summary>
    /// For each country, submits the batch still collecting on this thread, waits for every
    /// background submission, then checks each slot's result and throws on the first failure. When
    /// both countries are done, it ends every primed output rowset.
    /// </summary>
    public bool FinalizeInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
    {
      COAService[][] svcArray = { NCOA, CCOA };

      for (int i = 0; i < 2; i++)
      {
        if (CurrentThread[i] != -1)
        {
          // A partial US batch with no full US batch sent before, and no override, fires an error
          // and throws instead of submitting.
          if (i == 0 && !LowRecordThreshHold && !OverrideLowRecordThreshHold)
          {
            bool fireAgain;
            componentMetaData_.FireError(0, componentMetaData_.Name,
              "Report Generation: NCOA returned with error, \"Processing requires 100 or more records\".", "", 0, out fireAgain);

            throw new Exception("Report Generation: NCOA returned with error, \"Processing requires 100 or more records\".");
          }

          // Submits synchronously on the calling thread, so the partial batch's results are
          // written before the wait below.
          SubmitTransaction(i, componentMetaData_, inBuffer_, CurrentThread[i]);
        }

        // check if requests are still being serviced
        if (WaitHandles[i].Count > 0)
          WaitHandle.WaitAll(WaitHandles[i].ToArray());

        // check if any fire and forget transactions failed
        for (int j = 0; j < WaitHandles[i].Count; j++)
        {
          // Each slot's service reports whether its last submission succeeded. Handle index j is
          // also the service slot j.
          if (!svcArray[i][j].GetSubmissionResult())
            throw new Exception("Error detected in SubmitTransmission");
        }
      }

      // Only outputs that PrimeOutput received buffers for are ended. A null entry is skipped.
      for (int i = 0; i < OutputBuffers.Length; i++)
      {
        if (OutputBuffers[i] != null)
          OutputBuffers[i].SetEndOfRowset();
      }

      return true;
    }

    /// <summary>
    /// Sends one slot's batch, then writes each returned record as a new row on the output its
    /// result codes choose. It runs on a background thread from ProcessInput and on the calling
    /// thread from FinalizeInput, so all buffer writes go through the lock below. An empty batch
    /// returns true without submitting.
    /// </summary>
    private bool SubmitTransaction(int country_, IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int currentThread_)
    {
      int          outPin;
      COAService.OutputRecord oRec = new COAService.OutputRecord();
      COAService[][] svc = { NCOA, CCOA };

      if (svc[country_][currentThread_].RecordCount == 0)
      {
        return true;
      }

      svc[country_][currentThread_].SubmitRecordSet(componentMetaData_);

      while (svc[country_][currentThread_].GetRecord(ref oRec))
      {
        // A missing result string becomes empty, so the Contains test in FilterOutput does not
        // throw.
        oRec.Results = (oRec.Results == null ? "" : oRec.Results);

        // Serialises the threads: FilterOutput overwrites the shared result-code flags, and all
        // threads add rows to the same output buffers.
        lock (this)
        {
          // FilterOutput returns a filter slot, and OutputPins turns it into an output position.
          // Rows routed to a slot without a primed buffer are dropped.
          outPin = Filter.FilterOutput(oRec.Results);
          if (OutputPins[outPin] >= 0 && OutputBuffers[OutputPins[outPin]] != null)
          {
            // The new row must exist before the parts fill their columns. Each part writes only
            // the columns it maps for this output.
            OutputBuffers[OutputPins[outPin]].AddRow();

            PassThru.ProcessOutput(
                                   componentMetaData_
                                 , inBuffer_
                                 , OutputPins[outPin]
                                 , OutputBuffers[OutputPins[outPin]]
                                 , country_
                                 , oRec.Id
                                 , currentThread_
                                 );

            SmartMover.ProcessOutput(
                                     componentMetaData_
                                   , inBuffer_
                                   , OutputPins[outPin]
                                   , OutputBuffers[OutputPins[outPin]]
                                   , oRec
                                   );

              Filter.ProcessOutput(
                                   componentMetaData_
                                 , inBuffer_
                                 , OutputPins[outPin]
                                 , OutputBuffers[OutputPins[outPin]]
                                 , oRec.Results
                                 );
          }
        }
      }

      // Emptying the slot's kept rows restarts their indexes at 0 for the next batch. The handle
      // is set only after this method returns, so ProcessInput cannot reuse the slot before the
      // rows are cleared.
      PassThru.ClearBuffer(country_, currentThread_);

      return true;
    }

    /// <summary>
    /// With summary reports enabled, builds the reports through the first US service, optionally
    /// adding the job ID to both file names. A failure fires an error on the component and rethrows
    /// it as a new exception. The part clean-up runs only when the reports succeed or are disabled.
    /// </summary>
    public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
    {
      string NCOAFile = SmartMover.COASummaryFile;
      string CASSFormFile = SmartMover.CASSFormFile;

      try
      {
        if (SmartMover.SummaryReports)
        {
          if (SmartMover.AppendJobId)
          {
            NCOAFile = SmartMover.AppendJobIdToFile(NCOAFile, JobID);
            CASSFormFile = SmartMover.AppendJobIdToFile(CASSFormFile, JobID);
          }

          NCOA[0].CreateReports(NCOAFile, CASSFormFile, true);
        }
      }
      catch (Exception e)
      {
        bool fireAgain;
        componentMetaData_.FireError(0, componentMetaData_.Name,
          string.Format("Report Generation: {0} returned with error \"{1}\".", NCOA.ToString(), e.Message), "", 0, out fireAgain);
        throw new Exception(string.Format("Report Generation: {0} returned with error \"{1}\".", NCOA.ToString(), e.Message));
      }

      if (!SmartMover.PostExecute(componentMetaData_) ||
          !     PassThru.PostExecute(componentMetaData_) ||
          !       Filter.PostExecute(componentMetaData_)
         )
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Inserts the job ID before the extension. Example: C:\r\sum.pdf with job ab12 gives
    /// C:\r\sum_ab12.pdf; a bare sum.pdf has an empty directory and gives sum_ab12.pdf.
    /// </summary>
    private string AppendJobIdToFile(string file, string jobid)
    {
      string dir = System.IO.Path.GetDirectoryName(file);
      string fn = System.IO.Path.GetFileNameWithoutExtension(file);
      string ft = System.IO.Path.GetExtension(file);

      return System.IO.Path.Combine(dir, string.Format(@"{0}_{1}{2}", fn, jobid, ft));
    }

    /// <summary>
    /// Maps input columns to the address fields sent to the services and output columns to the
    /// returned fields, and holds the processing options. Field keys use the eInputFields and
    /// eOutputFields names. Older packages whose names differ are translated through
    /// CompatibleFields when IsBackwardCompat is set.
    /// </summary>
    public class SmartMoverObject : MDSSISDataStore
    {
      public string   ProcessingOptions = "";
      public eNameFormat NameFormat;
      public eCountries Country  = eCountries.US;
      public eProcessingType ProcessingType;

      /// <summary>
      /// Enables report creation in PostExecute. In Validate, with country US or USCanada, it
      /// requires ListName when a report file name is given.
      /// </summary>
      public bool     SummaryReports	 = false;
      public bool     AppendJobId	 = false;
      public bool     OutputJobId        = false;
      public bool     JobIDOverride      = false;

      /// <summary>
      /// Comma-separated output groups built by OrganizeOutputColumns, for example
      /// "grpName,Plus4,grpParsed".
      /// </summary>
      public string   Columns = "";
      public string   ListName = "";
      /// <summary>
      /// These two values are read from storage only for backward-compatible data, where they are
      /// formatted into ProcessingOptions together with ProcessingType.
      /// </summary>
      public int      MailingFrequency = 1;
      public int      MonthsRequested = 48;

      public string   COASummaryFile = "";
      public string   CASSFormFile = "";
      public string   OverridingJobID = "";
      /// <summary>
      /// Filled from a JobID package variable when one exists. PreExecute prefers it to
      /// OverridingJobID and to a generated ID.
      /// </summary>
      public string   UserVarJobID = "";
      public string   PafID = "";
      /// <summary>
      /// One entry for each eOutputFields value, at that value's index. An entry with a non-empty
      /// FieldName is an output column the user selected.
      /// </summary>
      public QuadeVik.MDSSISDataStore.OutputField[] OutputFields;

      // representation of all available input fields as defined by eInputFields
      public Dictionary<string, string>    InputFields;
      /// <summary>
      /// Selected outputs without the "Out" prefix, for example "City". ProcessOutput and the XML
      /// and DSN saves walk this list, so one of the load methods must fill it before those calls.
      /// </summary>
      public List<string>       SelectedOutputList;
        /// <summary>
        /// Input field key to buffer column position, built in PreExecute and read by ProcessInput
        /// for each row.
        /// </summary>
        private Dictionary<string, int>    FieldPos;
        /// <summary>
        /// Buffer column index by output position (four rows) and eOutputFields index, as filled by
        /// MapOutputFieldsFromMetaData.
        /// </summary>
        private int[,]                      OutputMappings;
        private SmartMoverData              Parent;
        /// <summary>
        /// Decides each row's country in ProcessInput. The result is used as the index into the
        /// service arrays.
        /// </summary>
        private AddressCheckService         AddressCheck;

      /// <summary>
      /// Old field name to current name. ReverseCompatibleFields holds the same pairs the other way
      /// round and is rebuilt only for backward-compatible versions.
      /// </summary>
      public Dictionary<string, string>    CompatibleFields;
      public Dictionary<string, string>    ReverseCompatibleFields;
      public bool IsBackwardCompat = false;

      public enum eCountries
      {
        US,
        Canada,
        USCanada
      };

      public enum eInputFields
      {
        InNameFull,
        InNamePrefix,
        InNameFirst,
        InNameMiddle,
        InNameLast,
        InNameSuffix,
        InCompany,
        InAddressLine1,
        InAddressLine2,
        InCity,
        InState,
        InPostalCode,
        InSuite,
        InPrivateMailbox,
        InUrbanization,
        InPlus4,
        InCountry
      };

      public enum eProcessingType
      {
        Standard,
        Individual,
        IndividualAndBusiness,
        Business,
        Residential
      }

      /// <summary>
      /// Each name is "sz" plus an eOutputFields name. The constructor strips "sz" to find each
      /// output's column size, so every eOutputFields member needs a matching entry here or
      /// construction throws a KeyNotFoundException.
      /// </summary>
      enum eOutputFieldSize
      {
        szOutNameFull = 40,
        szOutNamePrefix = 20,
        szOutNameFirst = 35,
        szOutNameMiddle = 20,
        szOutNameLast = 35,
        szOutNameSuffix = 20,
        szOutCompanyName = 40,
        szOutAddressLine1 = 50,
        szOutAddressLine2 = 50,
        szOutCity = 35,
        szOutState = 15,
        szOutPostalCode = 10,
        szOutAddressKey = 11,
        szOutMoveEffectiveDate = 8,
        szOutMoveTypeCode = 1,
        szOutSuite = 10,
        szOutPrivateMailbox = 15,
        szOutPlus4 = 4,
        szOutDeliveryPointCheckDigit = 3,
        szOutDeliveryIndicator = 2,
        szOutCarrierRoute = 4,
        szOutUrbanization = 15,
        szOutCityAbbreviation = 13,
        szOutCountryName = 30,
        szOutCountryCode = 10,
        szOutDPVFootNotes = 6,
        szOutStateName = 2,
        szOutAddressStreetName = 40,
        szOutAddressHouseNumber = 10,
        szOutAddressPreDirection = 5,
        szOutAddressPostDirection = 5,
        szOutAddressSuiteName = 40,
        szOutAddressSuiteNumber = 10,
        szOutAddressStreetSuffix = 10,
        szOutAddressPrivateMailboxName = 10,
        szOutAddressPrivateMailboxRange = 10,
        szOutAddressRouteService = 20,
        szOutAddressLockBox = 20,
        szOutAddressDeliveryInstallation = 20,
        szOutAddressExtras = 30,
        szOutStandardizedNorviraAddressKey = 10,
        szOutStandardizedBaseNorviraAddressKey = 10,
        szOutBaseNorviraAddressKey = 10,
        szOutNorviraAddressKey = 10,
        szOutJobID = 80
      }

      /// <summary>
      /// The values are array indexes and their order matters: OrganizeOutputColumns scans the
      /// ranges OutNameFull to OutNameSuffix, OutSuite to OutDPVFootNotes, and OutAddressStreetName
      /// to OutAddressExtras.
      /// </summary>
      public enum eOutputFields
      {
        OutNameFull,
        OutNamePrefix,
        OutNameFirst,
        OutNameMiddle,
        OutNameLast,
        OutNameSuffix,
        OutCompanyName,
        OutAddressLine1,
        OutAddressLine2,
        OutCity,
        OutState,
        OutPostalCode,
        OutAddressKey,
        OutMoveEffectiveDate,
        OutMoveTypeCode,
        OutDeliveryPointCheckDigit,
        OutDeliveryIndicator,
        OutCarrierRoute,
        OutUrbanization,
        OutCityAbbreviation,
        OutCountryName,
        OutCountryCode,
        OutSuite,
        OutPrivateMailbox,
        OutPlus4,
        OutDPVFootNotes,
        OutAddressStreetName,
        OutAddressHouseNumber,
        OutAddressPreDirection,
        OutAddressPostDirection,
        OutAddressSuiteName,
        OutAddressSuiteNumber,
        OutAddressStreetSuffix,
        OutAddressPrivateMailboxName,
        OutAddressPrivateMailboxRange,
        OutAddressDeliveryInstallation,
        OutAddressRouteService,
        OutAddressLockBox,
        OutAddressExtras,
        OutStandardizedNorviraAddressKey,
        OutStandardizedBaseNorviraAddressKey,
        OutBaseNorviraAddressKey,
        OutNorviraAddressKey,
        OutJobID
      }

      public enum eNameFormat
      {
        FullName,
        ParsedName
      }


      /// <summary>
      /// Builds the empty input map, the old-name table and one DT_STR output definition per
      /// eOutputFields value, each sized from eOutputFieldSize. AddressCheck gets a fresh settings
      /// object rather than the one loaded in PreExecute.
      /// </summary>
      public SmartMoverObject(SmartMoverData parent_)
      {
        InitializeLocalizedResources(typeof(TalriRex.Resources.SmartMoverLoc));

        Parent = parent_;
        SmartMoverSettings settings = new SmartMoverSettings();
        AddressCheck = new AddressCheckService(parent_, settings);

        InputFields = new Dictionary<string, string>();

        AssignCompatibleFields();

        // Initialize output field constraints
        Dictionary<string,int> outputSizes = new Dictionary<string,int>();

        // Example: szOutCity becomes the key OutCity with size 35, which the loop below assigns to
        // OutputFields[(int)OutCity].
        string s;
        foreach (string sz in Enum.GetNames(typeof(eOutputFieldSize)))
        {
          s = sz.Replace("sz", "");
          outputSizes.Add(s, (int)Enum.Parse(typeof(eOutputFieldSize), sz));
        }

        int numOutputs = Enum.GetNames(typeof(eOutputFields)).Length;
        OutputFields = new OutputField[numOutputs];
        OutputMappings = new int[4, numOutputs];

        string outputFieldName;
        int outputFieldSize;
        for (int i = 0; i < numOutputs; i++)
        {
          outputFieldName = Enum.GetName(typeof(eOutputFields), i);
          outputFieldSize = outputSizes[outputFieldName];

          // Every output starts as DT_STR. ChangeCharacterFieldType or a later load replaces the
          // type and size.
          OutputFields[i] = new OutputField(DataType.DT_STR, outputFieldSize);
        }
      }

      public void ChangeCharacterFieldType(DataType dataType_)
      {
        ChangeFieldTypes(OutputFields, dataType_);
      }

      /// <summary>
      /// Compares the column name with each mapped column without regard to case and returns that
      /// field's key as the usage. With no mappings, or no match, usage is empty and the result is
      /// false.
      /// </summary>
      public bool IsInputField(string field_, out string usage_)
      {
        if (InputFields.Count > 0)
        {
          foreach (KeyValuePair<string, string> kvp in InputFields)
          {
            if (string.Compare(kvp.Value, field_, true) == 0)
            {
              usage_ = kvp.Key;
              return true;
            }
          }
        }
        usage_ = "";
        return false;
      }

      public bool IsOutputField(string field_, out string usage_)
      {
        return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
      }

      public string AppendJobIdToFile(string file, string jobid)
      {
        string dir = System.IO.Path.GetDirectoryName(file);
        string fn = System.IO.Path.GetFileNameWithoutExtension(file);
        string ft = System.IO.Path.GetExtension(file);

        return System.IO.Path.Combine(dir, string.Format(@"{0}_{1}{2}", fn, jobid, ft));
      }

      /// <summary>
      /// Names used by older versions on the left, current eInputFields and eOutputFields names on
      /// the right. The loads rename mapped inputs and output types through this table when
      /// IsBackwardCompat is set.
      /// </summary>
      private void AssignCompatibleFields()
      {
        CompatibleFields = new Dictionary<string, string>();

        CompatibleFields.Add("InFullName",            "InNameFull");
        CompatibleFields.Add("InPrefix",              "InNamePrefix");
        CompatibleFields.Add("InFirstName",           "InNameFirst");
        CompatibleFields.Add("InMiddleName",          "InNameMiddle");
        CompatibleFields.Add("InLastName",            "InNameLast");
        CompatibleFields.Add("InSuffix",              "InNameSuffix");
        CompatibleFields.Add("InAddress",             "InAddressLine1");
        CompatibleFields.Add("InAddress2",            "InAddressLine2");
        CompatibleFields.Add("InZip",                 "InPostalCode");

        CompatibleFields.Add("OutFullName",           "OutNameFull");
        CompatibleFields.Add("OutFirstName",          "OutNameFirst");
        CompatibleFields.Add("OutMiddleName",         "OutNameMiddle");
        CompatibleFields.Add("OutLastName",           "OutNameLast");
        CompatibleFields.Add("OutPrefix",             "OutNamePrefix");
        CompatibleFields.Add("OutSuffix",             "OutNameSuffix");
        CompatibleFields.Add("OutAddress",            "OutAddressLine1");
        CompatibleFields.Add("OutAddress2",           "OutAddressLine2");
        CompatibleFields.Add("OutZip",                "OutPostalCode");
        CompatibleFields.Add("OutCompany",            "OutCompanyName");

        CompatibleFields.Add("OutCountry",            "OutCountryName");
        CompatibleFields.Add("OutDeliveryPoint",      "OutDeliveryPointCheckDigit");
        CompatibleFields.Add("OutCRRT",               "OutCarrierRoute");
        CompatibleFields.Add("OutMoveDate",           "OutMoveEffectiveDate");
        CompatibleFields.Add("OutCountryAbbreviation","OutCountryCode");

        CompatibleFields.Add("OutParsedName",         "OutAddressStreetName");
        CompatibleFields.Add("OutParsedRange",        "OutAddressHouseNumber");
        CompatibleFields.Add("OutParsedPreDir",       "OutAddressPreDirection");
        CompatibleFields.Add("OutParsedPostDir",      "OutAddressPostDirection");
        CompatibleFields.Add("OutParsedSuiteName",    "OutAddressSuiteName");
        CompatibleFields.Add("OutParsedSuiteRange",   "OutAddressSuiteNumber");
        CompatibleFields.Add("OutParsedSuffix",       "OutAddressStreetSuffix");
        CompatibleFields.Add("OutParsedPrivateMailboxName",  "OutAddressPrivateMailboxName");
        CompatibleFields.Add("OutParsedPrivateMailboxRange", "OutAddressPrivateMailboxRange");
        CompatibleFields.Add("OutParsedDeliveryInstallation","OutAddressDeliveryInstallation");
        CompatibleFields.Add("OutParsedRouteService", "OutAddressRouteService");
        CompatibleFields.Add("OutParsedLockBox",      "OutAddressLockBox");
        CompatibleFields.Add("OutParsedGarbage",      "OutAddressExtras");
    }

      private void SetBackwardCompatibility(string version)
      {
        IsBackwardCompat = false;

        if (string.IsNullOrEmpty(version))
        {
          return;
        }

        ReverseCompatibleFields = new Dictionary<string, string>();

        version = version.Substring(0, 3);
        if (string.Compare("1.2", version) != 0)
        {
          foreach (KeyValuePair<string, string> kvp in CompatibleFields)
            ReverseCompatibleFields.Add(kvp.Value, kvp.Key);

          IsBackwardCompat = true;
        }
      }

      /// <summary>
      /// Builds Columns in a fixed order: grpName if any name output is set, then the name of each
      /// set field from OutSuite to OutDPVFootNotes without "Out", then grpParsed if any
      /// parsed-address output is set. Example: OutNameFirst, OutPlus4 and OutAddressStreetName set
      /// gives "grpName,Plus4,grpParsed".
      /// </summary>
      public void OrganizeOutputColumns()
      {
        string columns = "";
        for (int i = (int)eOutputFields.OutNameFull; i <= (int)eOutputFields.OutNameSuffix; i++)
        {
          if (OutputFields[i].FieldName.Trim() != "")
          {
            columns += "grpName,";
            break;
          }
        }

        for (int i = (int)eOutputFields.OutSuite; i <= (int)eOutputFields.OutDPVFootNotes; i++)
          if (OutputFields[i].FieldName.Trim() != "")
          {
            string outputName = Enum.GetName(typeof(eOutputFields), i);
            columns += string.Format("{0},", outputName.Replace("Out", ""));
          }


        for (int i = (int)eOutputFields.OutAddressStreetName; i <= (int)eOutputFields.OutAddressExtras; i++)
        {
          if (OutputFields[i].FieldName.Trim() != "")
          {
            columns += "grpParsed,";
            break;
          }
        }

        if (!string.IsNullOrEmpty(columns))
        {
          columns = columns.TrimEnd(new char[]{','});
        }

        Columns = columns;
      }

      /// <summary>
      /// Only output 0 is read. Each column's OutputType property names the eOutputFields member it
      /// carries, and old names are translated first when compatible. ResultCode belongs to
      /// Filtering and is skipped. An OutputType that is not an eOutputFields name makes Enum.Parse
      /// throw.
      /// </summary>
      private void LoadOutputFieldsFromMetaData(IDTSComponentMetaData100 componentMetaData_)
      {
        SelectedOutputList = new List<string>();
        IDTSOutput100 output = componentMetaData_.OutputCollection[0];

        foreach (IDTSOutputColumn100 col in output.OutputColumnCollection)
        {
          foreach (IDTSCustomProperty100 prop in col.CustomPropertyCollection)
          {
            string captionstr = prop.Value.ToString();
            if (string.Equals(prop.Name, "OutputType"))
            {
              if (!captionstr.Equals("ResultCode"))
              {
                if (IsBackwardCompat)
                  if (CompatibleFields.ContainsKey(captionstr))
                    captionstr = CompatibleFields[captionstr];

                int idx = (int)Enum.Parse(typeof(eOutputFields), captionstr);

                if (idx >= 0)
                {
                  OutputFields[idx].FieldName = col.Name;
                  OutputFields[idx].DataType  = col.DataType;
                  OutputFields[idx].Size      = col.Length;
                  SelectedOutputList.Add(captionstr.Replace("Out", ""));
                  break;
                }
              }
            }
          }
        }
      }

      // loads values from the specified IDTSComponentMetaData100 as defined by
      // PropertyField
      public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_, IDTSVariableDispenser100 variableDisp_)
      {
        // A non-empty input map means the data has already been loaded, so the metadata is not
        // read again. Parent.Version must already be set, because the compatibility decision below
        // depends on it.
        if (InputFields.Count > 0)
        {
          return true;
        }

        SetBackwardCompatibility(Parent.Version);

        // load the input fields from meta data defined by IDTSInput100
        if (InputFields.Count == 0)
        {
          // Older input keys are renamed to their current names, so FieldPos, ProcessInput and
          // IsInputField all see current names.
          Dictionary<string,string> ifield = new Dictionary<string,string>();
          LoadInputFieldsFromMetaData(componentMetaData_, ref ifield);

          foreach (KeyValuePair<string,string> kvp in ifield)
          {
            if (IsBackwardCompat && CompatibleFields.ContainsKey(kvp.Key))
            {
              InputFields.Add(CompatibleFields[kvp.Key], kvp.Value);
            }
            else
            {
              InputFields.Add(kvp.Key, kvp.Value);
            }
          }
        }

        // load the output fields from meta data defined by IDTSOutput100
        LoadOutputFieldsFromMetaData(componentMetaData_);

        IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

        // load custom properties
        NameFormat     = (eNameFormat)GetEnumeratedPropertyFromMetaData(properties, "NameFormat", typeof(eNameFormat), (int)NameFormat);
        // Each property falls back to the current field value when it is absent from the metadata.
        Country        = (eCountries)GetEnumeratedPropertyFromMetaData(properties, "Country", typeof(eCountries), (int)Country);
        ProcessingOptions = GetStringPropertyFromMetaData(properties, "ProcessingOptions", ProcessingOptions);
        SummaryReports = GetBoolPropertyFromMetaData(properties, "SummaryReports", SummaryReports);
        AppendJobId    = GetBoolPropertyFromMetaData(properties, "AppendJobId", AppendJobId);
        OutputJobId    = GetBoolPropertyFromMetaData(properties, "OutputJobId", OutputJobId);
      
        Columns        = GetStringPropertyFromMetaData(properties, "Columns", Columns);
        ListName       = GetStringPropertyFromMetaData(properties, "ListName", ListName);
        COASummaryFile = GetStringPropertyFromMetaData(properties, "COASummaryFile", COASummaryFile);
        CASSFormFile   = GetStringPropertyFromMetaData(properties, "CASSFormFile", CASSFormFile);
      
        JobIDOverride  = GetBoolPropertyFromMetaData(properties, "JobIDOverride", JobIDOverride);
        OverridingJobID= GetStringPropertyFromMetaData(properties, "OverridingJobID", OverridingJobID);
        UserVarJobID   = GetStringPropertyFromMetaData(properties, "UserVarJobID", UserVarJobID);
        PafID          = GetStringPropertyFromMetaData(properties, "PafID", PafID);

        // Package variables named ListName, COASummaryFile, CASSFormFile, PafID or JobID override
        // the property values; JobID goes into UserVarJobID. Any exception is swallowed, and
        // values assigned before it stay.
        if (variableDisp_ != null)
        {
          try
          {
            IDTSVariables100 vars = null;

            if (variableDisp_.Contains("ListName"))
              variableDisp_.LockForRead("ListName");
              
            if (variableDisp_.Contains("COASummaryFile"))
              variableDisp_.LockForRead("COASummaryFile");
              
            if (variableDisp_.Contains("CASSFormFile"))
              variableDisp_.LockForRead("CASSFormFile");

            if (variableDisp_.Contains("PafID"))
              variableDisp_.LockForRead("PafID");

            if (variableDisp_.Contains("JobID"))
              variableDisp_.LockForRead("JobID");

            variableDisp_.GetVariables(out vars);

            if (variableDisp_.Contains("ListName"))
              ListName = vars["ListName"].Value.ToString();
              
            if (variableDisp_.Contains("COASummaryFile"))
              COASummaryFile = vars["COASummaryFile"].Value.ToString();

            if (variableDisp_.Contains("CASSFormFile"))
              CASSFormFile = vars["CASSFormFile"].Value.ToString();

            if (variableDisp_.Contains("PafID"))
              PafID = vars["PafID"].Value.ToString();

            if (variableDisp_.Contains("JobID"))
              UserVarJobID = vars["JobID"].Value.ToString();

            vars.Unlock();
          }
          catch
          {
          }
        }

        // Older packages store ProcessingType, MailingFrequency and MonthsRequested separately.
        // These are combined into ProcessingOptions with the localized smProcessingOptions format,
        // and Columns is rebuilt from the selected outputs.
        if (IsBackwardCompat)
        {
          ProcessingType     = (eProcessingType)GetEnumeratedPropertyFromMetaData(properties, "ProcessingType", typeof(eProcessingType), (int)ProcessingType);
          MailingFrequency   = GetIntPropertyFromMetaData(properties, "MailingFrequency", MailingFrequency);
          MonthsRequested    = GetIntPropertyFromMetaData(properties, "MonthsRequested", MonthsRequested);

          OrganizeOutputColumns(); // create the desired format for the ProcessingOptions field

          ProcessingOptions  = string.Format(GetLocalizedString("smProcessingOptions"), Enum.GetName(typeof(SmartMoverData.SmartMoverObject.eProcessingType), ProcessingType), MailingFrequency.ToString(), MonthsRequested.ToString());
        }

        return base.LoadFromMetaData(componentMetaData_, propertyFields_);
      }

      // save the specified values to the IDTSComponentMetaData100
      public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_, bool outputChanged)
      {
        // if the field mapping values are empty skip save
        if (InputFields.Count == 0)
          return true;

        // save fields mapping values
        SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields);

        // Output columns are written only when the parent asks for it. Otherwise the existing
        // columns and their OutputType properties stay as they are.
        if (outputChanged)
        {
          // save Output fields
          SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 1252);
        }

        // save custom properties
        IDTSCustomPropertyCollection100 proerties = componentMetaData_.CustomPropertyCollection;

        // save custom properties
        SetCustomProperty(proerties, "NameFormat", NameFormat.ToString());
        SetCustomProperty(proerties, "Country", Country.ToString());
        SetCustomProperty(proerties, "Columns", Columns);
        SetCustomProperty(proerties, "ProcessingOptions", ProcessingOptions);
        SetCustomProperty(proerties, "SummaryReports", SummaryReports.ToString());
        SetCustomProperty(proerties, "AppendJobId", AppendJobId.ToString());
        SetCustomProperty(proerties, "OutputJobId", OutputJobId.ToString());
        SetCustomProperty(proerties, "ListName", ListName);
        SetCustomProperty(proerties, "COASummaryFile", COASummaryFile);
        SetCustomProperty(proerties, "CASSFormFile", CASSFormFile);
        SetCustomProperty(proerties, "JobIDOverride", JobIDOverride.ToString());
        SetCustomProperty(proerties, "OverridingJobID", OverridingJobID);
        SetCustomProperty(proerties, "UserVarJobID", UserVarJobID);
        SetCustomProperty(proerties, "PafID", PafID);

        return true;
      }

      /// <summary>
      /// Each current output name is looked up in the XML, under its old name when compatible. The
      /// value is "name,datatype,length", for example "MyCity,DT_WSTR,35". A bad type or length is
      /// swallowed, leaving the rest of that field unchanged.
      /// </summary>
      private void LoadOutputFieldsFromXml(XmlElement section_)
      {
        SelectedOutputList = new List<string>();

        foreach (string field in Enum.GetNames(typeof(eOutputFields)))
        {
          string saveField = field;
          if (IsBackwardCompat)
            if (ReverseCompatibleFields.ContainsKey(field))
              saveField = ReverseCompatibleFields[saveField];

          int fieldIndex = (int)Enum.Parse(typeof(eOutputFields), field);

          try
          {
            string s = GetStringFromXml(section_, saveField, "");
            if (s != "" && fieldIndex >= 0)
            {
              string[] ss = s.Split(','); // name,datatype,length
              if (ss.Length > 0)
              {
                OutputFields[fieldIndex].FieldName = ss[0];
                SelectedOutputList.Add(field.Replace("Out", ""));
              }
              if (ss.Length > 1)
                OutputFields[fieldIndex].DataType  = (DataType)Enum.Parse(typeof(DataType), ss[1]);
              if (ss.Length > 2)
                OutputFields[fieldIndex].Size      = int.Parse(ss[2]);
            }
          }
          catch
          {
          }
        }
      }
      
      // load the values from the specified XML document; if not valid do not load
      public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("SmartMover")[0];

        string version = GetStringFromXml(section, "Version", "1.0.0.0");
        SetBackwardCompatibility(version);

        InputFields.Clear();

        // load the input fields from the specified XML document
        string val;
        foreach (string field in Enum.GetNames(typeof(eInputFields)))
        {
          val = GetStringFromXml(section, field, "");
          if (val != "")
          {
            InputFields.Add(field, val);
          }
        }

        LoadOutputFieldsFromXml(section);

        // load the enumerated values
        NameFormat     = (eNameFormat)GetEnumerationFromXml(section , "NameFormat", typeof(eNameFormat), (int)NameFormat);
        Country        = (eCountries) GetEnumerationFromXml(section , "Country", typeof(eCountries), (int)Country);
        ProcessingOptions = GetStringFromXml(section, "ProcessingOptions", ProcessingOptions);
        SummaryReports = GetBoolFromXml(section, "SummaryReports", SummaryReports);
        AppendJobId    = GetBoolFromXml(section, "AppendJobId", AppendJobId);
        OutputJobId    = GetBoolFromXml(section, "OutputJobId", OutputJobId);
        
        ListName       = GetStringFromXml(section, "ListName", ListName);
        Columns        = GetStringFromXml(section, "Columns", Columns);
        COASummaryFile = GetStringFromXml(section, "COASummaryFile", COASummaryFile);
        CASSFormFile   = GetStringFromXml(section, "CASSFormFile", CASSFormFile);
        
        JobIDOverride  = GetBoolFromXml(section, "JobIDOverride", JobIDOverride);
        OverridingJobID= GetStringFromXml(section, "OverridingJobID", OverridingJobID);
        UserVarJobID   = GetStringFromXml(section, "UserVarJobID", UserVarJobID);
        PafID          = GetStringFromXml(section, "PafID", PafID);

        if (IsBackwardCompat)
        {
          ProcessingType     = (eProcessingType) GetEnumerationFromXml(section , "ProcessingType", typeof(eProcessingType), (int)ProcessingType);
          MailingFrequency   = GetIntFromXml(section , "MailingFrequency", MailingFrequency);
          MonthsRequested    = GetIntFromXml(section , "MonthsRequested", MonthsRequested);

          OrganizeOutputColumns(); // create the desired format for the ProcessingOptions field

          ProcessingOptions  = string.Format(GetLocalizedString("smProcessingOptions"), Enum.GetName(typeof(SmartMoverData.SmartMoverObject.eProcessingType), ProcessingType), MailingFrequency.ToString(), MonthsRequested.ToString());
        }

        return base.LoadFromXml(xmlDoc_, xmlSection_);
      }

      //save the current field mapping values to the specified XML document
      public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        // Writes a nested SmartMover element with the input mappings and selected outputs under
        // current names, followed by a separate ProcessOptions element with the options.
        // SelectedOutputList must already be filled by a load.
        XmlElement section = (XmlElement)xmlDoc_.CreateElement("SmartMover");

        if (InputFields.Count > 0)
        {
          foreach (KeyValuePair<string, string> kvp in InputFields)
          {
            SetStringInXml(xmlDoc_, section, kvp.Key, kvp.Value);
          }
        }

        // save the output fields
        if (SelectedOutputList.Count > 0)
        {
          int outputFields;
          foreach (string selectedOutput in SelectedOutputList)
          {
            // Restores the prefix removed when the list was built, for example "City" becomes
            // OutCity.
            outputFields = (int)Enum.Parse(typeof(eOutputFields), "Out" + selectedOutput);

            SetStringInXml(xmlDoc_, section, "Out" + selectedOutput, 
             string.Format("{0},{1},{2}"
                           , OutputFields[outputFields].FieldName
                           , OutputFields[outputFields].DataType.ToString()
                           , OutputFields[outputFields].Size)
                          );
          }
        }

        // Options go into a separate "ProcessOptions" element, appended after the fields.
        xmlSection_.AppendChild(section);
        section = (XmlElement)xmlDoc_.CreateElement("ProcessOptions");

        // save the config string
        SetStringInXml(xmlDoc_, section, "NameFormat", NameFormat.ToString());
        SetStringInXml(xmlDoc_, section, "Country", Country.ToString());
        SetStringInXml(xmlDoc_, section, "ProcessingOptions", ProcessingOptions);
        SetStringInXml(xmlDoc_, section, "SummaryReports", SummaryReports.ToString());
        SetStringInXml(xmlDoc_, section, "AppendJobId", AppendJobId.ToString());
        SetStringInXml(xmlDoc_, section, "OutputJobId", OutputJobId.ToString());
        
        SetStringInXml(xmlDoc_, section, "Columns", Columns);
        SetStringInXml(xmlDoc_, section, "ListName", ListName);
        SetStringInXml(xmlDoc_, section, "COASummaryFile", COASummaryFile);
        SetStringInXml(xmlDoc_, section, "CASSFormFile", CASSFormFile);
        
        SetStringInXml(xmlDoc_, section, "JobIDOverride", JobIDOverride.ToString());
        SetStringInXml(xmlDoc_, section, "OverridingJobID", OverridingJobID);
        SetStringInXml(xmlDoc_, section, "UserVarJobID", UserVarJobID);
        SetStringInXml(xmlDoc_, section, "PafID", PafID);
        
        xmlSection_.AppendChild(section);

        return base.SaveToXml(xmlDoc_, xmlSection_);
      }

      /// <summary>
      /// Reads input mappings from the SmartMover section and options from the ProcessOptions
      /// section. SetBackwardCompatibility is not called here, so IsBackwardCompat keeps whatever
      /// an earlier load set.
      /// </summary>
      public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
      {
        InputFields.Clear();

        // load the input fields from the specified DSN
        foreach (string field in Enum.GetNames(typeof(eInputFields)))
        {
          string val = GetStringFromDSN(connection_, table_, setup_, "SmartMover", field, "");
          if (val != "")
          {
            InputFields.Add(field, val);
          }
        }

        // Output fields are read through the shared helper into OutputFields. SelectedOutputList
        // is not rebuilt here.
        LoadOutputFieldsFromDSN(connection_, table_, setup_, "SmartMover", OutputFields, Enum.GetNames(typeof(eOutputFields)));

        // load the enumerated values
        NameFormat     = (eNameFormat) GetEnumerationFromDSN(connection_, table_, setup_, "ProcessOptions", "NameFormat", typeof(eNameFormat), (int)NameFormat);
        Country        = (eCountries)  GetEnumerationFromDSN(connection_, table_, setup_, "ProcessOptions", "Country", typeof(eCountries), (int)Country);
        ProcessingOptions = GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "ProcessingOptions", ProcessingOptions);
        SummaryReports = GetBoolFromDSN(connection_, table_, setup_, "ProcessOptions", "SummaryReports", SummaryReports);
        AppendJobId    = GetBoolFromDSN(connection_, table_, setup_, "ProcessOptions", "AppendJobId", AppendJobId);
        OutputJobId    = GetBoolFromDSN(connection_, table_, setup_, "ProcessOptions", "OutputJobId", OutputJobId);
        
        Columns        = GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "Columns", Columns);
        ListName       = GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "ListName", ListName);
        COASummaryFile = GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "COASummaryFile", COASummaryFile);
        CASSFormFile   = GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "CASSFormFile", CASSFormFile);
        
        JobIDOverride  = GetBoolFromDSN(connection_, table_, setup_, "ProcessOptions", "JobIDOverride", JobIDOverride);
        OverridingJobID= GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "OverridingJobID", OverridingJobID);
        UserVarJobID   = GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "UserVarJobID", UserVarJobID);
        PafID          = GetStringFromDSN(connection_, table_, setup_, "ProcessOptions", "PafID", PafID);

        if (IsBackwardCompat)
        {
          ProcessingType     = (eProcessingType) GetEnumerationFromDSN(connection_ , table_, setup_, "SmartMover", "ProcessingType", typeof(eProcessingType), (int)ProcessingType);
          MailingFrequency   = GetIntFromDSN(connection_ , table_, setup_, "SmartMover", "MailingFrequency", MailingFrequency);
          MonthsRequested    = GetIntFromDSN(connection_ , table_ , setup_, "SmartMover", "MonthsRequested", MonthsRequested);

          OrganizeOutputColumns(); // create the desired format for the ProcessingOptions field

          ProcessingOptions  = string.Format(GetLocalizedString("smProcessingOptions"), Enum.GetName(typeof(SmartMoverData.SmartMoverObject.eProcessingType), ProcessingType), MailingFrequency.ToString(), MonthsRequested.ToString());
        }
        return base.LoadFromDSN(connection_, table_, setup_);
      }

      public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
      {
        // Writes the same sections LoadFromDSN reads: mappings and "name,datatype,length" outputs
        // under SmartMover, options under ProcessOptions.
        if (InputFields.Count > 0)
        {
          // save the input fields to the specified DSN
          foreach (KeyValuePair<string, string> kvp in InputFields)
          {
            SetStringInDSN(connection_, table_, setup_, "SmartMover", kvp.Key, kvp.Value);
          }
        }

        if (SelectedOutputList.Count > 0)
        {
          // save the output fields to the specified DSN
          int outputFields;
          foreach (string field in SelectedOutputList)
          {
            outputFields = (int)Enum.Parse(typeof(eOutputFields), "Out" + field);
        
            SetStringInDSN(
                                connection_
                              , table_
                              , setup_
                              , "SmartMover"
                              , "Out" + field
                              , string.Format("{0},{1},{2}"
                                              , OutputFields[outputFields].FieldName
                                              , OutputFields[outputFields].DataType.ToString()
                                              , OutputFields[outputFields].Size)
                                );
          }
        }

        // save the enumerated values
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "NameFormat", NameFormat.ToString());
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "Columns", Columns);
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "Country", Country.ToString());
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "ProcessingOptions", ProcessingOptions);
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "SummaryReports", SummaryReports.ToString());
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "AppendJobId", AppendJobId.ToString());
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "OutputJobId", OutputJobId.ToString());
        
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "ListName", ListName);
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "COASummaryFile", COASummaryFile);
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "CASSFormFile", CASSFormFile);
        
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "JobIDOverride", JobIDOverride.ToString());
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "OverridingJobID", OverridingJobID);
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "UserVarJobID", UserVarJobID);
        SetStringInDSN(connection_, table_, setup_, "ProcessOptions", "PafID", PafID);

        return base.SaveToDSN(connection_, table_, setup_);
      }

      // initialize object for pre-run
      public bool PreExecute(SmartMoverSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
      {
        // Resolves the buffer position of each mapped input column on input 0, renaming old keys
        // as the load does, and maps every output field's buffer column for each output.
        IDTSInput100 input = componentMetaData_.InputCollection[0];
        FieldPos = new Dictionary<string,int>();

        Dictionary<string,int> fieldPos = new Dictionary<string,int>();

        MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref fieldPos);

        foreach (KeyValuePair<string, int> kvp in fieldPos)
        {
          if (IsBackwardCompat && CompatibleFields.ContainsKey(kvp.Key))
          {
            FieldPos.Add(CompatibleFields[kvp.Key], kvp.Value);
          }
          else
          {
            FieldPos.Add(kvp.Key, kvp.Value);
          }
        }

        // map the output fields from meta data
        MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

        return true;
      }

      // process the input record and append appropriate output
      public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_, ref List<RecField> records, ref int country)
      {
        // Reads each mapped column of the current row and names the field without the "In" prefix,
        // for example InCity becomes City. Every key in InputFields needs an entry in FieldPos
        // from PreExecute.
        List<RecField>  inputs  = new List<RecField>();

        foreach (KeyValuePair<string, string> kvp in InputFields)
        {
          int pos = FieldPos[kvp.Key];

          inputs.Add(new RecField(kvp.Key.Replace("In", ""), GetStringFromBuffer(buffer_, pos)));
        }
        
        // This value becomes the caller's index into the per-country arrays, so 0 selects the US
        // path and 1 the Canadian path.
        country = (int)AddressCheck.DetermineCountry(inputs);
        records = inputs;

        return true;
      }

      // sets the appropriate output fields in the buffer
      public bool ProcessOutput(
             IDTSComponentMetaData100 componentMetaData_
           , PipelineBuffer           buffer_
           , int                      outPin_
           , PipelineBuffer           outBuffer_
           , COAService.OutputRecord     record
           )
      {
        // For each selected output, finds the returned field with the same unprefixed name,
        // matched case-sensitively, and writes it to that output's mapped column. Selected fields
        // the record does not return leave their column unset.
        int outFldInt;

        foreach (string outFld in SelectedOutputList)
        {
          outFldInt = (int)Enum.Parse(typeof(eOutputFields), "Out" + outFld);

          if (record.OutputFields != null)
          {
            List<RecField> o = record.OutputFields;
            RecField outputFld;
            outputFld = o.Find(delegate(RecField item)
              {
                return item.Field.Equals(outFld);
              }
            );

            if (outputFld != null)
              SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)outFldInt], OutputFields[(int)outFldInt], outputFld.Value);
          }
        }

        return true;
      }

      public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
      {
        return true;
      }

      // defines validation rules for the SmartMoverData object.  If an error is generated return the
      // appropriate ErrorInfo object, error name, label name and resource string.  Otherwise return
      // null if no error is found.
      public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, SmartMoverSettings settings_)
      {
        // Checks the list name, the override job ID and the input status reported by the parent.
        // Each status other than InitState that the switch handles adds one error and returns, so
        // the later checks run only for Selected, and InitState returns without adding to it. The
        // later checks cover duplicate output names, collisions with Filtering columns, and
        // non-string column types.
        ErrorInfo[] errorInfo = null;

        if ((Country == eCountries.US) || (Country == eCountries.USCanada))
        {
          // invalid list name
          if (SummaryReports && ListName == "")
          {
            // The list name is required only when summary reports are on and at least one report
            // file name is given.
            if (COASummaryFile != "" || CASSFormFile != "")
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldProcessOption")
                                 , "edOpListName"
                                 , GetLocalizedString("vldProcessOption1")
                                 , GetLocalizedString("vldProcessOption1t")
                                 )
                           );
            }
          }
        }

        if (JobIDOverride)
        {
          if (OverridingJobID == "")
          {
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldProcessOption")
                               , "edOpJobId"
                               , GetLocalizedString("vldProcessOption2")
                               , GetLocalizedString("vldProcessOption2t")
                               )
                         );
          }

          // An override job ID longer than 20 characters is rejected, independently of the
          // empty-ID check.
          if (OverridingJobID.Length > 20)
          {
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldProcessOption")
                               , "edOpJobId"
                               , GetLocalizedString("vldProcessOption3")
                               , GetLocalizedString("vldProcessOption3t")
                               )
                         );
          }
        }

        switch (Parent.InputFieldStatus)
        {
          case SmartMoverData.eInputFieldStatus.InitState:
            return errorInfo;
          case SmartMoverData.eInputFieldStatus.RequireNameAndAdress:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "gbInAddress"
                               , GetLocalizedString("vldInputRule9")
                               , GetLocalizedString("vldInputRule9t")
                               )
                         );
            
            return errorInfo;
          case SmartMoverData.eInputFieldStatus.MissingFirstName:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "cbInNameFirst"
                               , GetLocalizedString("vldInputRule2")
                               , GetLocalizedString("vldInputRule2t")
                               )
                         );
            
            return errorInfo;
          case SmartMoverData.eInputFieldStatus.MissingLastName:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "cbInNameLast"
                               , GetLocalizedString("vldInputRule3")
                               , GetLocalizedString("vldInputRule3t")
                               )
                         );
            
            return errorInfo;
          case SmartMoverData.eInputFieldStatus.MissingState:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "cbInState"
                               , GetLocalizedString("vldInputRule7")
                               , GetLocalizedString("vldInputRule7t")
                               )
                         );
            
            return errorInfo;
          case SmartMoverData.eInputFieldStatus.MissingCity:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "cbInCity"
                               , GetLocalizedString("vldInputRule8")
                               , GetLocalizedString("vldInputRule8t")
                               )
                         );
            
            return errorInfo;
          case SmartMoverData.eInputFieldStatus.MissingAddress:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "cbInAddressLine1"
                               , GetLocalizedString("vldInputRule4")
                               , GetLocalizedString("vldInputRule4t")
                               )
                         );
            return errorInfo;
          case SmartMoverData.eInputFieldStatus.MissingFullAddress:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "cbInPostalCode"
                               , GetLocalizedString("vldInputRule5")
                               , GetLocalizedString("vldInputRule5t")
                               )
                         );

            return errorInfo;
          case SmartMoverData.eInputFieldStatus.Warning:
            string duplicateInput;
            string duplicateOutput;
            string name;

            // The duplicate column names and the field name come from the form. The error points
            // at the combo box named cbIn plus that field name.
            SmartMoverForm.GetDupInput(out duplicateInput, out duplicateOutput, out name);

            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "cbIn" + name
                               , string.Format(GetLocalizedString("vldInputRule6"), duplicateInput, duplicateOutput, name)
                               , GetLocalizedString("vldInputRule6t")
                               )
                         );

            return errorInfo;
          case SmartMoverData.eInputFieldStatus.NoneSelected:
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldInputRule")
                               , "gbInName"
                               , GetLocalizedString("vldInputRule1")
                               , GetLocalizedString("vldInputRule1t")
                               )
                         );
            return errorInfo;
          default:
            break;
        }

        // Output column names are compared without regard to case, and the error names the later
        // field. Example: OutCity and OutCityAbbreviation both named "city" give one error on
        // OutCityAbbreviation.
        for (int i = 0; i < OutputFields.Length; i++)
        {
          for (int j = i + 1; j < OutputFields.Length; j++)
          {
            if (OutputFields[i].FieldName != "" && string.Compare(OutputFields[i].FieldName, OutputFields[j].FieldName, true) == 0)
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldOutputError")
                                 , Enum.GetNames(typeof(eOutputFields))[j]
                                 , string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], Enum.GetNames(typeof(eOutputFields))[j])
                                 , GetLocalizedString("vldOutputError2t")
                                 )
                           );
            }
          }
        }

        // check if this output is being used by the system already
        for (int i = 0; i < OutputFields.Length; i++)
        {
          // Compares each selected output column with the columns Filtering uses, so the same
          // column is not written by two parts.
          if (OutputFields[i].FieldName != "")
          {
            string output;
            if (Parent.Filter.IsInputField(OutputFields[i].FieldName, out output))
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldOutFilterError")
                                 , output
                                 , string.Format(GetLocalizedString("vldOutFilterError3"), OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], output)
                                 , GetLocalizedString("vldOutputError2t")
                                 )
                           );
            }
            if (Parent.Filter.IsOutputField(OutputFields[i].FieldName, out output))
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldOutFilterError")
                                 , output
                                 , string.Format(GetLocalizedString("vldOutFilterError4"), OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], output)
                                 , GetLocalizedString("vldOutputError2t")
                                 )
                           );
            }
          }
        }

        // check that characters are compatible with string types
        DataType cDataType;
        // Input and output columns must be DT_STR, DT_WSTR, DT_TEXT or DT_NTEXT, because the
        // values are read and written as strings.
        foreach (KeyValuePair<string, string> kvp in InputFields)
        {
          if (FieldDataType(kvp.Key, metaData_.InputCollection[0].InputColumnCollection, out cDataType))
          {
            if (cDataType != DataType.DT_STR && cDataType != DataType.DT_WSTR && cDataType != DataType.DT_TEXT && cDataType != DataType.DT_NTEXT)
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldDataTypet")
                                 , kvp.Key
                                 , string.Format(GetLocalizedString("vldDataType1"), kvp.Key, cDataType.ToString() )
                                 , GetLocalizedString("vldDataType")
                                 )
                           );
            }
          }
        }

        for (int i = 0; i < OutputFields.Length; i++)
        {
          if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out cDataType))
          {
            if (cDataType != DataType.DT_STR && cDataType != DataType.DT_WSTR && cDataType != DataType.DT_TEXT && cDataType != DataType.DT_NTEXT)
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldOutputError")
                                 , Enum.GetNames(typeof(eOutputFields))[i]
                                 , string.Format(GetLocalizedString("vldDataType2"), OutputFields[i].FieldName, cDataType.ToString() )
                                 , GetLocalizedString("vldDataType")
                                 )
                           );
            }
          }
        }


        return (errorInfo);
      }
    }

    /// <summary>
    /// Chooses which of the four outputs receives each result. Each slot has a filter type and
    /// filter strings, and PreExecute compiles the filters into evaluators. This part also owns the
    /// ResultCode output column that carries the raw result string.
    /// </summary>
    public class Filtering : MDSSISDataStore
    {
      public enum eFilterTypes
      {
        NoFilter,
        PreBuiltFilter,
        CustomFilter
      };

      public enum eOutputFields
      {
        ResultCode
      }

      private SmartMoverData        Parent;
      public eFilterTypes[] FilterTypes = new eFilterTypes[4];
      public string[]       PreBuiltFilters = new string[4];
      public string[]       CustomFilters = new string[4];
      /// <summary>
      /// Indexed by the Filtering eOutputFields values. The single ResultCode entry is a
      /// 100-character DT_STR until loaded or changed.
      /// </summary>
      public OutputField[]  OutputFields =
        new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];
      private int [,]       OutputMappings =
        new int[4, Enum.GetValues(typeof(eOutputFields)).Length];
      /// <summary>
      /// Replaced by the run settings in PreExecute. FilterOutput overwrites the Value flags of its
      /// ResultCodes, so calls must not overlap; SubmitTransaction makes them under a lock.
      /// </summary>
      private SmartMoverSettings Settings = new SmartMoverSettings();
      /// <summary>
      /// One evaluator per filter slot. A null evaluator means NoFilter, and FilterOutput treats
      /// that slot as matching every row.
      /// </summary>
      private MDBinaryEvaluator[] Evaluators = new MDBinaryEvaluator[4];

      public Filtering(SmartMoverData parent_)
      {
        InitializeLocalizedResources(typeof(TalriRex.Resources.SmartMoverLoc));
        Parent = parent_;

        OutputFields[0] = new OutputField(DataType.DT_STR, 100);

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

      public void ChangeCharacterFieldType(DataType dataType_)
      {
        ChangeFieldTypes(OutputFields, dataType_);
      }

      /// <summary>
      /// Filtering reads no input columns, so no name is ever claimed as an input.
      /// </summary>
      public bool IsInputField(string field_, out string usage_)
      {
        usage_ = "";
        return false;
      }

      public bool IsOutputField(string field_, out string usage_)
      {
        return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
      }

      public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
      {
        IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

        //get data from the output collection
        LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

        // The unnumbered properties fill slot 0 first. The numbered FilterType1 to FilterType4
        // properties then override each slot when present, so data holding only the unnumbered
        // form keeps its filter in slot 0.
        FilterTypes[0]         = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties, "FilterType", typeof(eFilterTypes), (int)FilterTypes[0]);
        PreBuiltFilters[0]     = GetStringPropertyFromMetaData(properties, "PreBuiltFilter", PreBuiltFilters[0]);
        CustomFilters[0]       = GetStringPropertyFromMetaData(properties, "CustomFilter", CustomFilters[0]);

        // load custom pins
        for (int i = 0; i < FilterTypes.Length; i++)
        {
          FilterTypes[i] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties, string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
        }

        for (int i = 0; i < PreBuiltFilters.Length; i++)
        {
          PreBuiltFilters[i]     = GetStringPropertyFromMetaData(properties, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
        }

        for (int i = 0; i < CustomFilters.Length; i++)
        {
          CustomFilters[i]       = GetStringPropertyFromMetaData(properties, string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
        }

        return base.LoadFromMetaData(componentMetaData_, propertyFields_);
      }

      public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
      {
        //save output collection
        SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 1252);

        return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
      }

      public void SaveFiltersToMetaData(IDTSCustomPropertyCollection100 properties)
      {
        //remove old properties
        for (int i = 0; i < 4; i++)
        {
          // Each property is removed first and rewritten only when its value is non-empty. The
          // filter type's enum name is never empty, so it is always written, while empty filter
          // strings leave no property.
          SaveFilters(properties, string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
          SaveFilters(properties, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
          SaveFilters(properties, string.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
        }
      }

      private void SaveFilters(IDTSCustomPropertyCollection100 properties, string field, string value)
      {
        // Removes the old property with this name before any new value is written, so an empty
        // value leaves no property at all.
        ClearCustomPropertiesByIndex(properties, field);

        if (!string.IsNullOrEmpty(value))
        {
          SetCustomProperty(properties, field, value);
        }
      }

      public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        XmlElement xmlRoot = (XmlElement)xmlDoc_.GetElementsByTagName("Filtering")[0];

        //get data from the output collection
        LoadOutputFieldsFromXml(xmlRoot, OutputFields, Enum.GetNames(typeof(eOutputFields)));

        for (int i = 0; i < FilterTypes.Length; i++)
        {
          FilterTypes[i] = (eFilterTypes)GetEnumerationFromXml(xmlRoot, string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
        }

        for (int i = 0; i < PreBuiltFilters.Length; i++)
        {
          PreBuiltFilters[i]     = GetStringFromXml(xmlRoot, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
        }

        for (int i = 0; i < CustomFilters.Length; i++)
        {
          CustomFilters[i]       = GetStringFromXml(xmlRoot, string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
        }

        return base.LoadFromXml(xmlDoc_, xmlSection_);
      }

      public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        XmlElement xmlRoot = xmlDoc_.CreateElement("Filtering");

        //save output collection
        SaveOutputFieldsToXml(xmlDoc_, xmlRoot, OutputFields, Enum.GetNames(typeof(eOutputFields)));

        // Filter types are always written, because an enum name is never empty. Prebuilt and
        // custom strings are written only when non-empty, and on load an absent element keeps the
        // current value.
        for (int i = 0; i < 4; i++)
        {
          // save custom pins
          if (!string.IsNullOrEmpty(FilterTypes[i].ToString()))
          {
            SetStringInXml(xmlDoc_, xmlRoot, string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
          }

          if (!string.IsNullOrEmpty(PreBuiltFilters[i].ToString()))
          {
            SetStringInXml(xmlDoc_, xmlRoot, string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
          }
          if (!string.IsNullOrEmpty(CustomFilters[i].ToString()))
          {
            SetStringInXml(xmlDoc_, xmlRoot, string.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
          }

        }

        xmlSection_.AppendChild(xmlRoot);

        return base.SaveToXml(xmlDoc_, xmlSection_);
      }

      public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
      {
        //get data from the output collection
        LoadOutputFieldsFromDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

        // Each slot falls back to its current value when the DSN holds no entry for it.
        for (int i = 0; i < FilterTypes.Length; i++)
        {
          FilterTypes[i] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering", string.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)FilterTypes[i]);
        }

        for (int i = 0; i < PreBuiltFilters.Length; i++)
        {
          PreBuiltFilters[i]     = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i]);
        }

        for (int i = 0; i < CustomFilters.Length; i++)
        {
          CustomFilters[i]       = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format("CustomFilter{0}", i + 1), CustomFilters[i]);
        }

        return base.LoadFromDSN(connection_, table_, setup_);
      }

      public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
      {
        //save output collection
        SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

        // Mirrors SaveToXml: the types are always written, and empty filter strings are left out.
        for (int i = 0; i < 4; i++)
        {
          //save custom pins
          if (!string.IsNullOrEmpty(FilterTypes[i].ToString()))
          {
            SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("FilterType{0}", i + 1), FilterTypes[i].ToString());
          }

          if (!string.IsNullOrEmpty(PreBuiltFilters[i].ToString()))
          {
            SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("PreBuiltFilter{0}", i + 1), PreBuiltFilters[i].ToString());
          }
          if (!string.IsNullOrEmpty(CustomFilters[i].ToString()))
          {
            SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format("CustomFilter{0}", i + 1), CustomFilters[i].ToString());
          }

        }

        return base.SaveToDSN(connection_, table_, setup_);
      }

      //initialize object for pre-run
      public bool PreExecute(SmartMoverSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
      {
        //map the output fields from meta data
        MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
        // The evaluators are built from CustomFilters for both filter kinds, using the result
        // codes of the run settings. NoFilter slots get a null evaluator.
        Settings = settings_;

        for (int i = 0; i < Evaluators.Length; i++)
        {
          Evaluators[i] = null;
          if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
          {
            Evaluators[i] = new MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
          }
        }

        return true;
      }

      //returns an index based on evaluation
      public int FilterOutput(string resultCode_)
      {
        // First sets each known code's flag to whether the result string contains it, then returns
        // the first slot whose evaluator is null or evaluates to true. An evaluator that throws
        // counts as no match, and 0 is returned when nothing matches. Example: types Custom,
        // Custom, NoFilter, NoFilter with neither filter matching gives slot 2.
        for (int i = 0; i < Settings.ResultCodes.Length; i++)
        {
          Settings.ResultCodes[i].Value = resultCode_.Contains(Settings.ResultCodes[i].Code);
        }

        for (int i = 0; i < Evaluators.Length; i++)
        {
          try
          {
            if(Evaluators[i] == null || Evaluators[i].Evaluate(Settings.ResultCodes))
            {
              return i;
            }
          }
          catch
          {
          }
        }

        return 0;
      }

      //sets the appropriate output fields in the buffer
      public bool ProcessOutput(
               IDTSComponentMetaData100 componentMetaData_
             , PipelineBuffer           inBuffer_
             , int                      outPin_
             , PipelineBuffer           outBuffer_
             , string                   resultCode_
             )
      {
        // Writes the raw result string into the ResultCode column mapped for this output.
        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.ResultCode], OutputFields[(int)eOutputFields.ResultCode], resultCode_);

        return true;
      }

      public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
      {
        return true;
      }

      public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, SmartMoverSettings settings_)
      {
        ErrorInfo[] errorInfo = null;

        // recreate the string to check for errors
        MDBinaryEvaluator eval;
        // Each active filter is compiled and evaluated once against the current codes. Any
        // exception becomes an error on the matching custom-filter box, with the exception
        // message.
        for (int i = 0; i < FilterTypes.Length; i++)
        {
          try
          {
            if (FilterTypes[i] == eFilterTypes.PreBuiltFilter || FilterTypes[i] == eFilterTypes.CustomFilter)
            {
              eval = new MDBinaryEvaluator(CustomFilters[i], settings_.ResultCodes);
              eval.Evaluate(settings_.ResultCodes);
            }
          }
          catch (Exception e)
          {
            errorInfo = AppendErrorInfo(
                           errorInfo
                         , new ErrorInfo(eErrorType.Error
                               , GetLocalizedString("vldFilterError")
                               , string.Format("edOFCustom{0}", i + 1)
                               , string.Format(GetLocalizedString("vldFilterError1"), CustomFilters[i], e.Message)
                               , GetLocalizedString("vldFilterError1t")
                               )
                         );
          }
        }

        // After a NoFilter slot, every later slot must also be NoFilter. Each later filtered slot
        // adds one error on the earlier slot. Example: NoFilter, Custom, NoFilter, Custom gives
        // two errors on slot 1 and one on slot 3.
        for (int i = 0; i < FilterTypes.Length; i++)
        {
          if (FilterTypes[i] == eFilterTypes.NoFilter)
          {
            for (int j = i + 1; j < FilterTypes.Length; j++)
            {
              if (FilterTypes[j] != eFilterTypes.NoFilter)
              {
                errorInfo = AppendErrorInfo(
                               errorInfo
                             , new ErrorInfo(eErrorType.Error
                                   , GetLocalizedString("vldFilterError")
                                   , string.Format("cbOFPreBuilt{0}", i + 1)
                                   , string.Format(GetLocalizedString("vldFilterError2"), i + 1)
                                   , GetLocalizedString("vldFilterError2t")
                                   )
                             );
              }
            }
          }
        }

        // With all four slots filtered, a row matching no filter falls back to slot 0 in
        // FilterOutput, so this produces a warning rather than an error.
        bool hasNone = false;
        for (int i = 0; i < FilterTypes.Length; i++)
        {
          hasNone |= FilterTypes[i] == eFilterTypes.NoFilter;
        }

        if (!hasNone)
        {
          errorInfo = AppendErrorInfo(
                         errorInfo
                       , new ErrorInfo(eErrorType.Warning
                             , GetLocalizedString("vldFilterError")
                             , "cbOFPreBuilt1"
                             , GetLocalizedString("vldFilterError3")
                             , GetLocalizedString("vldFilterError3t")
                             )
                       );
        }

        // check that characters are compatible with string types
        DataType cDataType;
        // The ResultCode column must be a string type, because the result is written as a string.
        for (int i = 0; i < OutputFields.Length; i++)
        {
          if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out cDataType))
          {
            if (cDataType != DataType.DT_STR && cDataType != DataType.DT_WSTR && cDataType != DataType.DT_TEXT && cDataType != DataType.DT_NTEXT)
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldFilterError")
                                 , Enum.GetNames(typeof(eOutputFields))[i]
                                 , string.Format(GetLocalizedString("vldFilterError4"), OutputFields[i].FieldName, cDataType.ToString() )
                                 , GetLocalizedString("vldFilterError4t")
                                 )
                           );
            }
          }
        }

        return errorInfo;
      }
    }

    public class PassThrough : MDSSISDataStore
    {
      /// <summary>
      /// Holds one PassThroughColumn for each pass-through field, taken from the buffer's current
      /// row at that field's position.
      /// </summary>
      private class PassThroughRow
      {
        public PassThroughColumn[]  Columns;

        public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
        {
          Columns = new PassThroughColumn[inputFields_.Length];
          for (int i = 0; i < inputFields_.Length; i++)
          {
            Columns[i] = new PassThroughColumn(buffer_, inputFields_[i].Position);
          }
        }
      }

      /// <summary>
      /// Input columns that are passed unchanged to the output rows. Rows are kept for each country
      /// and slot until their results come back.
      /// </summary>
      private SmartMoverData      Parent;
      public InputField[]         PassThroughFields;

      // buffered rows per country and transmission thread
      private ArrayList[,]        Buffers;
      /// <summary>
      /// Buffer column index by output position (four rows) and pass-through field. A negative
      /// value means that output does not carry the field.
      /// </summary>
      private int[,]              OutputMappings;

      public PassThrough(SmartMoverData parent_)
      {
        InitializeLocalizedResources(typeof(TalriRex.Resources.SmartMoverLoc));
        Parent = parent_;
      }

      // formwork utilities
      public void ClearPassThroughFields()
      {
        PassThroughFields = null;
      }

      /// <summary>
      /// Grows the array by exactly one element per call, keeping the earlier fields in order. A
      /// null array starts a new one-element array.
      /// </summary>
      public void AddPassThroughField(string fieldName_)
      {
        int size = (PassThroughFields == null ? 0 : PassThroughFields.Length);
        InputField[] newFields = new InputField[size + 1];

        if (size > 0)
        {
          Array.Copy(PassThroughFields, newFields, size);
        }

        newFields[size] = new InputField(fieldName_);
        PassThroughFields = newFields;
      }

      /// <summary>
      /// Compares without regard to case, and returns false when no fields are set.
      /// </summary>
      public bool IsPassThroughField(string fieldName_)
      {
        if (PassThroughFields == null)
        {
          return false;
        }

        for (int i = 0; i < PassThroughFields.Length; i++)
        {
          if (string.Compare(PassThroughFields[i].FieldName, fieldName_, true) == 0)
          {
            return true;
          }
        }

        return false;
      }

      // meta data persistence
      public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
      {
        LoadPassThroughFieldsFromMetaData(componentMetaData_, propertyFields_, ref PassThroughFields);

        return base.LoadFromMetaData(componentMetaData_, propertyFields_);
      }

      public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
      {
        // The parent's OutputChanged flag is passed so the helper knows whether the output columns
        // are being rebuilt.
        SavePassThroughFieldsToMetaData(designtimeComponent_, componentMetaData_, propertyFields_, PassThroughFields, Parent.OutputChanged, "");

        return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
      }

      // xml persistence
      public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        // Reads the first PassThrough element in the document, so the section given by the caller
        // does not affect which element is used.
        XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("PassThrough")[0];
        LoadPassThroughFieldsFromXml(section, "Field", ref PassThroughFields);

        return base.LoadFromXml(xmlDoc_, xmlSection_);
      }

      public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        XmlElement section = xmlDoc_.CreateElement("PassThrough");

        // With no pass-through fields, an empty PassThrough element is still appended, so a load
        // always finds the section.
        if (PassThroughFields != null)
        {
          SavePassThroughFieldsToXml(xmlDoc_, section, "Field", PassThroughFields);
        }

        xmlSection_.AppendChild(section);

        return base.SaveToXml(xmlDoc_, xmlSection_);
      }

      // dsn persistence
      public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
      {
        LoadPassThroughFieldsFromDSN(connection_, table_, setup_, "PassThrough", "Field", ref PassThroughFields);

        return base.LoadFromDSN(connection_, table_, setup_);
      }

      public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
      {
        // Nothing is written to the DSN when no pass-through fields are set.
        if (PassThroughFields != null)
        {
          SavePassThroughFieldsToDSN(connection_, table_, setup_, "PassThrough", "Field", PassThroughFields);
        }

        return base.SaveToDSN(connection_, table_, setup_);
      }

      // initialize the object for pipeline processing.
      public bool PreExecute(SmartMoverSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, int nThreads_)
      {
        // separate buffers for each country and thread
        Buffers = new ArrayList[2, nThreads_];
        // One row list for each country and transmission thread. PassThroughFields must be
        // non-null here, because its length sizes the mappings.
        for(int i = 0; i < 2; i++)
        {
          for (int j = 0; j < nThreads_; j++)
          {
            Buffers[i, j] = new ArrayList();
          }
        }

        OutputMappings = new int[4, PassThroughFields.Length];

        MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, ref PassThroughFields, ref OutputMappings);

        return true;
      }

      // add the pass-through fields to the buffer object which will recieve
      // the output data.
      public bool ProcessInput(
             IDTSComponentMetaData100 componentMetaData_
           , int                      inputID_
           , PipelineBuffer           buffer_
           , int                      country_
           , int                      thread_
           )
      {
        // The row is appended to its slot's list, so its index there is its place in the batch;
        // ProcessOutput looks it up with the result's record Id.
        Buffers[country_, thread_].Add(new PassThroughRow(buffer_, PassThroughFields));

        return true;
      }

      // transfer pass-through data to the output pipeline buffer.
      public bool ProcessOutput(
             IDTSComponentMetaData100 componentMetaData_
           , PipelineBuffer           inBuffer_
           , int                      outPin_
           , PipelineBuffer           outBuffer_
           , int                      country_
           , int                      row_
           , int                      thread_
           )
      {
        // The row_ argument must be the position of the row in this slot's list, which the caller
        // takes from the returned record. Fields not mapped to this output are skipped.
        for (int i = 0; i < PassThroughFields.Length; i++)
        {
          if (OutputMappings[outPin_, i] >= 0)
          {
            PassThroughField(((PassThroughRow)Buffers[country_, thread_][row_]).Columns[i], outBuffer_, OutputMappings[outPin_, i]);
          }
        }

        return true;
      }
      
      // clear the buffer in which the pass-through columns were added.
      public bool ClearBuffer(int country_, int thread_)
      {
        // Called after a slot's results are written, so that the next batch in this slot starts at
        // index 0.
        Buffers[country_, thread_].Clear();
        
        return true;
      }

      // clean up process after pipeline execution
      public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
      {
        return true;
      }

      public ErrorInfo[] Validate()
      {
        ErrorInfo[]   errorInfo = null;
        string        usage = null;

        // Flags each pass-through column that a SmartMover or Filtering output also writes, using
        // the parent's combined output lookup.
        if (Parent.InputFieldStatus >= 0 && PassThroughFields != null)
        {
          for (int i = 0; i < PassThroughFields.Length; i++)
          {
            if (Parent.IsOutputField(PassThroughFields[i].FieldName, out usage))
            {
              errorInfo = AppendErrorInfo(
                             errorInfo
                           , new ErrorInfo(eErrorType.Error
                                 , GetLocalizedString("vldPassThroughError")
                                 , "dgPTPassThrough"
                                 , string.Format(GetLocalizedString("vldFilterError8"), PassThroughFields[i].FieldName)
                                 , GetLocalizedString("vldFilterError7t")
                                 )
                           );
            }
          }
        }

        return errorInfo;
      }
    }

    /// <summary>
    /// Stores the parent's OutputDataType as a single setting in each persistence format. The value
    /// lives on the parent, where the other parts read it when saving output columns.
    /// </summary>
    public class Options : MDSSISDataStore
    {
      private SmartMoverData Parent;

      public Options(SmartMoverData parent_)
      {
        Parent = parent_;
      }
      
      public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
      {
        IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

        // Options
        Parent.OutputDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);

        // The OutputDataType property is read just before this call, and the current type is kept
        // when the property is absent.
        return base.LoadFromMetaData(componentMetaData_, propertyFields_);
      }

      public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
      {
        IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

        // Options
        SetCustomProperty(properties, "OutputDataType", Parent.OutputDataType.ToString());
        
        return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
      }

      public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        // Reads the first Options element in the document, whatever section the caller passes.
        XmlElement xmlRoot = (XmlElement)xmlDoc_.GetElementsByTagName("Options")[0];

        // Options
        Parent.OutputDataType   = (DataType)GetEnumerationFromXml(xmlRoot, "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);

        return base.LoadFromXml(xmlDoc_, xmlSection_);
      }
      
      public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
      {
        XmlElement xmlRoot = xmlDoc_.CreateElement("Options");

        SetStringInXml(xmlDoc_, xmlRoot, "OutputDataType", Parent.OutputDataType.ToString());

        xmlSection_.AppendChild(xmlRoot);

        return base.SaveToXml(xmlDoc_, xmlSection_);
      }
      
      public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
      {
        // Reads OutputDataType from the Options section and keeps the current value when it is
        // missing.
        Parent.OutputDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputDataType", typeof(DataType), (int)Parent.OutputDataType);

        return base.LoadFromDSN(connection_, table_, setup_);
      }
      
      public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
      {
        SetStringInDSN(connection_, table_, setup_, "Options", "OutputDataType", Parent.OutputDataType.ToString());

        return base.SaveToDSN(connection_, table_, setup_);
      }
    }
  }
}
