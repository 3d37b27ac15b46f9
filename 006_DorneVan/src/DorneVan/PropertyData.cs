/*
 * Implements the data side of an SSIS pipeline transform that sends input rows in batches to a
 * property lookup service and routes each returned record to one of several outputs. PropertyData
 * owns four parts (InputObject, OutputObject, PassThrough and Filtering) and passes each setup
 * call (metadata, XML file, OLE DB table) and each runtime phase to them in turn. At run time
 * PreExecute builds one PropertyService per transmission slot, and ProcessInput fills the current
 * slot and hands each full batch to a worker thread. Each worker runs SubmitTransaction, which
 * writes every result row under a shared lock after Filtering picks its output. FinalizeInput
 * flushes the last partial batch, waits for every worker and closes the output buffers, while
 * Validate gathers design-time errors from the pin names, an optional service check and each part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Data.OleDb;
using System.Linq;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;
using TalriRex.Properties;

namespace DorneVan
{
    /// <summary>
    /// Root object of the component: it holds pin names, field status and the four parts, and
    /// coordinates the worker slots that carry batches to the service. The parts reach back into it
    /// through their parent reference, for example to read InFieldNameList, OutputDataType,
    /// InputFieldStatus or one another.
    /// </summary>
    public class PropertyData : MDSSISDataStore
    {

        /// <summary>
        /// Summary of how complete the mapped input fields are. InputObject.Validate turns most
        /// values into one error or warning, turns foundDup into an error naming the duplicated
        /// input, and adds nothing for InitState or Selected.
        /// </summary>
        public enum eInputFieldStatus
        {
            InitState,
            NoneSelected,
            MissingState,
            MissingCity,
            MissingAddress,
            MissingFullAddress,
            MissingFIPS,
            MissingAPNorAccount,
            Selected,
            foundDup
        }

        /// <summary>
        /// Set by OutputObject.InitOutputFields, which sets Selected once at least one output field
        /// is chosen. OutputObject.Validate reports an error for NoneSelected when no result column
        /// name is set either.
        /// </summary>
        public enum eOutputFieldStatus
        {
            NoneSelected,
            Selected
        }

        /// <summary>
        /// A non-empty Version marks metadata as already imported, and LoadFromMetaData then
        /// returns at once without reading anything.
        /// </summary>
        public string Version;
        public string SQLVersion;
        public string LogVersion;
        /// <summary>
        /// Runtime settings loaded in PreExecute from the package variables. The same instance is
        /// handed to each part and to every PropertyService, and Filtering writes its result-code
        /// flags into it.
        /// </summary>
        PropertySettings settings = new PropertySettings();
        /// <summary>
        /// Property fields gathered from column custom properties in LoadFromMetaData and passed
        /// unchanged to each part's load and save.
        /// </summary>
        MDSSISDataStore.PropertyField[] propertyFields;

        #region Begin Duplicate parcels variabale
        /// <summary>
        /// Metadata index of the output named "Associated Parcels Output", or -1 when there is
        /// none. SubmitTransaction uses it to pick that output's buffer and its mapping row.
        /// </summary>
        int dupParcelsPinNo;
        #endregion End Duplicate parcels variabale

        #region Begin WebService Optimization Variables
        /// <summary>
        /// Lock shared by all worker threads in SubmitTransaction around filtering and every write
        /// to the output buffers.
        /// </summary>
        object sync_ = new object();
        /// <summary>
        /// Number of batch slots, taken from settings.WSTransmissionThreads. It sizes services and
        /// caps how many handles waitHandles may hold.
        /// </summary>
        int transmissionThreads;
        /// <summary>
        /// One manual-reset event per dispatched slot. Handle k always belongs to slot k, so
        /// WaitAny's result can be used directly as the slot to reuse.
        /// </summary>
        List<WaitHandle> waitHandles;
        /// <summary>
        /// Slot being filled by ProcessInput, or -1 when the next record must first claim a slot.
        /// </summary>
        int currentThread;
        /// <summary>
        /// One service object per slot. Each collects records through PutRecord and submits them as
        /// one set.
        /// </summary>
        PropertyService[] services;
        /// <summary>
        /// Created on first use by Validate, only for the customer ID check.
        /// </summary>
        PropertyService webService;
        #endregion End WebService Optimization Variables

        #region Begin output buffer declarations
        /// <summary>
        /// For each pin position k, which matches outputPinNames[k], holds the metadata index of
        /// its output, or -1 when none is bound. PrimeOutput fills it.
        /// </summary>
        int[] outputPins = new int[5];
        /// <summary>
        /// Buffers indexed by metadata output index, as handed in by PrimeOutput. Entries that were
        /// never bound stay null and are skipped.
        /// </summary>
        PipelineBuffer[] outputBuffers = new PipelineBuffer[5];
        #endregion End output buffer declarations

        #region Begin input/output pin names
        public string[] inputPinNames = new string[1];
        public string[] outputPinNames = new string[5];
        #endregion End input/output pin names

        #region Begin Input/Ouput field group declarations
        /// <summary>
        /// Names of the input fields the component accepts, built from PostPropertyRecords by
        /// InitInputFieldNameList. InputObject reads only these keys from XML and DSN.
        /// </summary>
        public List<string> InFieldNameList = new List<string>();
        #endregion End  Input/Ouput field group declarations

        #region Begin Field status declarations
        public eInputFieldStatus InputFieldStatus = eInputFieldStatus.InitState;
        public eOutputFieldStatus OutputFieldStatus = eOutputFieldStatus.NoneSelected;
        #endregion End Field status declarations

        #region Begin Requested Columns declarations
        /// <summary>
        /// Comma-separated group list stored as the ProcessColumns property, built in
        /// OutputObject.SaveToMetaData and read back in OutputObject.LoadFromMetaData.
        /// </summary>
        public string RequestColumns = string.Empty;
        #endregion End Requested Columns declarations

        /// <summary>
        /// Data type for every output column except latitude and longitude, which use
        /// OutputLatLongDataType.
        /// </summary>
        public DataType OutputDataType = DataType.DT_WSTR;
        public DataType OutputLatLongDataType = DataType.DT_WSTR;

        public InputObject input;
        public OutputObject output;
        public PassThrough passThru;
        public Filtering filter;

        public bool OutputChanged = false;

        /// <summary>
        /// Sets default pin names ("Property Input 1", then "Property Output 1" through "Property
        /// Output 5"), creates the four parts with a back-reference to this object and builds the
        /// accepted input field list. LoadFromMetaData later replaces the pin names with stored
        /// ones.
        /// </summary>
        public PropertyData()
        {

            for (int i = 0; i < inputPinNames.Length; i++)
            {
                inputPinNames[i] = String.Format("Property Input {0}", i + 1);
            }
            for (int i = 0; i < outputPinNames.Length; i++)
            {
                outputPinNames[i] = String.Format("Property Output {0}", i + 1);
            }

            input = new InputObject(this);
            passThru = new PassThrough(this);
            filter = new Filtering(this);
            output = new OutputObject(this);

            OutputChanged = false;
            RequestColumns = String.Empty;
            InitInputFieldNameList();
        }

        /// <summary>
        /// Rebuilds InFieldNameList by reflection over the public properties of
        /// PostPropertyRecords, skipping RecordID and prefixing the rest with "In", so a property
        /// named Zip becomes InZip. Adding a property to that record type therefore adds an
        /// accepted input field with no other change here.
        /// </summary>
        private void InitInputFieldNameList()
        {
            if (InFieldNameList.Count > 0)
            {
                InFieldNameList.Clear();
            }

            PostPropertyRecords record = new PostPropertyRecords();
            Type t = record.GetType();
            PropertyInfo[] pInfo = t.GetProperties();
            foreach (PropertyInfo info in pInfo)
            {
                if (!(info.Name.Equals("RecordID")))
                {
                    InFieldNameList.Add(String.Concat("In", info.Name));
                }
            }
        }


        #region Component Setup Functions
        /// <summary>
        /// Restores the whole component state from SSIS metadata. Pin names, the associated-parcels
        /// output index and the property field list are read first. Each part then loads in the
        /// order input, output, pass-through, filter, and the || chain stops at the first part that
        /// returns false, leaving the later parts unloaded.
        /// </summary>
        public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
        {
            if (!String.IsNullOrEmpty(Version)) //if Version is already valid we have already imported and do nothing.
            {
                return true;
            }

            LogVersion = MDSSISDataStore.GetVersion();               //copy over the log version
            SQLVersion = MDSSISDataStore.GetSQLVersion();            //copy over the component version
            Version = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "PropertyVersion", "");
            GetBoolPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "AssocParcels", false);

            for (int p = 0; p < inputPinNames.Length; p++)      //Load the pin names
            {
                string tmpStr = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", p), "");
                // A stored pin name wins. Without one, the existing input's name is used if that
                // input exists, otherwise the default set by the constructor stays.
                if (tmpStr == "" && (componentMetaData_.InputCollection.Count > p))
                {
                    inputPinNames[p] = componentMetaData_.InputCollection[p].Name;
                }
                else if (tmpStr != "")
                {
                    inputPinNames[p] = tmpStr;
                }
            }
            for (int p = 0; p < outputPins.Length; p++)
            {
                string tmpStr = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", p), "");
                if (tmpStr == "" && (componentMetaData_.OutputCollection.Count > p))
                {
                    outputPinNames[p] = componentMetaData_.OutputCollection[p].Name;
                }
                else if (tmpStr != "")
                {
                    outputPinNames[p] = tmpStr;
                }
            }

            #region Begin Duplicate parcels output no
            // If several outputs carry that name, the index of the last one is kept.
            dupParcelsPinNo = -1;
            for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++)
            {
                if (componentMetaData_.OutputCollection[i].Name.Equals("Associated Parcels Output"))
                {
                    dupParcelsPinNo = i;
                }
            }
            #endregion End Duplicate parcels output no

            // The fields are gathered using the custom property names InputType, OutputType and
            // PassThrough, and the resulting array is shared by all four parts.
            List<MDSSISDataStore.PropertyField> tmpList = new List<MDSSISDataStore.PropertyField>();
            tmpList = new List<MDSSISDataStore.PropertyField>(MDSSISDataStore.GatherMetaDataPropertyInFields(componentMetaData_, "InputType", "OutputType", "PassThrough"));
            propertyFields = tmpList.ToArray();

            if (!input.LoadFromMetaData(componentMetaData_, propertyFields) ||
                !output.LoadFromMetaData(componentMetaData_, propertyFields) ||
                !passThru.LoadFromMetaData(componentMetaData_, propertyFields) ||
                !filter.LoadFromMetaData(componentMetaData_, propertyFields))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the whole component back into SSIS metadata. Pin names are saved as
        /// InputPinName{i} and OutputPinName{i} properties, and each non-empty name is also applied
        /// to an existing input or output. Every output's columns are then removed and rebuilt, so
        /// the parts must add all their columns again. The filter's result column is created before
        /// the selected output columns, and output.SaveToMetaData adds the associated-parcels
        /// output if it is missing.
        /// </summary>
        public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
        {
            IDTSDesigntimeComponent100 designtimeComponent = componentMetaData_.Instantiate();
            MDSSISDataStore.ClearColumnCustomProperties(componentMetaData_);

            MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, "PropertyVersion", MDSSISDataStore.GetVersion());
            for (int i = 0; i < inputPinNames.Length; i++)      //Save the PinNames into the metaData
            {
                MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), inputPinNames[i]);

                if (inputPinNames[i] != "" && i < componentMetaData_.InputCollection.Count)
                {
                    componentMetaData_.InputCollection[i].Name = inputPinNames[i];
                }
            }

            for (int i = 0; i < outputPinNames.Length; i++)      //Save the PinNames into the metaData
            {
                MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), outputPinNames[i]);

                if (outputPinNames[i] != "" && i < componentMetaData_.OutputCollection.Count)
                {
                    componentMetaData_.OutputCollection[i].Name = outputPinNames[i];
                }
            }

            MDSSISDataStore.ClearColumnCustomProperties(componentMetaData_);

            // From here until the filter and output saves below, the outputs have no columns, so a
            // failure in the input, pass-through or filter-property chain leaves them empty.
            foreach (IDTSOutput100 outputColl in componentMetaData_.OutputCollection)
            {
                outputColl.OutputColumnCollection.RemoveAll();
            }

            if (!input.SaveToMetaData(componentMetaData_, designtimeComponent, propertyFields) ||
                !passThru.SaveToMetaData(componentMetaData_, designtimeComponent, propertyFields) ||
                !filter.SaveFiltersToMetaData(componentMetaData_))
            {
                return false;
            }

            // These two saves run only after the chain above succeeds, and SaveToMetaData returns
            // true without checking their results.
            filter.SaveToMetaData(componentMetaData_, designtimeComponent, propertyFields);
            output.SaveToMetaData(componentMetaData_, designtimeComponent, propertyFields);

            return true;
        }

        /// <summary>
        /// Loads settings from an XML file whose first Property element is the section, while each
        /// part finds its own element by tag name anywhere in the document. Any exception, such as
        /// a missing file or section, returns false, and parts loaded before the failure keep their
        /// new values.
        /// </summary>
        public bool LoadFromXml(String xmlFile_)
        {
            XmlDocument XmlDoc_ = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities named in the
            // file.
            XmlDoc_.XmlResolver = null;

            try
            {
                XmlDoc_.Load(xmlFile_);
                XmlElement Section_ = (XmlElement)XmlDoc_.GetElementsByTagName("Property")[0];

                input.LoadFromXml(XmlDoc_, Section_);
                output.LoadFromXml(XmlDoc_, Section_);
                passThru.LoadFromXml(XmlDoc_, Section_);
                filter.LoadFromXml(XmlDoc_, Section_);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes a Property element holding Version and one child element per part, then saves it
        /// as the document root. Any exception returns false.
        /// </summary>
        public bool SaveToXml(String xmlFile_)
        {
            XmlDocument XmlDoc_ = new XmlDocument();

            try
            {
                XmlElement Section_ = XmlDoc_.CreateElement("Property");
                SetStringInXml(XmlDoc_, Section_, "Version", MDSSISDataStore.GetVersion());

                input.SaveToXml(XmlDoc_, Section_);
                output.SaveToXml(XmlDoc_, Section_);
                passThru.SaveToXml(XmlDoc_, Section_);
                filter.SaveToXml(XmlDoc_, Section_);

                XmlDoc_.AppendChild(Section_);
                XmlDoc_.Save(xmlFile_);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads settings from an OLE DB table through a connection opened by OpenDSNSource. The
        /// connection is closed whether the part chain succeeds or fails, and an exception returns
        /// false.
        /// </summary>
        public bool LoadFromDSN(String connectionString_, String table_, String setup_)
        {
            OleDbConnection conn_;
            if (!OpenDSNSource(connectionString_, table_, setup_, out conn_))
            {
                return false;
            }

            try
            {
                if (!input.LoadFromDSN(conn_, table_, setup_) ||
                    !output.LoadFromDSN(conn_, table_, setup_) ||
                    !passThru.LoadFromDSN(conn_, table_, setup_) ||
                    !filter.LoadFromDSN(conn_, table_, setup_))
                {
                    conn_.Close();
                    return false;
                }
                conn_.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirror of LoadFromDSN. CreateDSNSource prepares the table and connection before the
        /// parts write their values.
        /// </summary>
        public bool SaveToDSN(String connectionString_, String table_, String setup_)
        {
            OleDbConnection conn_;
            if (!CreateDSNSource(connectionString_, table_, setup_, out conn_))
            {
                return false;
            }

            try
            {
                if (!input.SaveToDSN(conn_, table_, setup_) ||
                    !output.SaveToDSN(conn_, table_, setup_) ||
                    !passThru.SaveToDSN(conn_, table_, setup_) ||
                    !filter.SaveToDSN(conn_, table_, setup_))
                {
                    conn_.Close();
                    return false;
                }
                conn_.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion Component Setup Functions

        #region Input/Output Field Management Functions
        /// <summary>
        /// True when field_ is the name of a column mapped in InputFields, matched against the
        /// dictionary values, not the keys.
        /// </summary>
        public bool IsInputField(String field_)
        {
            if (input.IsInputField(field_))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A name counts as an output here if the filter's result column or a pass-through field
        /// uses it. OutputObject's selected fields are not part of this test.
        /// </summary>
        public bool IsOutputField(String field_)
        {
            if (filter.IsOutputField(field_) ||
                passThru.IsOutputField(field_))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only latitude and longitude output fields change type.
        /// </summary>
        public void ChangeNumericFieldType(DataType dataType_)
        {
            output.ChangeNumericFieldType(dataType_);
        }
        #endregion Input/Output Field Management Functions

        #region Component Runtime Functions

        /// <summary>
        /// Prepares the run: it sets the HTTP connection limit, loads settings, creates one
        /// PropertyService per transmission slot and resets the slot state that ProcessInput relies
        /// on, so it must run before PrimeOutput and ProcessInput. Credit info is shown before the
        /// parts prepare. The pass-through part receives the slot count so it can keep one row list
        /// per slot.
        /// </summary>
        public bool PreExecute(PipelineComponent pipelineComponent_,
            IDTSComponentMetaData100 componentMetadata_, IDTSBufferManager100 bufferManager_)
        {
            // ServicePointManager.DefaultConnectionLimit is a process-wide setting, not limited to
            // this component's service calls.
            System.Net.ServicePointManager.DefaultConnectionLimit = 25;
            settings.Load(pipelineComponent_.VariableDispenser);
            transmissionThreads = settings.WSTransmissionThreads;

            services = new PropertyService[transmissionThreads];
            for (int i = 0; i < transmissionThreads; i++)
                services[i] = new PropertyService(this, settings);
            waitHandles = new List<WaitHandle>();
            // -1 means no slot is claimed, so the first ProcessInput call takes slot 0.
            currentThread = -1;

            DisplayCreditInfo(componentMetadata_); //if the client is using credits we give them a credit count for how many credits they have left

            if (!input.PreExecute(settings, componentMetadata_, bufferManager_) ||
                !output.PreExecute(settings, componentMetadata_, bufferManager_) ||
                !passThru.PreExecute(settings, componentMetadata_, bufferManager_, transmissionThreads) ||
                !filter.PreExecute(settings, componentMetadata_, bufferManager_))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps each buffer the pipeline hands in to the component's outputs. outputBuffers is
        /// filled by the index of the output in the metadata collection. outputPins[k] stores that
        /// same metadata index for the pin whose name matches outputPinNames[k].
        /// </summary>
        public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_,
            int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            #region Begin Initialize outputPins
            // -1 marks a pin with no bound output, and SubmitTransaction drops rows routed to such
            // a pin.
            for (int i = 0; i < outputPins.Length; i++)
                outputPins[i] = -1;
            #endregion End Initialize outputPins

            // Example: metadata outputs A (ID 10) and B (ID 11) with outputIDs_ {11, 10} put
            // buffers_[0] into outputBuffers[1] and buffers_[1] into outputBuffers[0]. If
            // outputPinNames[0] is "A", outputPins[0] becomes 0. At most five buffers are taken.
            for (int i = 0; (i < outputs_) && (i < outputBuffers.Length); i++)
            {
                for (int j = 0; j < componentMetaData_.OutputCollection.Count; j++)
                {
                    if (componentMetaData_.OutputCollection[j].ID == outputIDs_[i])
                    {
                        outputBuffers[j] = buffers_[i];

                        for (int k = 0; k < outputPinNames.Length; k++)
                        {
                            if (componentMetaData_.OutputCollection[j].Name == outputPinNames[k])
                            {
                                outputPins[k] = j;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns one input row into a service record and queues it in the current slot. If no slot
        /// is claimed, a free one is taken while fewer than transmissionThreads have been
        /// dispatched; otherwise the call blocks until any worker finishes and reuses that slot
        /// after checking its result. When PutRecord returns true, the slot's batch goes to a new
        /// thread running SubmitTransaction and the slot is released. Example with three slots:
        /// batches go to slots 0, 1 and 2, and the fourth waits for whichever finishes first.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_,
            int inputID_, PipelineBuffer inBuffer_)
        {
            PropertyService.InputRecord inputRec = new PropertyService.InputRecord();
            inputRec.InputFields = new List<RecField>();

            #region Begin Process Input
            input.ProcessInput(componentMetaData_, inputID_, inBuffer_, ref inputRec.InputFields);
            // When the row maps AssocParcelsRecordID, its value is also copied into the record's
            // AssocParcelID.
            RecField assocParclRecID = inputRec.InputFields.Find(
                delegate(RecField rec)
                {
                    return rec.Field == "AssocParcelsRecordID";
                });
            if (assocParclRecID != null)
            {
                inputRec.AssocParcelID = assocParclRecID.Value;

            }
            #endregion End Process Input

            if (currentThread == -1 && waitHandles.Count < transmissionThreads)
            {
                // Handles are added in slot order, so waitHandles.Count is the next unused slot
                // index.
                currentThread = waitHandles.Count;
            }
            else if (currentThread == -1)
            {
                // WaitAny returns the index of a signaled handle, which equals the slot index
                // because handle k always belongs to slot k.
                currentThread = WaitHandle.WaitAny(waitHandles.ToArray());
                // If the previous submission on this slot failed, the run stops before new records
                // are queued in it.
                if (!services[currentThread].GetSubmissionResult())
                {
                    throw new Exception(output.GetLocalizedString("prcError1"));
                }
            }

            #region Begin Process PassThrough
            // The pass-through row goes into the same slot and in the same call order as the
            // record, so its position in the slot's list matches the record's position in the
            // batch.
            passThru.ProcessInput(componentMetaData_, inputID_, inBuffer_, currentThread);
            #endregion End Process PassThrough

            if (services[currentThread].PutRecord(inputRec))
            {
                // A manual-reset event stays signaled after the worker ends, so later WaitAny or
                // WaitAll calls see the slot as finished until the handle is replaced.
                EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.ManualReset);
                // The slot number is copied into a local because currentThread is reset to -1
                // right after the thread starts, while the lambda runs later.
                int curThread = currentThread;
                Thread tThread = new Thread(() =>
                {
                    SubmitTransaction(componentMetaData_, inBuffer_, curThread);
                    handle.Set();
                });

                // The first dispatch of a slot appends its handle, and later dispatches replace it
                // in place so that index k stays with slot k.
                if (waitHandles.Count < transmissionThreads)
                {
                    waitHandles.Add(handle);
                }
                else
                {
                    waitHandles[currentThread] = handle;
                }
                tThread.Start();
                currentThread = -1;
            }

            return true;
        }

        /// <summary>
        /// Runs on a worker thread, or on the pipeline thread when FinalizeInput calls it. It
        /// submits the slot's batch, then for each returned record picks an output pin with the
        /// filter and writes one row holding pass-through, output, associated-parcel and
        /// result-code values. An empty slot returns true without submitting. The slot's
        /// pass-through rows are cleared afterwards whether or not the submission succeeded, and
        /// callers check the outcome through GetSubmissionResult.
        /// </summary>
        private bool SubmitTransaction(IDTSComponentMetaData100 componentMetaData_,
                PipelineBuffer inBuffer_, int currentThread_)
        {
            if (services[currentThread_].RecordCount == 0)
                return true;

            bool result = services[currentThread_].SubmitRecordSet(componentMetaData_);

            if (result)
            {
                PropertyService.OutputRecord outputRec = new PropertyService.OutputRecord();
                // GetOutputRecords fills outputRec with one record per call until it returns
                // false.
                while (services[currentThread_].GetOutputRecords(ref outputRec))
                {
                    // The filter flags live in the shared settings, so one worker at a time.
                    int outputPin;
                    lock (sync_) outputPin = filter.FilterOutput(outputRec.ResultCode);

                    // The filter returns a pin position from 0 to 3, and outputPins turns it into
                    // a metadata index. Rows whose pin has no bound output, or whose buffer is
                    // null, are dropped.
                    if ((outputPins[outputPin] >= 0) && (outputBuffers[outputPins[outputPin]] != null))
                    {
                        lock (sync_)
                        {
                            // AddRow makes the new row current, so the writes below all land in
                            // it. Holding the lock keeps other workers from adding rows in
                            // between.
                            outputBuffers[outputPins[outputPin]].AddRow();

                            #region Begin Process Passthru
                            // outputRec.Id is used as the index of the matching pass-through row
                            // in this slot's list.
                            passThru.ProcessOutput(componentMetaData_,
                                                   inBuffer_, outputPins[outputPin],
                                                   outputBuffers[outputPins[outputPin]],
                                                   outputRec.Id, currentThread_);
                            #endregion End Process Passthru

                            #region Begin Process Output
                            output.ProcessOutput(componentMetaData_,
                                                 inBuffer_, outputPins[outputPin],
                                                 outputBuffers[outputPins[outputPin]], outputRec);
                            #endregion End Process Output

                            #region Begin Process Associated Parcels Output
                            // Skipped when the component has no associated-parcels output
                            // (dupParcelsPinNo is -1).
                            if (dupParcelsPinNo >= 0)
                                output.ProcessAssocParcelsOutput(dupParcelsPinNo,
                                                     outputBuffers[dupParcelsPinNo], outputRec);
                            #endregion End Process Associated Parcels Output

                            // Writes the result code into this row's result column.
                            filter.ProcessOutput(componentMetaData_, inBuffer_,
                                                 outputPins[outputPin],
                                                 outputBuffers[outputPins[outputPin]],
                                                 outputRec.ResultCode);
                        }
                    }
                }
            }
            passThru.ClearBuffer(currentThread_);
            return result;
        }

        /// <summary>
        /// Ends the input. A partly filled slot is submitted on the calling thread, every
        /// dispatched worker is awaited, and each slot's result is checked before every bound
        /// output buffer is marked end-of-rowset. Any failed slot throws with the localized
        /// prcError1 message before the rowsets are closed.
        /// </summary>
        public bool FinalizeInput(IDTSComponentMetaData100 componentMetaData_,
                                  PipelineBuffer inBuffer_)
        {
            if (currentThread != -1)
            {
                #region Finish sales standard
                SubmitTransaction(componentMetaData_, inBuffer_, currentThread);
                if (!services[currentThread].GetSubmissionResult())
                {
                    throw new Exception(output.GetLocalizedString("prcError1"));
                }
                #endregion Finish sales standard
            }

            if (waitHandles.Count > 0)
            {
                WaitHandle.WaitAll(waitHandles.ToArray());
            }

            // Slots 0 to waitHandles.Count-1 are exactly the ones that were dispatched, so only
            // those are checked.
            for (int i = 0; i < waitHandles.Count; i++)
            {
                if (!services[i].GetSubmissionResult())
                {
                    throw new Exception(output.GetLocalizedString("prcError1"));
                }
            }

            for (int i = 0; i < outputBuffers.Length; i++)
            {
                if (outputBuffers[i] != null)
                {
                    outputBuffers[i].SetEndOfRowset();
                }
            }
            return true;
        }

        /// <summary>
        /// Lets each part finish in order, stopping at the first false, then shows credit
        /// information again so the remaining count reflects this run.
        /// </summary>
        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            if (!input.PostExecute(componentMetaData_) ||
                !output.PostExecute(componentMetaData_) ||
                !passThru.PostExecute(componentMetaData_) ||
                !filter.PostExecute(componentMetaData_))
            {
                return false;
            }

            DisplayCreditInfo(componentMetaData_);
            return true;
        }
        #endregion Component Runtime Functions
        /// <summary>
        /// Shows remaining credits only when the settings say credits are in use. It is called at
        /// the start and at the end of a run.
        /// </summary>
        private void DisplayCreditInfo(IDTSComponentMetaData100 componentMetaData_)
        {
            if (settings.OptsUseCredits)
            {
                CheckCreditInfo tmpObj = new CheckCreditInfo();
                tmpObj.ShowCreditAvailableInProcess(componentMetaData_, settings.License);
            }
        }
        /// <summary>
        /// Collects design-time errors and warnings into one array, or returns null when there are
        /// none. Output pin names must be non-empty and unique ignoring case, and the service check
        /// runs only when doWebSrvCheck is true. The input, output, pass-through and filter parts
        /// then add their own results.
        /// </summary>
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, PropertySettings settings_, Boolean doWebSrvCheck)
        {
            ErrorInfo[] errors_ = null;
            #region Begin ValidateOutputGroup
            for (int i = 0; i < outputPinNames.Length; i++)
            {
                if (outputPinNames[i] == "")
                {
                    errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, filter.GetLocalizedString("vldFilterError"), "edOFName" + (i + 1), String.Format(filter.GetLocalizedString("vldFilterError5"), i + 1), filter.GetLocalizedString("vldFilterError5t")));
                }
            }

            for (int i = 0; i < outputPinNames.Length; i++)
            {
                for (int j = i + 1; j < outputPinNames.Length; j++)
                {
                    // Each pair is compared once and the error points at the later field. Example:
                    // "Main" at index 0 and "main" at index 2 report edOFName3 with positions 1
                    // and 3.
                    if (String.Compare(outputPinNames[i], outputPinNames[j], true) == 0)
                    {
                        errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error,                                                                                                                                                      
                                                                        filter.GetLocalizedString("vldFilterError"), 
                                                                                                                    "edOFName"+(j + 1),
                                                                                                                    String.Format(filter.GetLocalizedString("vldFilterError6"), outputPinNames[i], i + 1, j + 1),
                                                                                                                    filter.GetLocalizedString("vldFilterError6t")));
                                                                                            
                    }
                }
            }
            #endregion End ValidateOutputGroup

            #region Begin ValidateNorviraConnection
            if (doWebSrvCheck)
            {
                // Created once and kept for later Validate calls.
                if (webService == null)
                    webService = new PropertyService(this, settings_);
                String sErr; 
                int lCreditCheck = (int)webService.CheckService(out sErr, settings_);
                // Any non-zero result from CheckService is reported together with the message it
                // returned in sErr.
                if (lCreditCheck != 0)
                {
                    errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edCustomerId", "Property Customer ID check failed: " + sErr, "Invalid Customer Id"));
                }
            }
            #endregion End ValidateNorviraConnection

            #region Begin ValidateServerOptions
            ErrorInfo[] tempInput = input.Validate(metaData_, settings_);
            if (tempInput != null)
                errors_ = AppendErrorInfo(errors_, tempInput);

            ErrorInfo[] tempOutput = output.Validate(metaData_, settings_);
            if (tempOutput != null)
                errors_ = AppendErrorInfo(errors_, tempOutput);

            ErrorInfo[] tempPassThrough = passThru.Validate();
            if (tempPassThrough != null)
                errors_ = AppendErrorInfo(errors_, tempPassThrough);

            ErrorInfo[] tempFiltering = filter.Validate(metaData_, settings_);
            if (tempFiltering != null)
                errors_ = AppendErrorInfo(errors_, tempFiltering);
            #endregion End ValidateFilterSettings

            return errors_;
        }

        /// <summary>
        /// Chooses the output pin for each service result and writes the result code column. Four
        /// filter slots each hold a type, a pre-built text and a custom text. At run time each
        /// active slot becomes an MDBinaryEvaluator over the result-code flags, and the first slot
        /// that matches or has no filter wins.
        /// </summary>
        public class Filtering : MDSSISDataStore
        {
            private PropertyData parent;

            public enum eFilterTypes
            {
                NoFilter,
                PreBuiltFilter,
                CustomFilter
            }

            /// <summary>
            /// Slot i matches output pin position i and is stored as FilterType{i+1},
            /// PreBuiltFilter{i+1} and CustomFilter{i+1}.
            /// </summary>
            public eFilterTypes[] filterTypes = new eFilterTypes[4] { eFilterTypes.NoFilter, eFilterTypes.NoFilter, eFilterTypes.NoFilter, eFilterTypes.NoFilter };
            public String[] preBuiltFilters = new String[4] { "", "", "", "" };
            public String[] customFilters = new String[4] { "", "", "", "" };

            public enum eOutputFields
            {
                ResultCode
            }

            public String ResultOutColumnName = "";
            public OutputField[] outputFields;
            /// <summary>
            /// Rows are output pins (five) and columns are eOutputFields. Each cell is a buffer
            /// column index filled by MapOutputFieldsFromMetaData.
            /// </summary>
            int[,] outputMappings = new int[5, Enum.GetValues(typeof(eOutputFields)).Length];

            PropertySettings settings = new PropertySettings();
            /// <summary>
            /// One evaluator per filter slot. NoFilter slots hold null, which FilterOutput treats
            /// as always matching.
            /// </summary>
            MDBinaryEvaluator[] evaluators = new MDBinaryEvaluator[4];

            public Filtering(PropertyData parent_)
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.PropertyLoc));

                parent = parent_;


                Array outEnumArr = System.Enum.GetValues(typeof(eOutputFields));
                outputFields = new OutputField[outEnumArr.Length];
                // Default result field is a 100-character DT_WSTR field, which LoadFromMetaData
                // replaces with the saved column.
                outputFields[0] = new OutputField(DataType.DT_WSTR, 100);
            }

            #region Input/Output Field Management Functions
            public bool IsOutputField(string field_)
            {
                string tempName;
                return IsOutputField(field_, outputFields, typeof(eOutputFields), out tempName);
            }
            #endregion Input/Output Field Management Functions

            #region Begin Component Set Data Functions
            /// <summary>
            /// Finds the result code column on the first output and reads the four filter slots. A
            /// result column is recognized by a ResultCodeType property whose value equals the
            /// column's own name, which is exactly what SaveToMetaData writes. When the first
            /// output has no columns, the method returns true at once, without reading the filter
            /// slots or calling the base load.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                IDTSOutput100 Output = componentMetaData_.OutputCollection[0];

                if (Output.OutputColumnCollection.Count < 1)
                {
                    return true;
                }
                // Cleared so that the stop test inside the loop can tell whether a matching column
                // has been found.
                outputFields[0].FieldName = "";

                foreach (IDTSOutputColumn100 outColumn in Output.OutputColumnCollection)
                {
                    foreach (IDTSCustomProperty100 property in outColumn.CustomPropertyCollection)
                    {
                        if (property.Name.Equals("ResultCodeType") && property.Value.ToString().Equals(outColumn.Name))
                        {
                            outputFields = new OutputField[1];
                            outputFields[0] = new OutputField(outColumn.Name, outColumn.DataType, outColumn.Length);
                            break;
                        }
                    }
                    if (!String.IsNullOrEmpty(outputFields[0].FieldName))
                        break;
                }

                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                for (int i = 0; i < 4; i++)
                {
                    // Each stored value falls back to the slot's current value, so slots missing
                    // from metadata keep what they had.
                    filterTypes[i] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties, String.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)filterTypes[i]);
                    preBuiltFilters[i] = GetStringPropertyFromMetaData(properties, String.Format("PreBuiltFilter{0}", i+1), preBuiltFilters[i]);
                    customFilters[i] = GetStringPropertyFromMetaData(properties, String.Format("CustomFilter{0}", i + 1), customFilters[i]);
                }

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Adds the result code column to every output except the associated-parcels one,
            /// tagging each column with ResultCodeType set to its own name so LoadFromMetaData can
            /// find it again. Nothing is added when the result field has no name.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (outputFields != null)
                {
                    if (!String.IsNullOrEmpty(outputFields[0].FieldName))
                    {
                        foreach (IDTSOutput100 Output in componentMetaData_.OutputCollection)
                        {
                            if (!Output.Name.Equals("Associated Parcels Output"))
                            {
                                IDTSOutputColumn100 outColumn = Output.OutputColumnCollection.New();
                                outColumn.Name = outputFields[0].FieldName;
                                outColumn.SetDataTypeProperties(outputFields[0].DataType, outputFields[0].Size, outColumn.Precision, outColumn.Scale, 0);
                                SetCustomProperty(outColumn.CustomPropertyCollection, "ResultCodeType", outColumn.Name);
                            }
                        }

                    }
                }
                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Writes the four filter slots as component properties and always returns true.
            /// </summary>
            public bool SaveFiltersToMetaData(IDTSComponentMetaData100 componentMetaData_)
            {
                IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                for (int i = 0; i < 4; i++)
                {
                    SaveFilters(properties, String.Format("FilterType{0}", i + 1), filterTypes[i].ToString());
                    SaveFilters(properties, String.Format("PreBuiltFilter{0}", i + 1), preBuiltFilters[i].ToString());
                    SaveFilters(properties, String.Format("CustomFilter{0}", i + 1), customFilters[i].ToString());
                }
                return true;
            }
            /// <summary>
            /// The old property is removed first, so an empty value leaves no property and a later
            /// load keeps its default.
            /// </summary>
            private void SaveFilters(IDTSCustomPropertyCollection100 properties, String field, String value)
            {
                ClearCustomPropertiesByIndex(properties, field);

                if (!String.IsNullOrEmpty(value))
                {
                    SetCustomProperty(properties, field, value);
                }
            }

            /// <summary>
            /// Reads the Filtering element from anywhere in the document; xmlSection_ is only
            /// passed on to the base load.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement Section_ = (XmlElement)xmlDoc_.GetElementsByTagName("Filtering")[0];

                LoadOutputFieldsFromXml(Section_, outputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; i++)
                {
                    filterTypes[i] = (eFilterTypes)GetEnumerationFromXml(Section_, String.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)filterTypes[i]);
                    preBuiltFilters[i] = GetStringFromXml(Section_, String.Format("PreBuiltFilter{0}", i + 1), preBuiltFilters[i]);
                    customFilters[i] = GetStringFromXml(Section_, String.Format("CustomFilter{0}", i + 1), customFilters[i]);
                }
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement Section_ = xmlDoc_.CreateElement("Filtering");

                SaveOutputFieldsToXml(xmlDoc_, Section_, outputFields, Enum.GetNames(typeof(eOutputFields)));
                for (int i = 0; i < 4; i++)
                {
                    SaveFilteredFieldsToXML_DSN(xmlDoc_, Section_, null,
                                                                   String.Format("FilterType{0}", i + 1),
                                                                   filterTypes[i].ToString());
                    SaveFilteredFieldsToXML_DSN(xmlDoc_, Section_, null,
                                                                   String.Format("PreBuiltFilter{0}", i + 1),
                                                                   preBuiltFilters[i].ToString());
                    SaveFilteredFieldsToXML_DSN(xmlDoc_, Section_, null,
                                                                   String.Format("CustomFilter{0}", i + 1),
                                                                   customFilters[i].ToString());

                }
                xmlSection_.AppendChild(Section_);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
            {
                LoadOutputFieldsFromDSN(connection_, table_, setup_, "Filtering", outputFields, Enum.GetNames(typeof(eOutputFields)));

                for (int i = 0; i < 4; i++)
                {
                    filterTypes[i] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering", String.Format("FilterType{0}", i + 1), typeof(eFilterTypes), (int)filterTypes[i]);
                    preBuiltFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", String.Format("PreBuiltFilter{0}", i + 1), preBuiltFilters[i]);
                    customFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", String.Format("CustomFilter{0}", i + 1), customFilters[i]);
                }

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, String table_, String setup_)
            {
                SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", outputFields, Enum.GetNames(typeof(eOutputFields)));
                for (int i = 0; i < 4; i++)
                {
                    SaveFilteredFieldsToXML_DSN(connection_, table_, setup_,
                                                                   String.Format("FilterType{0}", i + 1),
                                                                   filterTypes[i].ToString());
                    SaveFilteredFieldsToXML_DSN(connection_, table_, setup_,
                                                                   String.Format("PreBuiltFilter{0}", i + 1),
                                                                   preBuiltFilters[i].ToString());
                    SaveFilteredFieldsToXML_DSN(connection_, table_, setup_,
                                                                   String.Format("CustomFilter{0}", i + 1),
                                                                   customFilters[i].ToString());
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }

            /// <summary>
            /// Shared writer for XML and DSN. A null setup_ means connectDoc is an XmlDocument and
            /// tableSection an XmlElement; otherwise they are an OleDbConnection and a table name.
            /// Empty values are not written.
            /// </summary>
            private void SaveFilteredFieldsToXML_DSN(Object connectDoc, Object tableSection, String setup_, String field_, String value_)
            {
                if (!String.IsNullOrEmpty(value_))
                {
                    if (setup_ != null)
                    {
                        SetStringInDSN((OleDbConnection)connectDoc, (String)tableSection, setup_, "Filtering", field_, value_);
                    }
                    else
                    {
                        SetStringInXml((XmlDocument)connectDoc, (XmlElement)tableSection, field_, value_);
                    }
                }
            }
            #endregion End Component Set Data Functions

            #region Begin Component Runtime Functions
            /// <summary>
            /// Maps the result column into each output buffer, stores the run's settings and builds
            /// one evaluator per active slot. FilterOutput later writes its flags into this same
            /// settings object before evaluating.
            /// </summary>
            public bool PreExecute(PropertySettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, outputFields, ref outputMappings);

                settings = settings_;
                for (int i = 0; i < evaluators.Length; i++)
                {
                    evaluators[i] = null;
                    if (filterTypes[i] == eFilterTypes.PreBuiltFilter || filterTypes[i] == eFilterTypes.CustomFilter)
                    {
                        // Both PreBuiltFilter and CustomFilter slots build their evaluator from
                        // customFilters[i].
                        evaluators[i] = new MDBinaryEvaluator(customFilters[i], settings.ResultCodes);
                        evaluators[i].InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
                    }
                }
                return true;
            }

            /// <summary>
            /// Returns the pin position for one result: the first slot whose evaluator is null or
            /// evaluates true. An evaluator that throws counts as no match, and 0 is returned when
            /// no slot matches. Example: slots {Custom, NoFilter, NoFilter, NoFilter} give 0 when
            /// the custom filter accepts the result and 1 when it rejects it.
            /// </summary>
            public int FilterOutput(String resultCode_)
            {
                //reset the flags
                for (int i = 0; i < settings.ResultCodes.Length; i++)
                {
                    // A code is flagged true when its text occurs anywhere in the result code
                    // string, so a result string that lists several codes sets each one. These
                    // flags are the variables the evaluators test. This writes to the shared
                    // settings object, so the worker threads call FilterOutput under their lock.
                    settings.ResultCodes[i].Value = resultCode_.Contains(settings.ResultCodes[i].Code);
                }

                for (int i = 0; i < evaluators.Length; i++)
                {
                    try
                    {
                        if ((evaluators[i] == null) || (evaluators[i].Evaluate(settings.ResultCodes)))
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

            /// <summary>
            /// Writes the result code into the column mapped for outPin_ in the buffer's current
            /// row.
            /// </summary>
            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_,
                                       PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_, string resultCode)
            {


                SetStringInBuffer(outBuffer_, outputMappings[outPin_, 0], outputFields[0], resultCode);

                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 ComponentMetaData)
            {
                return true;
            }
            #endregion End Component Runtime Functions

            /// <summary>
            /// Checks that every active filter builds and evaluates against the current result
            /// codes and that filter slots are filled without gaps. It warns when no slot is left
            /// as NoFilter and checks the result column's name and type.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, PropertySettings settings_)
            {
                ErrorInfo[] errors_ = null;

                if (parent.InputFieldStatus >= 0)
                {
                    #region Begin ValidateSelectedOptions
                    for (int i = 0; i < filterTypes.Length; i++)
                    {
                        try
                        {
                            if (filterTypes[i] == eFilterTypes.PreBuiltFilter || filterTypes[i] == eFilterTypes.CustomFilter)
                            {
                                MDBinaryEvaluator evaluator_ = new MDBinaryEvaluator(customFilters[i], settings_.ResultCodes);
                                evaluator_.InitializeLocalizedResources(typeof(TalriRex.Resources.QuadeVikLoc));
                                evaluator_.Evaluate(settings_.ResultCodes);

                            }
                        }
                        catch (Exception ex)
                        {                                                                                                                          
                            errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "edOFCustom" + (i + 1), String.Format(GetLocalizedString("vldFilterError1"), customFilters[i], ex.Message), GetLocalizedString("vldFilterError1t")));
                        }
                    }
                    #endregion End ValidateSelectedOptions

                    #region Begin ValidateFilterOptions
                    // A NoFilter slot followed by any active slot is an error, reported once for
                    // each later active slot. Example: {Custom, NoFilter, Custom, NoFilter}
                    // reports slot 2.
                    for (int i = 0; i < filterTypes.Length; i++)
                    {
                        if (filterTypes[i] == eFilterTypes.NoFilter)
                        {
                            for (int j = i + 1; j < filterTypes.Length; j++)
                            {
                                if (filterTypes[j] != eFilterTypes.NoFilter)
                                {
                                    errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "cbOFPreBuilt" + (i + 1), String.Format(GetLocalizedString("vldFilterError2"), i + 1), GetLocalizedString("vldFilterError2t")));
                                }
                            }
                        }
                    }
                    // When all four slots are active, no slot acts as a catch-all, and
                    // FilterOutput falls back to pin 0 for results that match none of them.
                    bool matched = false;
                    for (int i = 0; i < filterTypes.Length; i++)
                    {
                        matched |= (filterTypes[i] == eFilterTypes.NoFilter);
                    }
                    if (!matched)
                    {
                        errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldFilterError"), "cbOFPreBuilt1", GetLocalizedString("vldFilterError3"), GetLocalizedString("vldFilterError3t")));
                    }
                    #endregion End ValidateFilterOptions

                    #region Begin ValidateOutputs
                    // The result column name must not clash with a pass-through field or with a
                    // selected output field.
                    for (int i = 0; i < outputFields.Length; i++)
                    {
                        if (parent.passThru.IsPassThroughField(outputFields[i].FieldName))
                        {
                            errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "ResultCode", String.Format(GetLocalizedString("vldFilterError7"), outputFields[i].FieldName), GetLocalizedString("vldFilterError7t")));
                        }

                        if (parent.output.IsOutputField(outputFields[i].FieldName))
                        {
                            errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), "ResultCode", String.Format(GetLocalizedString("vldFilterError8"), outputFields[i].FieldName), GetLocalizedString("vldFilterError7t")));
                        }
                    }

                    for (int i = 0; i < outputFields.Length; i++)
                    {
                        DataType tempType;
                        // Checked only when the column exists on the first output, and it must
                        // then be DT_STR, DT_WSTR, DT_TEXT or DT_NTEXT.
                        if (FieldDataType(outputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out tempType))
                        {
                            if ((tempType != DataType.DT_STR) && (tempType != DataType.DT_WSTR) && (tempType != DataType.DT_TEXT) && (tempType != DataType.DT_NTEXT))
                            {
                                errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), Enum.GetNames(typeof(eOutputFields))[i], String.Format(GetLocalizedString("vldFilterError4"), outputFields[i].FieldName, tempType.ToString()), GetLocalizedString("vldFilterError4t")));
                            }
                        }
                    }
                    #endregion End ValidateOutputs
                }
                return errors_;
            }
        }

        /// <summary>
        /// Maps service input fields to input columns and reads their values row by row.
        /// InputFields keys are field names such as InZip and its values are input column names. At
        /// run time FieldPos adds each key's buffer column index.
        /// </summary>
        public class InputObject : MDSSISDataStore
        {
            public Dictionary<string, string> InputFields;
            private Dictionary<string, int> FieldPos;
            private PropertyData Parent;
            #region Begin Component Input Fields Functions
            public InputObject(PropertyData parent_)
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.PropertyLoc));
                Parent = parent_;
                InputFields = new Dictionary<string, string>();
            }
            public bool IsInputField(String field_)
            {
                if ((InputFields.Count > 0) && (InputFields.ContainsValue(field_)))
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Rebuilds InputFields from the first input's columns, but only when it is empty. For
            /// each column, the first matching custom property decides the key: a property whose
            /// value equals the column name supplies its own property name, and an InputType
            /// property whose value is not "True" supplies that value. Dictionary.Add throws if two
            /// columns produce the same key.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                //setup the input Fields
                if (InputFields.Count == 0)
                {
                    IDTSInput100 Input = componentMetaData_.InputCollection[0];

                    foreach (IDTSInputColumn100 inColumn in Input.InputColumnCollection)
                    {
                        foreach (IDTSCustomProperty100 property in inColumn.CustomPropertyCollection)
                        {
                            if (String.Equals(property.Value.ToString(), inColumn.Name))
                            {
                                InputFields.Add(property.Name, inColumn.Name);
                                break;
                            }
                            else if (property.Name.Equals("InputType") && !(property.Value.ToString().Equals("True")))
                            {
                                InputFields.Add(property.Value.ToString(), inColumn.Name);
                                break;
                            }
                        }
                    }
                }
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                // With no mapped fields this returns true without calling the base save.
                if (InputFields.Count == 0)
                {
                    return true;
                }

                SaveInputFieldsToMetaData(componentMetaData_, designtimeComponent_, InputFields);

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Clears InputFields and reads back only the names listed in InFieldNameList, skipping
            /// empty values, so other names in the file are ignored.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement Section_ = (XmlElement)xmlDoc_.GetElementsByTagName("InputFields")[0];

                InputFields.Clear();

                foreach (String field in Parent.InFieldNameList)
                {
                    String value = GetStringFromXml(Section_, field, "");

                    if (value != "")
                        InputFields.Add(field, value);
                }
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement section = xmlDoc_.CreateElement("InputFields");

                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> entry in InputFields)
                    {
                        SetStringInXml(xmlDoc_, section, entry.Key, entry.Value);
                    }
                }
                xmlSection_.AppendChild(section);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }
            public override bool LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
            {
                InputFields.Clear();

                foreach (String field in Parent.InFieldNameList)
                {
                    String value = GetStringFromDSN(connection_, table_, setup_, "InputFields", field, "");

                    if (value != "")
                        InputFields.Add(field, value);
                }
                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, String table_, String setup_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> entry in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "InputFields", entry.Key, entry.Value);
                    }
                }
                return base.SaveToDSN(connection_, table_, setup_);
            }
            #endregion End Component Input Fields Functions

            #region Begin Component Runtime Functions
            /// <summary>
            /// Resolves each mapped column to its buffer index by lineage ID. It returns false when
            /// no fields are mapped, which makes the parent's PreExecute fail. A field whose column
            /// is no longer on the input gets no position and is skipped by ProcessInput.
            /// </summary>
            public bool PreExecute(PropertySettings settings, IDTSComponentMetaData100 componentMetadata_,
                        IDTSBufferManager100 bufferManager_)
            {
                IDTSInput100 compInputCollection = componentMetadata_.InputCollection[0];
                if (InputFields.Count == 0)
                {
                    return false;
                }

                FieldPos = new Dictionary<string, int>();

                foreach (KeyValuePair<string, string> entry in InputFields)
                {
                    foreach (IDTSInputColumn100 inColumn in compInputCollection.InputColumnCollection)
                    {
                        if (entry.Value.Equals(inColumn.Name))
                        {
                            FieldPos.Add(entry.Key, bufferManager_.FindColumnByLineageID(compInputCollection.Buffer, inColumn.LineageID));
                            break;
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// Appends one RecField per positioned field, holding the current row's value read as a
            /// string.
            /// </summary>
            public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_,
                                                                PipelineBuffer buffer_, ref List<RecField> records)
            {
                int field;

                foreach (KeyValuePair<string, string> entry in InputFields)
                {
                    if (FieldPos.ContainsKey(entry.Key))
                    {
                        field = FieldPos[entry.Key];
                        records.Add(new RecField(entry.Key, GetStringFromBuffer(buffer_, field)));
                    }
                }

                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData)
            {
                return true;
            }
            #endregion End Component Runtime Functions

            /// <summary>
            /// License checks come first, and any license error returns at once with that single
            /// error. Each mapped column must then be a string type, and InputFieldStatus adds at
            /// most one more message: InitState returns without one and Selected matches no case.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, PropertySettings settings_)
            {
                ErrorInfo[] errors_ = null;
                #region Begin Validate License
                if (settings_.License == "")
                {
                    errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError1"), GetLocalizedString("vldAdvancedError1t")));
                    return errors_;
                }

                DateTime licenseExpDate;
                int renewDays;
                // LicenseMissing and LicenseExpired each end validation with one error, and any
                // other result continues to the field checks.
                PropertySettings.eLicenseTest testLic = settings_.TestLicense(settings_.License, out licenseExpDate, out renewDays);
                if (testLic == PropertySettings.eLicenseTest.LicenseMissing)
                {
                    errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError2"), GetLocalizedString("vldAdvancedError2t")));
                    return errors_;
                }
                if (testLic == PropertySettings.eLicenseTest.LicenseExpired)
                {
                    errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldAdvancedError"), "edLicense", GetLocalizedString("vldAdvancedError3"), GetLocalizedString("vldAdvancedError3t")));
                    return errors_;
                }
                #endregion End Validate License
                #region Begin Recursive FieldDataType Validation
                foreach (KeyValuePair<string, string> entry in InputFields)
                {
                    DataType tempType;
                    if (FieldDataType(entry.Value, metaData_.InputCollection[0].InputColumnCollection, out tempType))
                    {
                        if ((tempType != DataType.DT_STR) && (tempType != DataType.DT_WSTR) && (tempType != DataType.DT_TEXT) && (tempType != DataType.DT_NTEXT))
                        {
                            errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"), entry.Key, String.Format(GetLocalizedString("vldInputError1"), entry.Key, tempType.ToString()), GetLocalizedString("vldInputError1t")));
                        }
                    }
                }
                #endregion End Recursive FieldDataType Validation

                #region Begin Validate InputFieldStatus
                switch (Parent.InputFieldStatus)
                {
                    case eInputFieldStatus.InitState:
                        return errors_;
                    case eInputFieldStatus.NoneSelected:
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"),
                                                      "gbInStandard", GetLocalizedString("vldInputRule1"),
                                                      GetLocalizedString("vldInputRule1t")));
                        break;
                    case eInputFieldStatus.MissingAPNorAccount:
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldInputError"), 
                                                      "cbInAPNCode", GetLocalizedString("vldInputRule2"),
                                                      GetLocalizedString("vldInputRule2t")));
                        break;
                    case eInputFieldStatus.MissingFIPS:
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldInputError"), 
                                                      "cbInFIPSCode", GetLocalizedString("vldInputRule3"),
                                                      GetLocalizedString("vldInputRule3t")));
                        break;
                    case eInputFieldStatus.MissingAddress:
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldInputError"), 
                                                      "cbInAddressLine1", GetLocalizedString("vldInputRule4"),
                                                      GetLocalizedString("vldInputRule4t")));
                        break;
                    case eInputFieldStatus.MissingFullAddress:
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldInputError"), 
                                                      "cbInPostalCode", GetLocalizedString("vldInputRule5"),
                                                      GetLocalizedString("vldInputRule5t")));
                        break;
                    case eInputFieldStatus.MissingState:
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldInputError"), 
                                                      "cbInPostalCode", GetLocalizedString("vldInputRule7"),
                                                      GetLocalizedString("vldInputRule7t")));
                        break;
                    case eInputFieldStatus.MissingCity:
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldInputError"), 
                                                      "cbInPostalCode", GetLocalizedString("vldInputRule8"),
                                                      GetLocalizedString("vldInputRule8t")));
                        break;
                    case eInputFieldStatus.foundDup:
                        String grpName;
                        String fldName;
                        String subName_;
                        // GetDupInput supplies the group, field and sub-name of the duplicate, and
                        // the sub-name also forms the control name "cbIn" plus the sub-name.
                        PropertyForm.GetDupInput(InputFields, out grpName, out fldName, out subName_);
                        errors_ = AppendErrorInfo(errors_,
                                                  new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"), 
                                                      "cbIn" + subName_, String.Format(GetLocalizedString("vldInputRule6"), 
                                                      grpName, fldName, subName_), GetLocalizedString("vldInputRule6t")));
                        break;
                }
                #endregion End Validate InputFieldStatus
                return errors_;
            }
        }
        
        /// <summary>
        /// Copies chosen input columns straight to the outputs. Rows are written later by worker
        /// threads, so each input row is kept as a PassThroughRow in a per-slot list.
        /// SubmitTransaction looks each row up by the service record's Id and clears the list after
        /// the batch.
        /// </summary>
        public class PassThrough : MDSSISDataStore
        {
            private PropertyData parent;

            public InputField[] passThroughFields;

            public PassThrough(PropertyData parent_)
            {
                parent = parent_;
                InitializeLocalizedResources(typeof(TalriRex.Resources.PropertyLoc));
            }

            #region Begin Pass Through Functions
            public void ClearPassThroughFields()
            {
                passThroughFields = null;
            }

            /// <summary>
            /// Grows the array by one, copying the old entries first. Example: with two fields the
            /// result is a three-element array with the new field last.
            /// </summary>
            public void AddPassThroughField(String fieldName_)
            {
                int current = passThroughFields != null ? passThroughFields.Length : 0;

                InputField[] tempPassThroughFields = new InputField[current + 1];

                if (current > 0)
                {
                    Array.Copy(passThroughFields, tempPassThroughFields, current);
                }

                tempPassThroughFields[current] = new InputField(fieldName_);

                passThroughFields = tempPassThroughFields;
            }

            /// <summary>
            /// Names match case-insensitively. A null entry ends the search with false, so entries
            /// after it are never checked.
            /// </summary>
            public bool IsPassThroughField(String fieldName_)
            {
                if (passThroughFields == null)
                {
                    return false;
                }

                for (int i = 0; i < passThroughFields.Length; i++)
                {
                    if (passThroughFields[i] == null)
                    {
                        return false;
                    }
                    if (String.Compare(passThroughFields[i].FieldName, fieldName_, true) == 0)
                    {
                        return true;
                    }
                }

                return false;
            }

            public bool IsOutputField(String field_)
            {
                if (IsPassThroughField(field_))
                {
                    return true;
                }
                return false;
            }

            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                LoadPassThroughFieldsFromMetaData(componentMetaData_, propertyFields_, ref passThroughFields);

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                if (passThroughFields != null)
                {
                    SavePassThroughFieldsToMetaData(designtimeComponent_, componentMetaData_, propertyFields_, passThroughFields, true, "Associated Parcels Output");
                }
                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement Section_ = (XmlElement)xmlDoc_.GetElementsByTagName("PassThrough")[0];

                // Existing fields are kept when the file has no PassThrough element.
                if (Section_ != null)
                {
                    passThroughFields = null;
                    LoadPassThroughFieldsFromXml(Section_, "Field", ref passThroughFields);
                }

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                XmlElement Section_ = xmlDoc_.CreateElement("PassThrough");

                if (passThroughFields != null)
                    SavePassThroughFieldsToXml(xmlDoc_, Section_, "Field", passThroughFields);

                xmlSection_.AppendChild(Section_);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
            {
                // Unlike LoadFromXml, the fields are always cleared before reading from the table.
                passThroughFields = null;
                LoadPassThroughFieldsFromDSN(connection_, table_, setup_, "PassThrough", "Field", ref passThroughFields);

                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, String table_, String setup_)
            {
                if (passThroughFields != null)
                {
                    SavePassThroughFieldsToDSN(connection_, table_, setup_, "PassThrough", "Field", passThroughFields);
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }
            #endregion End Pass Through Functions

            #region Begin Component Runtime Functions
            /// <summary>
            /// One list per slot of PassThroughRow objects, in the order ProcessInput added them.
            /// </summary>
            ArrayList[] Buffers;

            /// <summary>
            /// Rows are output pins (five) and columns are pass-through fields. A negative cell
            /// means that field is not on that output.
            /// </summary>
            int[,] outputMappings;

            /// <summary>
            /// Holds one PassThroughColumn per pass-through field, each built from the given input
            /// buffer at that field's Position.
            /// </summary>
            private class PassThroughRow
            {
                public PassThroughColumn[] Columns;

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
            /// Creates one row list per slot and maps the fields to input and output buffer
            /// columns. passThroughFields must be non-null by this point, because its length sizes
            /// the mapping table.
            /// </summary>
            public bool PreExecute(PropertySettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, int nThreads_)
            {
                Buffers = new ArrayList[nThreads_];
                for (int i = 0; i < nThreads_; i++)
                    Buffers[i] = new ArrayList();
                outputMappings = new int[5, passThroughFields.Length];

                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref passThroughFields);
                MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, passThroughFields, ref outputMappings);
                return true;
            }
            public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_,
                           int inputID_, PipelineBuffer buffer_, int thread_)
            {
                Buffers[thread_].Add(new PassThroughRow(buffer_, passThroughFields));

                return true;
            }

            /// <summary>
            /// Copies each value of the stored row row_ in slot thread_ into outBuffer_, for every
            /// field mapped on outPin_.
            /// </summary>
            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_,
                                       PipelineBuffer inBuffer_, int outPin_,
                                       PipelineBuffer outBuffer_, int row_, int thread_)
            {
                for (int i = 0; i < passThroughFields.Length; i++)
                {
                    if (outputMappings[outPin_, i] >= 0)
                    {
                        PassThroughField(((PassThroughRow)Buffers[thread_][row_]).Columns[i], outBuffer_, outputMappings[outPin_, i]);
                    }
                }
                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData)
            {
                return true;
            }

            /// <summary>
            /// Called after each batch so the next batch in this slot starts with an empty list.
            /// </summary>
            public bool ClearBuffer(int thread_)
            {
                Buffers[thread_].Clear();

                return true;
            }
            #endregion End Component Runtime Functions

            /// <summary>
            /// Pass-through names must not clash with selected output fields.
            /// </summary>
            public ErrorInfo[] Validate()
            {
                ErrorInfo[] errors_ = null;
                if (parent.InputFieldStatus >= 0 && passThroughFields != null)
                {
                    for (int i = 0; i < passThroughFields.Length; i++)
                    {
                        if (parent.output.IsOutputField(passThroughFields[i].FieldName))
                        {
                            errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldPassThruError"), "dgPTPassThrough", String.Format(GetLocalizedString("vldFilterError8"), passThroughFields[i].FieldName), GetLocalizedString("vldFilterError7t")));
                        }
                    }
                }
                return errors_;
            }
        }

        /// <summary>
        /// Manages the catalog of service output fields, the user's selection and the
        /// associated-parcels output. The catalog comes from an embedded JSON resource and is keyed
        /// MD_{group}_{field}. FieldSelected holds the chosen keys, outputFields their column
        /// definitions in the same order and outputMappings their buffer column per output. Older
        /// column names are translated through the compatible-field tables both on load and on
        /// save.
        /// </summary>
        public class OutputObject : MDSSISDataStore
        {
            public MDSSISDataStore.OutputField[] assocParcelsOutputFields = null;      //This is the list of associated parcels output fields
            public bool hasAssocParcels = false;                                        //if there is an duplicate parcels to output or not
            public MDSSISDataStore.OutputField[] outputFields;      //This is the list of Output fields and their respective data values
            /// <summary>
            /// Column length used when a field has no size of its own, such as associated-parcel
            /// fields missing from dupParcelsFields and the placeholder column.
            /// </summary>
            const int DEFAULT_SIZE = 100;
            /// <summary>
            /// Number of mapping columns: the selected fields, plus the associated-parcel fields
            /// when that output exists and is enabled.
            /// </summary>
            private int totalOutputField = 0;
            /// <summary>
            /// Rows are outputs in metadata order (five) and columns are field indexes. A cell of
            /// -1 means the field is not on that output.
            /// </summary>
            int[,] outputMappings;
            private PropertyData parent;

            /// <summary>
            /// Maps a legacy column name to its current catalog key. CompatibleFields maps the
            /// other way, and CompatibleList records which fields were loaded under a legacy name.
            /// </summary>
            Dictionary<string, string> inverseCompatibleFields;
            Dictionary<string, string> CompatibleFields;
            List<string> CompatibleList;

            /// <summary>
            /// Default fields as field name to description, taken from the catalog and used when
            /// metadata selects nothing.
            /// </summary>
            public Dictionary<string, string> BasicFields;
            /// <summary>
            /// Flat list for display: each group name maps to its label and is followed by that
            /// group's field keys, which map to the same label.
            /// </summary>
            public Dictionary<string, string> FieldNodes;
            public Dictionary<string, string> FieldDescription;
            public Dictionary<string, string> GroupDescription;
            /// <summary>
            /// Field key to its index in outputFields, rebuilt by InitOutputFields.
            /// </summary>
            public Dictionary<string, int> FieldPos;
            public Dictionary<string, int> FieldSize;
            /// <summary>
            /// Chosen field keys mapped to their group name. Its enumeration order sets the order
            /// of outputFields and of the output columns.
            /// </summary>
            public Dictionary<string, string> FieldSelected;
            public Dictionary<string, string> AllOutputFields;
            public Dictionary<string, int> FieldCount;
            public Dictionary<string, string> DefaultsFieldList;
            /// <summary>
            /// Column sizes for associated-parcel fields by output name. Other fields of that
            /// record use DEFAULT_SIZE.
            /// </summary>
            public Dictionary<string, int> dupParcelsFields = new Dictionary<string, int>(){{"MD_RecordID", 80},
                                                                                            {"MD_FIPS", 6},
                                                                                            {"MD_APN", 30},
                                                                                            {"MD_MAK", 80}                                                                                                  
                                                                                           };

            public OutputObject(PropertyData parent_)
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.PropertyLoc));
                parent = parent_;
                AllOutputFields = new Dictionary<string, string>();
            }
            #region Begin Component Output Fields Functions
            /// <summary>
            /// Without groups, each field and group pair becomes field to description, looked up
            /// under MD_{group}_{field}, and fields without a description are left out. With
            /// groups, each group in the given order is written as name to label, followed by every
            /// field whose group equals that name, mapped to the same label. Example: field key
            /// MD_G1_X in group G1 labelled General yields G1 to General, then MD_G1_X to General.
            /// </summary>
            private Dictionary<string, string> SortNodes(SortedDictionary<string, string> sortedFldList, Dictionary<string, string> sortedGrpList)
            {
                Dictionary<string, string> tempSort = new Dictionary<string, string>();
                if (sortedGrpList == null)
                {
                    foreach (KeyValuePair<string, string> fields in sortedFldList)
                    {
                        string key = String.Format("MD_{0}_{1}", fields.Value, fields.Key);
                        if (FieldDescription.ContainsKey(key))
                        {
                            tempSort.Add(fields.Key, FieldDescription[key]);
                        }
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, string> groups in sortedGrpList)
                    {
                        tempSort.Add(groups.Key, groups.Value);
                        foreach (KeyValuePair<string, string> fields in sortedFldList)
                        {
                            if (fields.Value.Equals(groups.Key))
                            {
                                tempSort.Add(fields.Key, groups.Value);
                            }
                        }
                    }
                }
                return tempSort;
            }
            /// <summary>
            /// Rebuilds the whole field catalog from the embedded propertyOutFields JSON on every
            /// call. Groups are sorted by display label, and a group whose label repeats an earlier
            /// one is skipped with all its fields. Each field key is MD_{group}_{field}, and a key
            /// seen twice keeps its first size and description. Default fields and compatible names
            /// are copied as given, and a repeated compatible name makes Dictionary.Add throw.
            /// </summary>
            private void GetOutputFieldsFromFile()
            {
                JsonOutputFields jsonResponse = new JsonOutputFields();
                string jsonFields;
                byte[] resFile = TalriRex.Properties.Resources.propertyOutFields;
                System.IO.Stream memStream = new System.IO.MemoryStream(resFile);
                using (System.IO.StreamReader strReader = new System.IO.StreamReader(memStream))
                {
                    jsonFields = strReader.ReadToEnd();
                    // MaxJsonLength is raised to int.MaxValue so the serializer's default length
                    // limit does not reject a large resource.
                    jsonResponse = new System.Web.Script.Serialization.JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Deserialize<JsonOutputFields>(jsonFields);
                }
                AllOutputFields.Clear();
                FieldSize = new Dictionary<string, int>();
                FieldDescription = new Dictionary<string, string>();
                FieldCount = new Dictionary<string, int>();
                DefaultsFieldList = new Dictionary<string, string>();
                GroupDescription = new Dictionary<string, string>();
                SortedDictionary<string, string> sortedGrp = new SortedDictionary<string, string>();
                SortedDictionary<string, string> sortBasicFld = new SortedDictionary<string, string>();
                SortedDictionary<string, string> sortFld = new SortedDictionary<string, string>();
                this.inverseCompatibleFields = new Dictionary<string, string>();
                this.CompatibleFields = new Dictionary<string, string>();
                //Load Basic Output fields 
                if (jsonResponse.DefaultsFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> defaultfld in jsonResponse.DefaultsFields)
                    {
                        this.DefaultsFieldList.Add(defaultfld.Key, defaultfld.Value);
                        if (!sortBasicFld.ContainsKey(defaultfld.Key))
                        {
                            sortBasicFld.Add(defaultfld.Key, defaultfld.Value);
                        }
                    }
                }

                //compatible fields for V5 to XX version
                if (jsonResponse.CompatibleFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> compFld in jsonResponse.CompatibleFields)
                    {
                        this.CompatibleFields.Add(compFld.Key, compFld.Value);
                        this.inverseCompatibleFields.Add(compFld.Value, compFld.Key);
                    }
                }


                foreach (GroupList grp in jsonResponse.Groups)
                {
                    if (!sortedGrp.ContainsKey(grp.grpDisplayLabel))
                    {
                        sortedGrp.Add(grp.grpDisplayLabel, grp.grpName);
                        GroupDescription.Add(grp.grpName, grp.grpDescription);
                        FieldCount.Add(grp.grpName, grp.fldList.Count);
                        foreach (FieldList flds in grp.fldList)
                        {
                            string key = String.Format("MD_{0}_{1}", grp.grpName, flds.fldName);
                            if (!String.IsNullOrEmpty( key)) {
                                if (! sortFld.ContainsKey(key)){
                                    sortFld.Add(key, grp.grpName);
                                    FieldDescription.Add(key, flds.fldDescription);
                                    FieldSize.Add(key, flds.fldSize);
                                    AllOutputFields.Add(key, grp.grpName);
                                }
                            }
                        }
                    }
                }

                // Turns label-to-name into name-to-label while keeping label order, which is the
                // form SortNodes expects for groups.
                Dictionary<string, string> sortedGroup = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> value in sortedGrp)
                {
                    sortedGroup.Add(value.Value, value.Key);
                }
                BasicFields = SortNodes(sortBasicFld, null);
                FieldNodes = SortNodes(sortFld, sortedGroup);

            }

            /// <summary>
            /// Builds outputFields and FieldPos from FieldSelected in its enumeration order, using
            /// parent.OutputDataType and the catalog size, and switches latitude and longitude
            /// fields to OutputLatLongDataType. A selected key missing from FieldSize throws. It
            /// also sets the parent's OutputFieldStatus.
            /// </summary>
            private void InitOutputFields()
            {
                this.outputFields = new MDSSISDataStore.OutputField[this.FieldSelected.Count];
                FieldPos = new Dictionary<string, int>();
                int i = 0;
                foreach (KeyValuePair<string, string> entry in FieldSelected)
                {
                    this.outputFields[i] = new MDSSISDataStore.OutputField(entry.Key, parent.OutputDataType, FieldSize[entry.Key]);
                    if (entry.Key.EndsWith("_Latitude") || (entry.Key.EndsWith("_Longitude")))
                    {
                        ChangeFieldType(outputFields[i], parent.OutputLatLongDataType);
                    }
                    FieldPos.Add(entry.Key, i);
                    i++;
                }
                parent.OutputFieldStatus = PropertyData.eOutputFieldStatus.NoneSelected;


                if (FieldSelected.Count > 0)
                {
                    parent.OutputFieldStatus = PropertyData.eOutputFieldStatus.Selected;
                }

            }

            /// <summary>
            /// Builds one output field per public property of RecordAssociatedParcels, named MD_
            /// plus the property name, sized from dupParcelsFields or else DEFAULT_SIZE. The array
            /// has dupParcelsFields.Count slots, so that record type may not have more public
            /// properties than the table has entries.
            /// </summary>
            private void InitDupParcelsOutput()
            {
                int i = 0;
                PropertyService.RecordAssociatedParcels assocParcels = new PropertyService.RecordAssociatedParcels();
                assocParcelsOutputFields = new MDSSISDataStore.OutputField[dupParcelsFields.Count];
                System.Type t = assocParcels.GetType();
                System.Reflection.PropertyInfo[] pInfo = t.GetProperties();
                foreach (System.Reflection.PropertyInfo info in pInfo)
                {
                    Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType tempDType = parent.OutputDataType;
                    int tempDSize = DEFAULT_SIZE;
                    String key = "MD_" + info.Name;
                    if (dupParcelsFields.ContainsKey(key)){
                        tempDSize = dupParcelsFields[key];                    
                    }
                    this.assocParcelsOutputFields[i++] = new MDSSISDataStore.OutputField(key, tempDType, tempDSize);
                }
            }

            public void ChangeNumericFieldType(DataType dataType_)
            {
                for (int i = 0; i < outputFields.Length; i++)
                {
                    if ((outputFields[i].FieldName.EndsWith("_Latitude")) || (outputFields[i].FieldName.EndsWith("_Longitude")))
                    {
                        ChangeFieldType(outputFields[i], dataType_);
                    }
                }
            }

            /// <summary>
            /// Null or empty names are never output fields; otherwise the name must be a selected
            /// key.
            /// </summary>
            public bool IsOutputField(String fieldName_)
            {
                if (String.IsNullOrEmpty(fieldName_))
                {
                    return false;
                }
                if (FieldSelected.Count > 0)
                {
                    if (FieldSelected.ContainsKey(fieldName_))
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Creates the "Associated Parcels Output" output and adds to propertyFldsList any of
            /// its columns that carry a non-empty OutputType property. For numeric and decimal
            /// columns, precision is used as the length.
            /// </summary>
            public void AddOutput(IDTSComponentMetaData100 componentMetaData_, List<MDSSISDataStore.PropertyField> propertyFldsList)
            {
                IDTSOutput100 outputColl = componentMetaData_.OutputCollection.New();
                outputColl.Name = "Associated Parcels Output";
                outputColl.Description = "This pin is use to output Contacts data.";

                String pType = "OutputType";
                foreach (IDTSOutputColumn100 outColumn in outputColl.OutputColumnCollection)
                {
                    if (IsCustomProperty(outColumn.CustomPropertyCollection, pType))
                    {
                        String tempStr = GetStringPropertyFromMetaData(outColumn.CustomPropertyCollection, pType, "");
                        int tempLen = outColumn.Length;
                        if (((outColumn.DataType == DataType.DT_NUMERIC) || (outColumn.DataType == DataType.DT_DECIMAL)))
                            tempLen = outColumn.Precision;

                        if (!String.IsNullOrEmpty(tempStr))
                        {
                            propertyFldsList.Add
                                (
                                    new PropertyField
                                    (
                                        outColumn.Name, outColumn.MappedColumnID,
                                        pType, tempStr, tempLen
                                    )
                                );
                        }
                    }
                }
            }

            /// <summary>
            /// Reloads the catalog, then rebuilds the selection from the first output's columns. A
            /// column counts when it has an OutputType property or a property whose value equals
            /// its name, and the property scan stops at one whose value is "ResultCode". Legacy
            /// names are translated to current keys and remembered in CompatibleList, and names not
            /// in the catalog are dropped. With nothing selected, the default fields are chosen;
            /// finally outputFields, the associated-parcel fields and the mapping table are sized.
            /// </summary>
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                if (AllOutputFields != null)
                {
                    GetOutputFieldsFromFile();
                    FieldSelected = new Dictionary<string, string>();
                    CompatibleList = new List<string>();
                    IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                    IDTSOutput100 Output = componentMetaData_.OutputCollection[0];
                    parent.RequestColumns = GetStringPropertyFromMetaData(properties, "ProcessColumns", parent.RequestColumns);
                    hasAssocParcels = GetBoolPropertyFromMetaData(properties, "AssocParcels", hasAssocParcels);
                    parent.OutputLatLongDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputLatLongDataType", typeof(DataType), (int)parent.OutputLatLongDataType);
                    foreach (IDTSOutputColumn100 outColumn in Output.OutputColumnCollection)
                    {
                        foreach (IDTSCustomProperty100 property in outColumn.CustomPropertyCollection)
                        {
                            if (property.Value.ToString().Equals("ResultCode")) { break; }
                            if (IsPropertyType(property, "OutputType") || String.Equals(property.Value.ToString(), outColumn.Name))
                            {
                                string colName = outColumn.Name;
                                if (this.inverseCompatibleFields.ContainsKey(colName))
                                {
                                    colName = this.inverseCompatibleFields[colName];
                                    this.CompatibleList.Add(colName);
                                }

                                if (AllOutputFields.ContainsKey(colName))
                                {
                                    this.FieldSelected.Add(colName, AllOutputFields[colName]);
                                }

                            }
                        }
                    }
                    {
                        if (FieldSelected.Count == 0)
                        {
                            foreach (KeyValuePair<string, string> entry in BasicFields)
                            {
                                // Rebuilds each default's key as MD_{group}_{field}, and
                                // AllOutputFields[group] throws if a default is not in the
                                // catalog.
                                string group = String.Format("MD_{0}_{1}", DefaultsFieldList[entry.Key], entry.Key);
                                FieldSelected.Add(group, AllOutputFields[group]);
                            }
                        }

                        InitOutputFields();

                        #region Begin DupParcels
                        InitDupParcelsOutput();
                        int duppracelsIndex = -1;
                        for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++)
                        {
                            if (componentMetaData_.OutputCollection[i].Name.Equals("Associated Parcels Output"))
                            {
                                duppracelsIndex = i;
                            }
                        }
                        #endregion End DupParcels

                        // Example: 12 selected fields with associated parcels on and that output
                        // present give 12 plus the associated-field count, while the feature off
                        // or the output missing gives 12.
                        totalOutputField = FieldSelected.Count + ((hasAssocParcels && duppracelsIndex > -1) ? assocParcelsOutputFields.Length : 0);
                        outputMappings = new int[5, totalOutputField];
                    }
                }

                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            /// <summary>
            /// Stores the options and, when fields are selected, rebuilds outputFields, the
            /// ProcessColumns request string and the columns of every output. The
            /// associated-parcels output is created if missing and gets one column per associated
            /// field when enabled, or else one placeholder column tagged NDPType. Every other
            /// output gets one column per selected field, under its legacy name when it was loaded
            /// that way.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {

                SetCustomProperty(componentMetaData_.CustomPropertyCollection, "AssocParcels", hasAssocParcels.ToString());
                SetCustomProperty(componentMetaData_.CustomPropertyCollection, "OutputLatLongDataType", parent.OutputLatLongDataType.ToString());


                if (FieldSelected.Count > 0)
                {

                    InitOutputFields();
                    #region Begin CreateFieldGroup
                    List<string> fieldGrp = new List<string>();
                    string group;
                    foreach (KeyValuePair<string, string> entry in FieldSelected)
                    {
                        group = ("grp" + entry.Value);
                        if (!fieldGrp.Contains(group))
                        {
                            fieldGrp.Add(group);
                        }
                    }
                    #endregion End CreateFieldGroup     

                    // Example: selected fields in groups A, A and B give "grpA,grpB", and with
                    // associated parcels on the result is "grpA,grpB,AssociatedParcels".
                    string requestColumns = String.Join(",", fieldGrp.ToArray());
                    if (hasAssocParcels)
                    {
                        requestColumns = requestColumns + ",AssociatedParcels";
                    }


                    int idx = -1;

                    for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++)
                    {
                        if (componentMetaData_.OutputCollection[i].Name.Equals("Associated Parcels Output"))
                        {
                            idx = i;
                        }
                    }

                    if (idx < 0)
                    {
                        AddOutput(componentMetaData_, new List<PropertyField>(propertyFields_));
                    }

                    IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                    SetCustomProperty(properties, "ProcessColumns", requestColumns);
                    foreach (IDTSOutput100 Output in componentMetaData_.OutputCollection)
                    {
                        string name_ = Output.Name;
                        if (Output.Name.Equals("Associated Parcels Output"))
                        {
                            if (!hasAssocParcels)
                            {
                                IDTSOutputColumn100 outColumn = Output.OutputColumnCollection.New();
                                outColumn.Name = "No Duplicate Parcels data available";
                                outColumn.SetDataTypeProperties(parent.OutputDataType, DEFAULT_SIZE, 0, 0, 0);
                                SetCustomProperty(outColumn.CustomPropertyCollection, "NDPType", "NO DUPPLICATE PARCELS AVAILABLE");
                            }
                            else
                            {
                                for (int i = 0; i < assocParcelsOutputFields.Length; i++)
                                {
                                    IDTSOutputColumn100 outColumn = Output.OutputColumnCollection.New();
                                    outColumn.Name = assocParcelsOutputFields[i].FieldName;
                                    // Length is set only for DT_STR and DT_WSTR, and code page
                                    // 65001 only for DT_STR and DT_TEXT; other types get 0 for
                                    // both.
                                    int tempSize = ((parent.OutputDataType == DataType.DT_STR) ||
                                                         (parent.OutputDataType == DataType.DT_WSTR)) ?
                                                         assocParcelsOutputFields[i].Size : 0;
                                    int tempCC = ((parent.OutputDataType == DataType.DT_STR) ||
                                               (parent.OutputDataType == DataType.DT_TEXT)) ?
                                               65001 : 0;

                                    outColumn.SetDataTypeProperties(parent.OutputDataType, tempSize, outColumn.Precision, outColumn.Scale, tempCC);

                                    // These columns are tagged with OutputType "True" rather than
                                    // with their own names.
                                    SetCustomProperty(outColumn.CustomPropertyCollection, "OutputType", "True");
                                }
                            }
                        }
                        else
                        {
                            #region Begin Adding Outputs
                            foreach (KeyValuePair<string, string> entry in FieldSelected)
                            {
                                string colName = entry.Key;
                                int i_ = FieldPos[colName];
                                // A field loaded from a legacy column name is written back under
                                // that legacy name.
                                if ((CompatibleList.Count > 0) && (this.CompatibleFields.ContainsKey(colName) && (CompatibleList.Contains(colName))))
                                {
                                    colName = CompatibleFields[colName];
                                }

                                if ((outputFields[i_].FieldName.Equals(colName)))
                                {
                                    IDTSOutputColumn100 outColumn = Output.OutputColumnCollection.New();
                                    outColumn.Name = colName;
                                    int tempSize = ((outputFields[i_].DataType == DataType.DT_STR) ||
                                                   (outputFields[i_].DataType == DataType.DT_WSTR)) ?
                                                   outputFields[i_].Size : 0;
                                    int tempCC = ((outputFields[i_].DataType == DataType.DT_STR) ||
                                       (outputFields[i_].DataType == DataType.DT_TEXT)) ?
                                       65001 : 0;

                                    outColumn.SetDataTypeProperties(outputFields[i_].DataType, tempSize, outColumn.Precision, outColumn.Scale, tempCC);

                                    SetCustomProperty(outColumn.CustomPropertyCollection, "OutputType", colName);
                                }
                            }
                            #endregion End Adding Outputs 
                        }
                    }
                }

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            /// <summary>
            /// Selects every catalog key that has a non-empty value in the OutputFields element.
            /// The selection is replaced only when at least one key is found, so a file with none
            /// keeps the current choice. The catalog must already be loaded by LoadFromMetaData,
            /// because an empty AllOutputFields selects nothing.
            /// </summary>
            public override bool LoadFromXml(XmlDocument xmlDoc, XmlElement xmlSection)
            {
                //Set Variable to Store Output Fields
                Dictionary<string, string> temp = new Dictionary<string, string>();
                //Get the XmlSection
                XmlElement Section = (XmlElement)xmlDoc.GetElementsByTagName("OutputFields")[0];
                XmlElement Options = (XmlElement)xmlDoc.GetElementsByTagName("OutputFieldOptions")[0];
                string _temp;
                foreach (KeyValuePair<string, string> entry in this.AllOutputFields)
                {
                    _temp = GetStringFromXml(Section, entry.Key, "");
                    if (!String.IsNullOrEmpty(_temp))
                    {
                        if (!temp.ContainsKey(entry.Key))
                            temp.Add(entry.Key, entry.Value);
                    }
                }
                if (temp.Count > 0)
                {
                    this.FieldSelected.Clear();
                    this.FieldSelected = temp;
                }

                // AssociatedParcels defaults to false when the option is absent.
                hasAssocParcels = GetBoolFromXml(Options, "AssociatedParcels", false);
                return base.LoadFromXml(xmlDoc, xmlSection);
            }

            /// <summary>
            /// Writes each selected key with its group name, and in a separate element the
            /// associated-parcels flag.
            /// </summary>
            public override bool SaveToXml(XmlDocument xmlDoc, XmlElement xmlSection)
            {
                XmlElement Section = xmlDoc.CreateElement("OutputFields");

                if (this.FieldSelected.Count > 0)
                {
                    foreach (KeyValuePair<string, string> entry in FieldSelected)
                    {
                        SetStringInXml(xmlDoc, Section, entry.Key, entry.Value);
                    }
                }
                xmlSection.AppendChild(Section);

                {
                    XmlElement options = xmlDoc.CreateElement("OutputFieldOptions");
                    SetStringInXml(xmlDoc, options, "AssociatedParcels", hasAssocParcels.ToString());
                    xmlSection.AppendChild(options);

                    return base.SaveToXml(xmlDoc, xmlSection);
                }
            }

            /// <summary>
            /// Follows the same rules as LoadFromXml, reading the OutputFields and
            /// OutputFieldOptions sections of the table.
            /// </summary>
            public override bool LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
            {
                Dictionary<string, string> temp = new Dictionary<string, string>();
                string _temp;
                foreach (KeyValuePair<string, string> entry in this.AllOutputFields)
                {
                    _temp = GetStringFromDSN(connection_, table_, setup_, "OutputFields", entry.Key, "");
                    if (!String.IsNullOrEmpty(_temp))
                    {
                        if (!temp.ContainsKey(entry.Key))
                            temp.Add(entry.Key, entry.Value);
                    }
                }
                if (temp.Count > 0)
                {
                    this.FieldSelected.Clear();
                    this.FieldSelected = temp;
                }


                hasAssocParcels = GetBoolFromDSN(connection_, table_, setup_, "OutputFieldOptions", "AssociatedParcels", false);
                return base.LoadFromDSN(connection_, table_, setup_);
            }

            public override bool SaveToDSN(OleDbConnection connection_, String table_, String setup_)
            {
                if (FieldSelected.Count > 0)
                {
                    foreach (KeyValuePair<string, string> entry in FieldSelected)
                    {
                        SetStringInDSN(connection_, table_, setup_, "OutputFields", entry.Key, entry.Value);
                    }
                }


                SetStringInDSN(connection_, table_, setup_, "OutputFieldOptions", "AssociatedParcels", hasAssocParcels.ToString());

                return base.SaveToDSN(connection_, table_, setup_);
            }
            /// <summary>
            /// Fills outputMappings one row per output in metadata order. Each row is reset to -1,
            /// then, if the output has a buffer, each column is matched by trimmed,
            /// case-insensitive name. The associated-parcels output, when enabled, is matched
            /// against its own fields and every other output against the selected fields. Row
            /// indexes equal metadata indexes, which is how ProcessOutput and
            /// ProcessAssocParcelsOutput receive them, and the table has five rows, so at most five
            /// outputs fit.
            /// </summary>
            public bool PreExecute(PropertySettings settings, IDTSComponentMetaData100 componentMetadata_,
                                   IDTSBufferManager100 bufferManager_)
            {
                int outputPin = 0;

                foreach (IDTSOutput100 Output in componentMetadata_.OutputCollection)
                {
                    for (int j = 0; j < totalOutputField; j++)
                    {
                        outputMappings[outputPin, j] = -1;
                    }

                    if (componentMetadata_.OutputCollection[outputPin].Buffer != 0)
                    {
                        foreach (IDTSOutputColumn100 outColumn in componentMetadata_.OutputCollection[outputPin].OutputColumnCollection)
                        {
                            if ((hasAssocParcels == true) && (Output.Name.Equals("Associated Parcels Output")))
                            {
                                for (int j = 0; (j < assocParcelsOutputFields.Length); j++)
                                {
                                    if (String.Compare(assocParcelsOutputFields[j].FieldName.Trim(), outColumn.Name, true) == 0)
                                    {
                                        outputMappings[outputPin, j] = bufferManager_.FindColumnByLineageID(componentMetadata_.OutputCollection[outputPin].Buffer, outColumn.LineageID);

                                        break;
                                    }
                                }
                            }
                            else
                            {
                                for (int j = 0; (j < outputFields.Length); j++)
                                {
                                    if (String.Compare(outputFields[j].FieldName.Trim(), outColumn.Name, true) == 0)
                                    {
                                        outputMappings[outputPin, j] = bufferManager_.FindColumnByLineageID(componentMetadata_.OutputCollection[outputPin].Buffer, outColumn.LineageID);

                                        break;
                                    }
                                }
                            }
                        }
                    }
                    outputPin++;
                }

                return true;
            }

            /// <summary>
            /// Writes every selected field into the current row. Latitude and longitude go through
            /// SetNumericInBuffer, other values are written as strings with null turned into empty,
            /// and fields missing from the record are written as empty strings.
            /// </summary>
            public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_,
                            PipelineBuffer inBuffer_, int outputPin_, PipelineBuffer outBuffer_,
                            PropertyService.OutputRecord record_)
            {
                for (int i = 0; i < outputFields.Length; i++)
                {
                    RecField outputFound = record_.OutputFields.Find(delegate(RecField item)
                                                      {
                                                          return (item.Field == outputFields[i].FieldName);
                                                      });

                    if ((outputFound != null) && (outputFound.Field != null))
                    {
                        if ((outputFields[i].FieldName.EndsWith("_Latitude") ||
                            (outputFields[i].FieldName.EndsWith("_Longitude"))))
                        {
                            SetNumericInBuffer(outBuffer_,
                                           outputMappings[outputPin_, i],
                                           outputFields[i],
                                           outputFound.Value);
                        }
                        else
                        {
                            SetStringInBuffer(outBuffer_,
                                           outputMappings[outputPin_, i],
                                           outputFields[i],
                                           outputFound.Value == null ? string.Empty : outputFound.Value);
                        }
                    }
                    else
                    {
                        SetStringInBuffer(outBuffer_,
                                       outputMappings[outputPin_, i],
                                       outputFields[i],
                                       string.Empty);
                    }
                }
                return true;
            }

            public bool PostExecute(IDTSComponentMetaData100 componentMetaData)
            {
                return true;
            }

            /// <summary>
            /// Adds one row to the associated-parcels buffer per associated parcel and writes each
            /// field found by name. It returns false when the record carries no list. An empty
            /// list, a null buffer or the feature turned off add no rows and still return true.
            /// </summary>
            public bool ProcessAssocParcelsOutput(int outputPin_, PipelineBuffer outBuffer_, PropertyService.OutputRecord record_)
            {

                if (record_.associatedParcels == null)
                {
                    return false;
                }
                if (outBuffer_ != null && hasAssocParcels)
                {
                    if (record_.associatedParcels.Count > 0)
                    {
                        foreach (List<RecField> Record in record_.associatedParcels)
                        {
                            outBuffer_.AddRow();
                            for (int i = 0; i < assocParcelsOutputFields.Length; i++)
                            {
                                RecField f =
                                  Record.Find(delegate(RecField item) { return (item.Field == assocParcelsOutputFields[i].FieldName); });

                                if (f.Field != null)
                                {
                                    if (f.Value == null) f.Value = String.Empty;
                                    SetStringInBuffer(outBuffer_, outputMappings[outputPin_, i],
                                                        assocParcelsOutputFields[i], f.Value);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            #endregion End Component Output Fields Functions

            /// <summary>
            /// An error is raised only when no output field is selected and no result column name
            /// is set either.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, PropertySettings settings_)
            {
                ErrorInfo[] errors_ = null;

                if (parent.OutputFieldStatus == eOutputFieldStatus.NoneSelected && String.IsNullOrEmpty(parent.filter.ResultOutColumnName))
                {
                    errors_ = AppendErrorInfo(errors_, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputError"), "tvOutputCol", GetLocalizedString("vldOutputError1"), GetLocalizedString("vldOutputError1t")));
                }

                return errors_;
            }

        }
    }
}
