/*
 * Coordinates an SSIS data-flow component that sends records from a source input and an optional
 * lookup input through a matching engine, then writes lookup results to the fifth output.
 * MatchUPData holds the pin names and four parts (MatchUP, Survivor, LookupPassThru, Filter). It
 * calls the parts in the same fixed order to validate, and to load and save through component
 * metadata, an XML file or an OLE DB connection, and again at each runtime stage. At runtime
 * PreExecute maps input names to collection positions, PrimeOutput maps output IDs to buffers, and
 * ProcessInput feeds rows to the engine. FinalizeInput runs the match once every attached input
 * has ended and then drains the results. In the pin arrays, index 0 is the source input and index
 * 1 the lookup input; output positions 0 to 3 go to survivorship and slot 4 is the lookup output.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Xml;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace ZensaNo {
    public partial class MatchUPData {
        /// <summary>
        /// Read from the "MatchUPVersion" custom property when loading metadata; saving writes the
        /// running version rather than this field.
        /// </summary>
        public string Version;
        public MatchUPObject MatchUP;
        public Survivorship Survivor;
        public PassThrough LookupPassThru;
        public Filtering Filter;
        /// <summary>
        /// Used in PreExecute to find the source (0) and lookup (1) inputs by exact, case-sensitive
        /// name match.
        /// </summary>
        public string[] InputPinNames = new string[2];
        /// <summary>
        /// Five output names; Validate requires each to be non-empty and all to differ ignoring
        /// case, and slot 4 is the lookup output.
        /// </summary>
        public string[] OutputPinNames = new string[5];
        /// <summary>
        /// OutputCollection-independent positions in InputCollection for each named input, or -1
        /// when no attached input has that name; set in PreExecute.
        /// </summary>
        private int[] InputPins = new int[2];
        /// <summary>
        /// Position in OutputCollection for each pin-name slot, or -1; reset and filled by
        /// PrimeOutput.
        /// </summary>
        private int[] OutputPins = new int[5];
        /// <summary>
        /// Buffers indexed by OutputCollection position, filled by PrimeOutput and ended with
        /// SetEndOfRowset at the close of FinalizeInput.
        /// </summary>
        private PipelineBuffer[] OutputBuffers = new PipelineBuffer[5];
        /// <summary>
        /// Set when FinalizeInput is called for the matching input slot; the match runs only once
        /// every attached slot is set.
        /// </summary>
        private bool[] EndOfInputRowSet = new bool[2];
        /// <summary>
        /// Fields gathered from input 0 and output 0; shared by MatchUP and Filter during load and
        /// save.
        /// </summary>
        private MDSSISDataStore.PropertyField[] SourcePropertyFields;
        /// <summary>
        /// Fields gathered from input 1 and output 4, or a one-entry array with index -1 when the
        /// component has four or fewer outputs.
        /// </summary>
        private MDSSISDataStore.PropertyField[] LookupPropertyFields;
        /// <summary>
        /// Number of records between progress messages in ProcessInput and FinalizeInput.
        /// </summary>
        private const int LOG_UPDATE_INTERVAL = 1000;

        /// <summary>
        /// Builds the four parts, each given a reference back to this object; the pass-through
        /// receives the input name "MatchUP Lookup Input", the same name SaveToMetaData searches
        /// for.
        /// </summary>
        public MatchUPData() {
            MatchUP = new MatchUPObject(this);
            Survivor = new Survivorship(this);
            LookupPassThru = new PassThrough(this, "Lookup", "MatchUP Lookup Input");
            Filter = new Filtering(this);
        }

        public MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, MatchUPSettings settings_, IDTSVariableDispenser100 varDisp_) {
            MDSSISDataStore.ErrorInfo[] errors = null;

            // Each empty name adds one error keyed to edSourceName with the 1-based pin number.
            for (int i = 0; i < OutputPinNames.Length; i++) {
                if (OutputPinNames[i] == "") {
                    errors = MDSSISDataStore.AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", String.Format("edSourceName{0}", i + 1),
                        String.Format("No Pin Name has been specified for Output Pin {0}.", i + 1), "No Output Pin Name Specified"));
                }
            }
            // Compares every pair once, ignoring case, and reports against the later pin; with
            // "Out" at pins 2 and 4 the error names pin 4. Empty names also match each other, so
            // two blank pins produce both missing-name and duplicate errors.
            for (int i = 0; i < OutputPinNames.Length; i++) {
                for (int j = i + 1; j < OutputPinNames.Length; j++) {
                    if (String.Compare(OutputPinNames[i], OutputPinNames[j], true) == 0) {
                        errors = MDSSISDataStore.AppendErrorInfo(errors, new MDSSISDataStore.ErrorInfo(MDSSISDataStore.eErrorType.Error, "Output Filter", String.Format("edSourceName{0}", j + 1),
                            String.Format("\"{0}\" is being used as an Output Pins {1} and {2}.", OutputPinNames[i], i + 1, j + 1), "Duplicate Output Pins Specified"));
                    }
                }
            }

            // When MatchUP reports errors they are merged and returned at once, so survivorship,
            // lookup and filter checks are skipped until MatchUP's problems are cleared.
            MDSSISDataStore.ErrorInfo[] matchUPErrors = MatchUP.Validate(metaData_, settings_, varDisp_);

            if (matchUPErrors != null) {
                return MDSSISDataStore.AppendErrorInfo(errors, matchUPErrors);
            }

            MDSSISDataStore.ErrorInfo[] survivorErrors = Survivor.Validate(metaData_, settings_, varDisp_);

            if (survivorErrors != null) {
                errors = MDSSISDataStore.AppendErrorInfo(errors, survivorErrors);
            }

            MDSSISDataStore.ErrorInfo[] lpErrors = LookupPassThru.Validate(metaData_, settings_);

            if (lpErrors != null) {
                errors = MDSSISDataStore.AppendErrorInfo(errors, lpErrors);
            }

            MDSSISDataStore.ErrorInfo[] filterErrors = Filter.Validate(metaData_, settings_);

            if (filterErrors != null) {
                errors = MDSSISDataStore.AppendErrorInfo(errors, filterErrors);
            }

            // Stays null when no check added anything.
            return errors;
        }
        public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_) {
            Version = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "MatchUPVersion", "");

            // A stored "InputPinNameN" property takes priority; if it is empty and an input exists
            // at that position, that input's current name is used; otherwise the existing name is
            // kept.
            for (int i = 0; i < InputPinNames.Length; i++) {
                string inputPin = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), "");

                if (inputPin == "" && componentMetaData_.InputCollection.Count > i) {
                    InputPinNames[i] = componentMetaData_.InputCollection[i].Name;
                }
                else if (inputPin != "") {
                    InputPinNames[i] = inputPin;
                }
            }

            for (int i = 0; i < OutputPinNames.Length; i++) {
                string outputPin = MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), "");

                if (outputPin == "" && componentMetaData_.OutputCollection.Count > i) {
                    OutputPinNames[i] = componentMetaData_.OutputCollection[i].Name;
                }
                else if (outputPin != "") {
                    OutputPinNames[i] = outputPin;
                }
            }

            // Requires at least one input and one output; fields come from input 0 paired with
            // output 0 using the InputType, OutputType and PassThrough properties.
            SourcePropertyFields = MDSSISDataStore.GatherMetaDataPropertyInFields(componentMetaData_.InputCollection[0], componentMetaData_.OutputCollection[0], "InputType", "OutputType", "PassThrough");

            // Lookup fields need a fifth output; with four or fewer outputs the one-entry array
            // below is used and InputCollection[1] is never read.
            if (componentMetaData_.OutputCollection.Count > 4) {
                LookupPropertyFields = MDSSISDataStore.GatherMetaDataPropertyInFields(componentMetaData_.InputCollection[1], componentMetaData_.OutputCollection[4], "InputType", "OutputType", "PassThrough");
            }
            else {
                LookupPropertyFields = new MDSSISDataStore.PropertyField[] { new MDSSISDataStore.PropertyField("BOGUS_FIELD_DO_NOT_USE", -1) };
            }

            // Short-circuits, so the first part that fails stops loading and the later parts keep
            // their previous state.
            if (!MatchUP.LoadFromMetaData(componentMetaData_, SourcePropertyFields) ||
                !Survivor.LoadFromMetaData(componentMetaData_) ||
                !LookupPassThru.LoadFromMetaData(componentMetaData_, LookupPropertyFields) ||
                !Filter.LoadFromMetaData(componentMetaData_, SourcePropertyFields)) {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes the configuration back to metadata and reshapes the outputs. Column custom
        /// properties are cleared before the parts write theirs. Names are applied before outputs
        /// are matched by name. Unused columns and the lookup output are removed only after every
        /// part has saved.
        /// </summary>
        public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_) {
            // Design-time interface passed to each part and used to delete columns.
            IDTSDesigntimeComponent100 design = componentMetaData_.Instantiate();

            MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, "MatchUPVersion", MDSSISDataStore.GetVersion());

            MDSSISDataStore.ClearColumnCustomProperties(componentMetaData_);

            // Every name is saved as a property even when empty, but an input is renamed only when
            // its name is non-empty and an input exists at that position.
            for (int i = 0; i < InputPinNames.Length; i++) {
                MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), InputPinNames[i]);

                if (InputPinNames[i] != "" && i < componentMetaData_.InputCollection.Count) {
                    componentMetaData_.InputCollection[i].Name = InputPinNames[i];
                }
            }

            for (int i = 0; i < OutputPinNames.Length; i++) {
                MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), OutputPinNames[i]);

                if (OutputPinNames[i] != "" && i < componentMetaData_.OutputCollection.Count) {
                    componentMetaData_.OutputCollection[i].Name = OutputPinNames[i];
                }
            }

            // The last attached input named "MatchUP Lookup Input" wins; stays -1 when none is
            // attached.
            int lookupPos = -1;

            for (int i = 0; i < componentMetaData_.InputCollection.Count; i++) {
                if (componentMetaData_.InputCollection[i].Name == "MatchUP Lookup Input" && componentMetaData_.InputCollection[i].IsAttached) {
                    lookupPos = i;
                }
            }

            // outputPins tracks slots 0 to 3 and lookupOut slot 4, each holding the
            // OutputCollection position whose name equals that pin name, or -1.
            int[] outputPins = new int[4];
            int[] lookupOut = new int[1];

            MDSSISDataStore.Populate<int>(outputPins, -1);
            MDSSISDataStore.Populate<int>(lookupOut, -1);

            for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++) {
                for (int j = 0; j < outputPins.Length; j++) {
                    if (componentMetaData_.OutputCollection[i].Name == OutputPinNames[j]) {
                        outputPins[j] = i;
                    }
                }
                for (int j = 0; j < lookupOut.Length; j++) {
                    if (componentMetaData_.OutputCollection[i].Name == OutputPinNames[4 + j]) {
                        lookupOut[j] = i;
                    }
                }
            }

            // When no output carries the slot-4 name, a new one is appended, so its position is
            // Count - 1.
            if (lookupOut[0] == -1) {
                IDTSOutput100 output = componentMetaData_.OutputCollection.New();
                output.Name = OutputPinNames[OutputPinNames.Length - 1];
                lookupOut[0] = componentMetaData_.OutputCollection.Count - 1;
            }

            // Stops at the first failing part; survivorship is always given positions 0 to 3, and
            // the pass-through gets the lookup position found or created above.
            if (!MatchUP.SaveToMetaData(componentMetaData_, design, SourcePropertyFields, LookupPropertyFields) ||
                !Survivor.SaveToMetaData(componentMetaData_, design, new int[] { 0, 1, 2, 3 }) ||
                !LookupPassThru.SaveToMetaData(componentMetaData_, design, lookupOut, LookupPropertyFields) ||
                !Filter.SaveToMetaData(componentMetaData_, design, SourcePropertyFields)) {
                return false;
            }

            // Works on the fixed positions 0 to 3.
            DeleteUnusedOutputColumns(componentMetaData_, design, new int[] { 0, 1, 2, 3 });

            // Removes the lookup output when no lookup input is attached or no part added columns
            // to it; an unattached lookup input therefore removes even an output created just
            // above.
            if (lookupPos == -1 || componentMetaData_.OutputCollection[lookupOut[0]].OutputColumnCollection.Count == 0) {
                componentMetaData_.OutputCollection.RemoveObjectByIndex(lookupOut[0]);
            }

            return true;
        }
        public bool LoadFromXml(string xmlFile_) {
            XmlDocument xml = new XmlDocument();
            // A null resolver keeps the loader from fetching external DTDs or entities that the
            // file references.
            xml.XmlResolver = null;

            try {
                xml.Load(xmlFile_);

                // Takes the first MatchUP element anywhere in the document.
                XmlElement root = (XmlElement)xml.GetElementsByTagName("MatchUP")[0];

                MatchUP.LoadFromXml(xml, root);
                Survivor.LoadFromXml(xml, root);
                LookupPassThru.LoadFromXml(xml, root);
                Filter.LoadFromXml(xml, root);
            }
            catch {
                // Any exception from the load or from a part gives false; parts that loaded
                // earlier keep their new values.
                return false;
            }

            return true;
        }
        public bool SaveToXml(string xmlFile_) {
            XmlDocument xml = new XmlDocument();

            try {
                // The root is attached only after every part has written into it, and the file is
                // written last, so an exception before Save leaves the file untouched.
                XmlElement root = xml.CreateElement("MatchUP");

                // Records the running version, not the Version field.
                MDSSISDataStore.SetStringInXml(xml, root, "Version", MDSSISDataStore.GetVersion());

                MatchUP.SaveToXml(xml, root);
                Survivor.SaveToXml(xml, root);
                LookupPassThru.SaveToXml(xml, root);
                Filter.SaveToXml(xml, root);

                xml.AppendChild(root);
                xml.Save(xmlFile_);
            }
            catch {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Opens the connection through the data-store helper and passes the same table and setup
        /// names to each part in turn; the connection is closed on success and when a part returns
        /// false.
        /// </summary>
        public bool LoadFromDSN(String connectionString_, String table_, String setup_) {
            OleDbConnection dsn;

            if (!MDSSISDataStore.OpenDSNSource(connectionString_, table_, setup_, out dsn)) {
                return false;
            }

            try {
                if (!MatchUP.LoadFromDSN(dsn, table_, setup_) ||
                    !Survivor.LoadFromDSN(dsn, table_, setup_) ||
                    !LookupPassThru.LoadFromDSN(dsn, table_, setup_) ||
                    !Filter.LoadFromDSN(dsn, table_, setup_)) {
                    dsn.Close();
                    return false;
                }
                dsn.Close();
            }
            catch {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Follows the same shape as LoadFromDSN, except that the target is created through
        /// CreateDSNSource before the parts write.
        /// </summary>
        public bool SaveToDSN(String connectionString_, String table_, String setup_) {
            OleDbConnection dsn;

            if (!MDSSISDataStore.CreateDSNSource(connectionString_, table_, setup_, out dsn)) {
                return false;
            }

            try {
                if (!MatchUP.SaveToDSN(dsn, table_, setup_) ||
                    !Survivor.SaveToDSN(dsn, table_, setup_) ||
                    !LookupPassThru.SaveToDSN(dsn, table_, setup_) ||
                    !Filter.SaveToDSN(dsn, table_, setup_)) {
                    dsn.Close();
                    return false;
                }
                dsn.Close();
            }
            catch {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Removes output columns that no part still needs from the given output positions. Columns
        /// are walked backwards so a deletion does not shift columns not yet visited. A column is
        /// kept when its name matches a MatchUP output field, or a survivorship column marked
        /// Output, both compared ignoring case. A column that matches only a survivorship column
        /// with Output false is deleted.
        /// </summary>
        private void DeleteUnusedOutputColumns(IDTSComponentMetaData100 metaData_, IDTSDesigntimeComponent100 design_, int[] outputPins_) {
            for (int i = 0; i < outputPins_.Length; i++) {
                for (int j = metaData_.OutputCollection[outputPins_[i]].OutputColumnCollection.Count - 1; j >= 0; j--) {
                    IDTSOutputColumn100 column = metaData_.OutputCollection[outputPins_[i]].OutputColumnCollection[j];
                    Survivorship.Column surCol = Survivor.Columns.Find(delegate(Survivorship.Column col) {
                        return String.Compare(col.Name, column.Name, true) == 0;
                    });
                    MDSSISDataStore.OutputField outField = Array.Find<MDSSISDataStore.OutputField>(MatchUP.OutputFields, delegate(MDSSISDataStore.OutputField col) {
                        return String.Compare(col.FieldName, column.Name, true) == 0;
                    });

                    if ((surCol == null && outField == null) || (surCol != null && !surCol.Output && outField == null)) {
                        design_.DeleteOutputColumn(metaData_.OutputCollection[outputPins_[i]].ID, column.ID);
                    }
                }
            }
        }
        public bool IsInputField(string field_, MatchUPObject.eRecordType type_, out string usage_) {
            return MatchUP.IsInputField(field_, type_, out usage_);
        }
        public bool IsOutputField(string field_, out string usage_) {
            return MatchUP.IsOutputField(field_, out usage_);
        }
        /// <summary>
        /// Index 2 of OutputFields is the dupe count field, as set in the MatchUPObject
        /// constructor.
        /// </summary>
        public void ChangeDupeCountFieldType(DataType dataType_) {
            MatchUP.ChangeDupeCountFieldType(dataType_);
        }
        /// <summary>
        /// Index 1 of OutputFields is the dupe group field.
        /// </summary>
        public void ChangeDupeGroupFieldType(DataType dataType_) {
            MatchUP.ChangeDupeGroupFieldType(dataType_);
        }
        /// <summary>
        /// For each buffer supplied by the runtime, finds the output with that ID at collection
        /// position j, stores the buffer at OutputBuffers[j], and records j in OutputPins for the
        /// slot whose name matches. Slots with no matching output stay -1, and at most the first
        /// five buffers are considered.
        /// </summary>
        public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_) {
            for (int i = 0; i < OutputPins.Length; i++) {
                OutputPins[i] = -1;
            }

            for (int i = 0; i < outputs_ && i < OutputBuffers.Length; i++) {
                for (int j = 0; j < componentMetaData_.OutputCollection.Count; j++) {
                    if (componentMetaData_.OutputCollection[j].ID == outputIDs_[i]) {
                        OutputBuffers[j] = buffers_[i];
                        for (int k = 0; k < OutputPins.Length; k++) {
                            if (componentMetaData_.OutputCollection[j].Name == OutputPinNames[k]) {
                                OutputPins[k] = j;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads settings, maps each attached input to slot 0 or 1 by exact name, then prepares the
        /// parts in order and stops at the first failure. Survivorship receives the source position
        /// and the OutputPins array object, and the pass-through receives the lookup position.
        /// </summary>
        public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, IDTSVariableDispenser100 varDisp_) {
            MatchUPSettings settings = new MatchUPSettings();

            settings.Load();

            // Reset so a rerun does not reuse positions or end-of-rowset flags from an earlier
            // execution.
            for (int i = 0; i < InputPins.Length; i++) {
                InputPins[i] = -1;
                EndOfInputRowSet[i] = false;
            }

            for (int i = 0; i < componentMetaData_.InputCollection.Count; i++) {
                if (componentMetaData_.InputCollection[i].IsAttached) {
                    for (int j = 0; j < InputPins.Length; j++) {
                        if (componentMetaData_.InputCollection[i].Name == InputPinNames[j]) {
                            InputPins[j] = i;
                        }
                    }
                }
            }

            return MatchUP.PreExecute(settings, componentMetaData_, bufferManager_, InputPins, varDisp_) &&
                Survivor.PreExecute(settings, componentMetaData_, bufferManager_, InputPins[0], OutputPins, varDisp_) &&
                LookupPassThru.PreExecute(settings, componentMetaData_, bufferManager_, InputPins[1]) &&
                Filter.PreExecute(settings, componentMetaData_, bufferManager_);
        }
        /// <summary>
        /// Routes each buffer by input ID. Source rows go through survivorship first and lookup
        /// rows through the pass-through first; in both cases the long value returned is passed to
        /// MatchUP together with the record type. Buffers from any other input get only the
        /// progress check.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_) {
            if (inputID_ == componentMetaData_.InputCollection[InputPins[0]].ID) {
                long srcSrv = Survivor.ProcessInput(componentMetaData_, inputID_, inBuffer_);

                MatchUP.ProcessInput(componentMetaData_, inputID_, inBuffer_, srcSrv, MatchUPObject.eRecordType.Source);
            }
            else if (inputID_ == componentMetaData_.InputCollection[InputPins[1]].ID) {
                long lpSrv = LookupPassThru.ProcessInput(componentMetaData_, inputID_, inBuffer_);

                MatchUP.ProcessInput(componentMetaData_, inputID_, inBuffer_, lpSrv, MatchUPObject.eRecordType.Lookup);
            }

            // Checked once per buffer, so a message appears only when the count lands exactly on a
            // multiple of 1000; if it rises by 300 per buffer, messages appear at 3,000 and 6,000.
            if (MatchUP.GetRecordCount() % LOG_UPDATE_INTERVAL == 0) {
                bool fireAgain = true;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Submitting record {0:n0}.", MatchUP.GetRecordCount()), "", 0, ref fireAgain);
            }
            return true;
        }
        /// <summary>
        /// Called as each input ends. Returns false while any attached, mapped input is still open,
        /// and runs the match and writes results only on the call that closes the last one.
        /// </summary>
        public bool FinalizeInput(int inputID_, IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_) {
            bool fireAgain = true;

            // Marks the slot whose input ID matches this call.
            for (int i = 0; i < EndOfInputRowSet.Length; i++) {
                if (InputPins[i] != -1 && inputID_ == componentMetaData_.InputCollection[InputPins[i]].ID) {
                    EndOfInputRowSet[i] = true;
                }
            }
            // An attached, mapped input that has not ended means results cannot be produced yet.
            for (int i = 0; i < EndOfInputRowSet.Length; i++) {
                if (!EndOfInputRowSet[i] && InputPins[i] >= 0 && componentMetaData_.InputCollection[InputPins[i]].IsAttached) {
                    return false;
                }
            }

            int curRec;
            int totRec;

            curRec = 0;
            componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Starting Processing ({0} total records).", MatchUP.GetRecordCount()), "", 0, ref fireAgain);
            // Runs the match over all submitted records between two information messages.
            MatchUP.StartProcessing();
            componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Ended Processing ({0} total records).", MatchUP.GetRecordCount()), "", 0, ref fireAgain);
            totRec = MatchUP.GetRecordCount();
            // Walks the records the engine returns; only non-source records are written here, to
            // slot 4, when the filter passes their result code and the lookup output was primed.
            while (MatchUP.GetNextRecord()) {
                if (MatchUP.GetRecordType() != MatchUPObject.eRecordType.Source) {
                    int id = 4;
                    bool pass = Filter.FilterLookupOutput(MatchUP.CalculateResultCode(MatchUP.GetCurrentRecord()), id);

                    if (pass && OutputPins[id] >= 0) {
                        // AddRow makes the new row current, so the pass-through columns and
                        // MatchUP's result columns that follow are written into that same row.
                        OutputBuffers[id].AddRow();

                        LookupPassThru.ProcessOutput(componentMetaData_, OutputPins[id], OutputBuffers[id], MatchUP.GetOffset());
                        MatchUP.ProcessOutput(OutputPins[id], OutputBuffers[id], MatchUP.GetCurrentRecord(), MatchUP.CalculateResultCode(MatchUP.GetCurrentRecord()));
                    }
                }
                // Counts every record, source ones included; with 2,500 records messages appear at
                // 1,000 and 2,000.
                if (++curRec % LOG_UPDATE_INTERVAL == 0) {
                    componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Retrieving record {0:n0} of {1:n0} total.", curRec, totRec), "", 0, ref fireAgain);
                }
            }

            // Ends the rowset on every primed buffer, including outputs that this loop never wrote
            // to.
            for (int i = 0; i < OutputBuffers.Length; i++) {
                if (OutputBuffers[i] != null) {
                    OutputBuffers[i].SetEndOfRowset();
                }
            }

            return true;
        }
        /// <summary>
        /// Lets each part finish in order; the first failure stops the rest.
        /// </summary>
        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_) {
            return MatchUP.PostExecute(componentMetaData_) &&
                Survivor.PostExecute(componentMetaData_) &&
                LookupPassThru.PostExecute(componentMetaData_) &&
                Filter.PostExecute(componentMetaData_);
        }

        public partial class MatchUPObject : MDSSISDataStore {
            #region Members
            /// <summary>
            /// Widths of the DT_WSTR columns set in the constructor: result codes, dupe group, dupe
            /// count, matchcode key and survivorship diagnostic, in that order.
            /// </summary>
            private const int szOutResultCodes = 100;
            private const int szOutDupeGroup = 8;
            private const int szOutDupeCount = 8;
            private const int szOutMatchcodeKey = 20;
            private const int szOutSurvivorshipDiagnostic = 4000;

            /// <summary>
            /// Matchcode mappings for source records; list order gives the ordinal that
            /// IsInputField reports.
            /// </summary>
            public List<MapField> SourceMappings = new List<MapField>();
            /// <summary>
            /// Matchcode mappings checked for every non-source record type.
            /// </summary>
            public List<MapField> LookupMappings = new List<MapField>();
            /// <summary>
            /// One entry per eOutputFields value; the constructor fills indexes 0 to 4.
            /// </summary>
            public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];
            public DataType OutputDupeGroupDataType = DataType.DT_WSTR;
            public DataType OutputDupeCountDataType = DataType.DT_WSTR;
            public eLookupBehavior LookupBehavior;
            public bool NoPurge;
            public String DefaultCountry = "US";
            public String MatchcodeName = "";
            private MatchUPData Parent = null;
            private mdReadWrite ReadWrite;
            private mdHybrid Hybrid;
            private bool UsingLookup;
            /// <summary>
            /// Five rows, one per output slot, by one column per eOutputFields value.
            /// </summary>
            private int[,] OutputMappings = new int[5, Enum.GetValues(typeof(eOutputFields)).Length];
            private int TotalRecords;
            private List<DupeRecord> DupeBuffer = new List<DupeRecord>();
            private int RecordLimit;
            private bool ReadingDone;
            private int CurrentOutputRecord;
            private int CurrentDupeGroup;
            private int NonLookupCount;
            private string KeyFile;
            private bool DeleteKeyFile;
            private IDTSBufferManager100 BufferManager;
            private int[] InputPins;
            /// <summary>
            /// Four algorithms, matched in count by the four flags in GRAlgorithmEnabled.
            /// </summary>
            public eGRAlgorithm[] GRAlgorithmOrder = new eGRAlgorithm[] {eGRAlgorithm.LastUpdated, eGRAlgorithm.MostComplete, eGRAlgorithm.QualityScore, eGRAlgorithm.CustomExpression};
            public bool[] GRAlgorithmEnabled = new bool[4];
            public string GRLastUpdatedColumn = "";
            public eGRSortOrder GRLastUpdatedOrder = eGRSortOrder.Descending;
            public string[] GRMostCompleteColumns = new string[0];
            public string GRDataQualityColumn = "";
            public MDExpressionBuilderForm.eOrder GRCustomOrder;
            /// <summary>
            /// Six quality rules, matched in count by the six flags in GRDataQualityRulesEnabled.
            /// </summary>
            public eGRQualityRules[] GRDataQualityRulesOrder = new eGRQualityRules[] {eGRQualityRules.Data, eGRQualityRules.Address, eGRQualityRules.Name, eGRQualityRules.Phone, eGRQualityRules.Email, eGRQualityRules.GeoCode};
            public bool[] GRDataQualityRulesEnabled = new bool[6];
            public MatchUPEvaluator GRCustomExpression = new MatchUPEvaluator();
            private string GRFileName = "";
            private System.IO.FileStream GRFileStream = null;
            private System.IO.BinaryWriter GRWriter = null;
            private System.IO.BinaryReader GRReader = null;
            private int posGRLastUpdatedColumn = -1;
            private int[] posGRMostCompleteColumns = null;
            private int posGRDataQualityColumn = -1;
            private object typeGRCustomExpression = null;
            #endregion

            #region Constructor
            /// <summary>
            /// Keeps the parent and sets the five default output fields, all DT_WSTR with the
            /// widths above; index 1 is the dupe group and index 2 the dupe count, which the two
            /// change methods rely on.
            /// </summary>
            public MatchUPObject(MatchUPData parent_) {
                Parent = parent_;
                OutputFields[0] = new OutputField(DataType.DT_WSTR, szOutResultCodes);
                OutputFields[1] = new OutputField(DataType.DT_WSTR, szOutDupeGroup);
                OutputFields[2] = new OutputField(DataType.DT_WSTR, szOutDupeCount);
                OutputFields[3] = new OutputField(DataType.DT_WSTR, szOutMatchcodeKey);
                OutputFields[4] = new OutputField(DataType.DT_WSTR, szOutSurvivorshipDiagnostic);
            }
            #endregion

            #region Data Management
            public void ChangeDupeCountFieldType(DataType dataType_) {
                ChangeFieldType(OutputFields[2], dataType_);
            }
            public void ChangeDupeGroupFieldType(DataType dataType_) {
                ChangeFieldType(OutputFields[1], dataType_);
            }
            /// <summary>
            /// Compares names case-sensitively, unlike the case-insensitive matching elsewhere in
            /// this class's parent. Source records search SourceMappings and every other type
            /// searches LookupMappings. The first match sets usage to its 1-based ordinal; for
            /// example, the third source mapping gives Cardinal(3) followed by " Matchcode
            /// Mapping". With no match, usage is empty and the result is false.
            /// </summary>
            public bool IsInputField(string field_, eRecordType type_, out string usage_) {
                if (type_ == eRecordType.Source) {
                    for (int i = 0; i < SourceMappings.Count; i++) {
                        if (String.Compare(field_, SourceMappings[i].InputField) == 0) {
                            usage_ = String.Format("{0} Matchcode Mapping", MDSSISDataStore.Cardinal(i + 1));
                            return true;
                        }
                    }
                }
                else {
                    for (int i = 0; i < LookupMappings.Count; i++) {
                        if (String.Compare(field_, LookupMappings[i].InputField) == 0) {
                            usage_ = String.Format("{0} Matchcode Mapping", MDSSISDataStore.Cardinal(i + 1));
                            return true;
                        }
                    }
                }
                usage_ = "";
                return false;
            }
            /// <summary>
            /// Uses the inherited overload with this object's output field table and eOutputFields.
            /// </summary>
            public bool IsOutputField(string field_, out string usage_) {
                return (IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_));
            }
            /// <summary>
            /// Empties both lists; the add methods append at the end, so each new mapping takes the
            /// next ordinal.
            /// </summary>
            public void ClearMappings() {
                SourceMappings.Clear();
                LookupMappings.Clear();
            }
            /// <summary>
            /// Each list has two overloads: one pairs a field name with a matchcode mapping type,
            /// the other passes a single value.
            /// </summary>
            public void AddSourceMapping(string field_, mdMatchcode.MatchcodeMapping dataType_) {
                SourceMappings.Add(new MapField(field_, dataType_));
            }
            public void AddSourceMapping(string value_) {
                SourceMappings.Add(new MapField(value_));
            }
            public void AddLookupMapping(string field_, mdMatchcode.MatchcodeMapping dataType_) {
                LookupMappings.Add(new MapField(field_, dataType_));
            }
            public void AddLookupMapping(string value_) {
                LookupMappings.Add(new MapField(value_));
            }
            #endregion
        }
    }
}
