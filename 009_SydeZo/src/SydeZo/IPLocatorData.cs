/*
 * Configures and runs an SSIS data-flow step that looks up IP addresses through IPLocatorService.
 * Its settings are split into four MDSSISDataStore sections: lookup columns, pass-through columns,
 * result-code filters and output data types. IPLocatorData passes load, save, validate and execute
 * calls to the sections in a fixed order, and stores them as component properties, an XML file or
 * an OLE DB table. WSPreExecute builds one service per transmission thread, and WSProcessInput
 * batches rows into them and starts a worker per full batch. SubmitTransaction routes each result
 * to one of four output pins under a shared lock, and FinalizeInput then sends the last batch,
 * waits and ends the rowsets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Data.OleDb;
using System.Xml;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;
using TalriRex.Resources;

using static QuadeVik.MDSSISDataStore;

using MDDataType = Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType;

namespace SydeZo
{
    /// <summary>
    /// Owns one instance of each section, each built with a back-reference to this object, plus the
    /// run-time state for the threaded lookup; the four-entry pin arrays line up with the four
    /// filter slots in Filtering.
    /// </summary>
    public class IPLocatorData
    {
        /// <summary>
        /// Read from the IPLocatorVersion property on load; SaveToMetaData writes GetVersion()
        /// rather than this field, so it keeps the version the package was last saved with until
        /// the next save.
        /// </summary>
        public String Version;
		public String SQLVersion;
		public String LogVersion;

        public IPLocatorObject		IPLocator	= null;
        public PassThrough 			PassThru	= null;
        public Filtering			Filter		= null;
		public Options              Opts        = null;
        
		/// <summary>
		/// Filled only by LoadFromMetaData and handed to every section on both load and save, so
		/// SaveToMetaData expects a load to have run first on this instance.
		/// </summary>
		private MDSSISDataStore.PropertyField[]	PropertyFields;
		/// <summary>
		/// One lookup service per transmission thread; index i here is also the index of that
		/// service's wait handle in WaitHandles and of its row list in PassThrough.
		/// </summary>
		private IPLocatorService[]				Services;
        /// <summary>
        /// Index of the service WSProcessInput is currently filling, or -1 when none is chosen and
        /// the next row must pick one.
        /// </summary>
        private int CurrentThread;
        private int TransmissionThreads;
		private int Retries;
		private Boolean AbortOnFailure;

		/// <summary>
		/// Counts only rows written through ProcessOutput, for the progress message every 1000
		/// rows; the threaded path in SubmitTransaction writes rows without passing through it.
		/// </summary>
		private int RecordsProcessed = 0;

        /// <summary>
        /// Shared by all worker threads in SubmitTransaction to guard the result-code flags and the
        /// output buffers.
        /// </summary>
        private Object sync_ = new Object();

		/// <summary>
		/// Maps pin slot k (the order of OutputPinNames, which is also the filter order) to the
		/// index of its output in OutputCollection, or -1 when PrimeOutput matched no output to
		/// that name.
		/// </summary>
		private int[] OutputPins = new int[4];
        /// <summary>
        /// Indexed by position in OutputCollection, not by pin slot, so it is reached through
        /// OutputPins.
        /// </summary>
        private PipelineBuffer[] OutputBuffers = new PipelineBuffer[4];

		public String[] InputPinNames = new String[1];
        public String[] OutputPinNames = new String[4];

        private IPLocatorSettings settings = new IPLocatorSettings();

        /// <summary>
        /// One manual-reset event per started worker, in service index order; it grows to at most
        /// TransmissionThreads entries and after that entries are replaced in place.
        /// </summary>
        private List<System.Threading.WaitHandle> WaitHandles = new List<System.Threading.WaitHandle>();

        /// <summary>
        /// Default pin names are one-based labels and stay in place unless LoadFromMetaData finds a
        /// stored name or an existing input or output to take the name from.
        /// </summary>
        public IPLocatorData()
        {
            for (int i = 0; i < InputPinNames.Length; ++i) { InputPinNames[i] = String.Format("IPLocator Input {0}", i + 1); }
            for (int i = 0; i < OutputPinNames.Length; ++i) { OutputPinNames[i] = String.Format("IPLocator Output {0}", i + 1); }

			IPLocator = new IPLocatorObject(this);
			PassThru  = new PassThrough(this);
            Filter    = new Filtering(this);
			Opts      = new Options(this);
        }

		/// <summary>
		/// Filter never claims input columns, so only IPLocatorObject can make this true; when it
		/// does not, usage_ holds Filter's answer.
		/// </summary>
		public Boolean IsInputField(String field_, out String usage_)
		{
			if (IPLocator.IsInputField(field_, out usage_) || Filter.IsInputField(field_, out usage_)) { return true; }
			return false;
		}

		/// <summary>
		/// True when the column is one of the lookup outputs or the filter's ResultCode output; the
		/// usage text comes from the first section that matched.
		/// </summary>
		public Boolean IsOutputField(String field_, out String usage_)
		{
			if (IPLocator.IsOutputField(field_, out usage_) || Filter.IsOutputField(field_, out usage_)) { return true; }
			return false;
		}

		/// <summary>
		/// Reaches every string output except latitude and longitude, which change only through
		/// ChangeNumericFieldType.
		/// </summary>
		public void ChangeCharacterFieldType(MDDataType dataType_)
		{
            IPLocator.ChangeCharacterFieldType(dataType_);
            Filter.ChangeCharacterFieldType(dataType_);
		}

        /// <summary>
        /// Collects warnings and errors into one array that stays null when nothing is found; the
        /// pin-name checks here come before each section's own checks, and Options is not
        /// validated.
        /// </summary>
        public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, IPLocatorSettings settings_)
        {
            ErrorInfo[] errors = null; ErrorInfo[] thisErrors;

            if (settings_.IsCommunityMode())
            {
                errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, "Advanced Configuration", "edLicense", "You are running in Community Edition mode.", "Processing Community Edition mode"));
            }

            // An empty pin name is an error for each such pin, reported on its one-based edOFName
            // control.
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                if (OutputPinNames[i] == "")
                {
                    errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", String.Format("edOFName{0}", i + 1), String.Format("No Pin Name has been specified for Output Pin {0}.", i + 1), "No Output Pin Name Specified"));
                }
            }

            // Each pair is compared once, ignoring case, and reported on the later pin: "Good" at
            // pin 1 and "good" at pin 3 give one error on edOFName3. Two empty names also match
            // each other here, on top of the empty-name errors above.
            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                for (int j = i + 1; j < OutputPinNames.Length; ++j)
                {
                    if (string.Compare(OutputPinNames[i], OutputPinNames[j], true) == 0)
                    {
                        errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", String.Format("edOFName{0}", j + 1), String.Format("\"{0}\" is being used as an Output Pins {1} and {2}.", OutputPinNames[i], i + 1, j + 1), "Duplicate Output Pins Specified"));
                    }
                }
            }

            // Section errors follow the pin checks in lookup, pass-through, filter order; a null
            // return means that section found nothing.
            if ((thisErrors = IPLocator.Validate(metaData_, settings_)) != null) { errors = AppendErrorInfo(errors, thisErrors); }
            if ((thisErrors = PassThru.Validate(metaData_, settings_)) != null)  { errors = AppendErrorInfo(errors, thisErrors); }
            if ((thisErrors = Filter  .Validate(metaData_, settings_)) != null)  { errors = AppendErrorInfo(errors, thisErrors); }

            return errors;
        }

		/// <summary>
		/// Pin names and the column property table are read first because every section's load is
		/// given PropertyFields; the first section that returns false ends the load and leaves the
		/// later sections with their previous values.
		/// </summary>
		public Boolean LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSVariableDispenser100 variableDisp_)
		{
			Version    = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "IPLocatorVersion", "");
			SQLVersion = GetSQLVersion();
			LogVersion = GetVersion();

            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                // Stored property names are zero-based (InputPinName0) while the default labels
                // are one-based; with no stored name and one existing input, that input's current
                // name replaces "IPLocator Input 1".
                String inputPin = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), "");
                if (inputPin == "" && componentMetaData_.InputCollection.Count > i)
                {
                    InputPinNames[i] = componentMetaData_.InputCollection[i].Name;
                }
                else if (inputPin != "")
                {
                    InputPinNames[i] = inputPin;
                }
            }

            // OutputPins has the same four entries as OutputPinNames, so every output name gets
            // the same precedence as inputs: stored property, then the existing output's name,
            // then the default.
            for (int i = 0; i < OutputPins.Length; ++i)
            {
                String outputPin = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), "");
                if (outputPin == "" && componentMetaData_.OutputCollection.Count > i)
                {
                    OutputPinNames[i] = componentMetaData_.OutputCollection[i].Name;
                }
                else if (outputPin != "")
                {
                    OutputPinNames[i] = outputPin;
                }
            }

			// Gathers per-column properties under these three keys, for the sections to match
			// against their own field lists.
			PropertyFields = GatherMetaDataPropertyInFields(componentMetaData_, "InputType", "OutputType", "PassThrough");

			if (!IPLocator.LoadFromMetaData (componentMetaData_, PropertyFields)) { return false; }
            if (!PassThru.LoadFromMetaData  (componentMetaData_, PropertyFields)) { return false; }
            if (!Filter.LoadFromMetaData    (componentMetaData_, PropertyFields)) { return false; }
			if (!Opts.LoadFromMetaData      (componentMetaData_, PropertyFields)) { return false; }

			return true;
		}

		/// <summary>
		/// Writes the version and pin names, has each section write its properties and columns
		/// through the design-time interface, then removes the columns no section kept; a failing
		/// section returns false before that removal runs.
		/// </summary>
		public Boolean SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
		{
			// The design-time interface from Instantiate is what the sections and
			// DeleteUnusedMetaDataColumns use to add and remove columns.
			IDTSDesigntimeComponent100 designtime = componentMetaData_.Instantiate();

			SetCustomProperty(componentMetaData_.CustomPropertyCollection, "IPLocatorVersion", GetVersion());

			// Column custom properties are cleared before the sections write, so only what the
			// sections write now remains on the columns.
			ClearColumnCustomProperties(componentMetaData_);

            for (int i = 0; i < InputPinNames.Length; ++i)
            {
                SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("InputPinName{0}", i), InputPinNames[i]);
                // Only existing inputs are renamed and a blank name never overwrites one, while
                // the property itself is written even when blank.
                if (InputPinNames[i] != "" && i < componentMetaData_.InputCollection.Count) { componentMetaData_.InputCollection[i].Name = InputPinNames[i]; }
            }

            for (int i = 0; i < OutputPinNames.Length; ++i)
            {
                SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", i), OutputPinNames[i]);
                if (OutputPinNames[i] != "" && i < componentMetaData_.OutputCollection.Count) { componentMetaData_.OutputCollection[i].Name = OutputPinNames[i]; }
            }

			ClearColumnCustomProperties(componentMetaData_);

			if (!IPLocator.SaveToMetaData (componentMetaData_, designtime, PropertyFields)) { return false; }
			if (!PassThru.SaveToMetaData  (componentMetaData_, designtime, PropertyFields)) { return false; }
			if (!Filter.SaveToMetaData    (componentMetaData_, designtime, PropertyFields)) { return false; }
			if (!Opts.SaveToMetaData      (componentMetaData_, designtime, PropertyFields)) { return false; }

			// Runs only when all four sections saved, and works from the same PropertyFields they
			// were given.
			DeleteUnusedMetaDataColumns(componentMetaData_, designtime, PropertyFields);

			return true;
		}

		/// <summary>
		/// Any exception, such as an unreadable file, returns false; the sections' return values
		/// are not checked, so a section that reports failure does not stop the load. Each section
		/// finds its own element by tag name across the whole document.
		/// </summary>
		public Boolean LoadFromXml(String xmlFile_)
		{
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(xmlFile_);

				// Takes the first IPLocator element in document order, which is the root that
				// SaveToXml writes.
				XmlElement root = (XmlElement)doc.GetElementsByTagName("IPLocator")[0];

				IPLocator.LoadFromXml(doc, root);
				PassThru.LoadFromXml(doc, root);
                Filter.LoadFromXml(doc, root);
				Opts.LoadFromXml(doc, root);
			}
			catch { return false; }

			return true;
		}

		/// <summary>
		/// Builds the whole document in memory and writes the file only after every section has
		/// added its element, so an exception before Save leaves the file as it was and returns
		/// false.
		/// </summary>
		public Boolean SaveToXml(String xmlFile_)
		{
            XmlDocument doc = new XmlDocument();
            try
            {
                // The root shares the IPLocator tag with the element IPLocatorObject appends
                // beneath it.
                XmlElement root = doc.CreateElement("IPLocator");

				SetStringInXml(doc, root, "Version", GetVersion());

				IPLocator.SaveToXml(doc, root);
				PassThru.SaveToXml(doc, root);
				Filter.SaveToXml(doc, root);
				Opts.SaveToXml(doc, root);

                // The root is attached only after the sections have filled it.
                doc.AppendChild(root);
                doc.Save(xmlFile_);
            }
			catch { return false; }

			return true;
		}

		/// <summary>
		/// Opens the connection through CreateDSNSource, where LoadFromDSN uses OpenDSNSource; a
		/// false from the helper returns false before any section runs.
		/// </summary>
		public Boolean SaveToDSN(String connectionString_, String table_, String setup_)
		{
			OleDbConnection connection;
       		if (!CreateDSNSource(connectionString_, table_, setup_, out connection)) { return false; }

            try
            {
				// Sections save in lookup, pass-through, filter, options order, and the first
				// false closes the connection and stops.
				if (!IPLocator.SaveToDSN(connection, table_, setup_)) { connection.Close(); return false; }
				if (!PassThru .SaveToDSN(connection, table_, setup_)) { connection.Close(); return false; }
				if (!Filter   .SaveToDSN(connection, table_, setup_)) { connection.Close(); return false; }
				if (!Opts     .SaveToDSN(connection, table_, setup_)) { connection.Close(); return false; }

                connection.Close();
            }
			catch { return false; }

			return true;
		}

		/// <summary>
		/// Mirrors SaveToDSN in the same section order, reading values keyed by table_ and setup_;
		/// a failing section leaves the later ones at their current values.
		/// </summary>
		public Boolean LoadFromDSN(String connectionString_, String table_, String setup_)
		{
			OleDbConnection connection;
       		if (!OpenDSNSource(connectionString_, table_, setup_, out connection)) { return false; }

            try
            {
				if (!IPLocator.LoadFromDSN(connection, table_, setup_)) { connection.Close(); return false; }
				if (!PassThru .LoadFromDSN(connection, table_, setup_)) { connection.Close(); return false; }
				if (!Filter   .LoadFromDSN(connection, table_, setup_)) { connection.Close(); return false; }
				if (!Opts     .LoadFromDSN(connection, table_, setup_)) { connection.Close(); return false; }

                connection.Close();
            }
			catch { return false; }

			return true;
		}

		/// <summary>
		/// Has to run before any WSProcessInput: it loads the run settings from package variables,
		/// sizes the service array and PassThrough's row lists to the same thread count, resets the
		/// worker state and maps every section's columns onto the buffers.
		/// </summary>
		public Boolean WSPreExecute(PipelineComponent pipelineComponent_, IDTSComponentMetaData100 componentMetaData_,
  									IDTSBufferManager100 bufferManager_)
		{
            settings.Load(pipelineComponent_.VariableDispenser);

            // Web-appliance mode takes its own thread count; with WATransmissionThreads at 4 in
            // that mode, four services, four row lists and at most four wait handles are used.
            TransmissionThreads = (settings.ProcessingMode == IPLocatorSettings.eProcessingMode.WebAppliance) ? settings.WATransmissionThreads : settings.WSTransmissionThreads;
			Retries             = settings.WSRetries;
			AbortOnFailure      = settings.WSAbortOnFailure;

			// Every service gets the same settings object, and each holds its own batch of
			// records.
			Services = new IPLocatorService[TransmissionThreads];
			for (int i = 0; i < TransmissionThreads; ++i)
			{
				Services[i] = new IPLocatorService(this, settings);
			}

            // Starting with no handles lets the first TransmissionThreads batches take services 0,
            // 1, 2 and on in turn without waiting.
            WaitHandles = new System.Collections.Generic.List<System.Threading.WaitHandle>();
			CurrentThread = -1;

            // Credit details are shown here and again in WSPostExecute, so before and after the
            // run, when credit use is turned on.
            DisplayCreditInfo(componentMetaData_);

			if (!IPLocator.WSPreExecute(settings, componentMetaData_, bufferManager_)) { return false; }
			// Only PassThrough needs the thread count, to keep one row list per service.
			if (!PassThru .WSPreExecute(settings, componentMetaData_, bufferManager_, TransmissionThreads)) { return false; }
			if (!Filter   .WSPreExecute(settings, componentMetaData_, bufferManager_)) { return false; }

			return true;
		}

        /// <summary>
        /// Single-row path: each section sees the row, Filter picks a pin from the lookup result
        /// code, and one output row is written there; a pin holding -1 drops the row.
        /// </summary>
        public Boolean ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_)
        {
			if (!PassThru.ProcessInput (componentMetaData_, inputID_, buffer_)) { return false; }
      		if (!IPLocator.ProcessInput(componentMetaData_, inputID_, buffer_)) { return false; }
      		if (!Filter.ProcessInput   (componentMetaData_, inputID_, buffer_)) { return false; }

			// If FilterOutput returns 2 and OutputPins[2] is 0, the row goes into the buffer of
			// the first output in OutputCollection.
			int outPin = Filter.FilterOutput(IPLocator.GetResultCode());
			if (OutputPins[outPin] >= 0)
			{
				OutputBuffers[OutputPins[outPin]].AddRow();
				ProcessOutput(componentMetaData_, buffer_, OutputPins[outPin], OutputBuffers[OutputPins[outPin]], IPLocator.GetResultCode());
			}

			return true;
		}

		/// <summary>
		/// Fills the row the caller has just added: pass-through columns, then lookup columns, then
		/// the result code; a section returning false stops the method before the row is counted.
		/// </summary>
		public Boolean ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_, String resultCode)
		{
			if (!PassThru.ProcessOutput (componentMetaData_, inBuffer_, outPin_, outBuffer_)) { return false; }
      		if (!IPLocator.ProcessOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_)) { return false; }
			if (!Filter.ProcessOutput   (componentMetaData_, inBuffer_, outPin_, outBuffer_, resultCode)) { return false; }

            // Pre-increment makes the message fire at the 1000th, 2000th and later rows, never at
            // the first.
            if ((++RecordsProcessed) % 1000 == 0)
            {
                Boolean fireAgain = true;
                componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Processing Record: {0}", RecordsProcessed), "", 0, ref fireAgain);
            }

			return true;
		}

		/// <summary>
		/// Matches each buffer to its output by ID and each output to a pin slot by name, so a pin
		/// whose name matches no output keeps -1 and its rows are dropped.
		/// </summary>
		public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
		{
			// All pins are reset first, so a pin not matched in this call cannot keep a buffer
			// index from an earlier one.
			for (int i = 0; i < OutputPins.Length; ++i) { OutputPins[i] = -1; }

			// At most four buffers are taken, even when more are passed in.
			for (int i = 0; i < outputs_ && i < OutputBuffers.Length; ++i)
			{
				for (int j = 0; j < componentMetaData_.OutputCollection.Count; ++j)
				{
					if (componentMetaData_.OutputCollection[j].ID == outputIDs_[i])
					{
						// Stored by output position j, the same index OutputPins holds.
						OutputBuffers[j] = buffers_[i];

						for (int k = 0; k < OutputPinNames.Length; ++k)
						{
							// The name match here is case-sensitive, unlike the duplicate check in
							// Validate.
							if (componentMetaData_.OutputCollection[j].Name == OutputPinNames[k])
							{
								OutputPins[k] = j;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds one row to a service's batch, choosing a service when none is being filled; when
		/// the service reports its batch ready, a worker thread sends it and CurrentThread is
		/// cleared so the next row chooses again.
		/// </summary>
		public Boolean WSProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
		{
			IPLocatorService.InputRecord record = new IPLocatorService.InputRecord();
			IPLocator.WSProcessInput(componentMetaData_, inputID_, inBuffer_, ref record);

            // While fewer workers have been started than threads allowed, the next unused service
            // index is taken without waiting.
            if (CurrentThread == -1 && WaitHandles.Count < TransmissionThreads) { CurrentThread = WaitHandles.Count; }
    		else if (CurrentThread == -1)
    		{
                // Every service is in use, so this blocks until any worker's event is set; WaitAny
                // returns that handle's position, which equals its service index, and that
                // service's last submission must have succeeded or processing stops with the
                // localized error.
                CurrentThread = System.Threading.WaitHandle.WaitAny(WaitHandles.ToArray());
                if (!Services[CurrentThread].GetSubmissionResult()) { throw new Exception(IPLocator.GetLocalizedString("prcError1")); }
			}

			// The row's pass-through values go into the same service's row list, in the same order
			// as its records, so results can be joined back to them later.
			PassThru.WSProcessInput(componentMetaData_, inputID_, inBuffer_, CurrentThread);

			// A true return from PutRecord is the signal to send this service's batch now.
			if (Services[CurrentThread].PutRecord(record))
            {
                // Manual reset keeps the event set once the worker ends, so WaitAll and later
                // WaitAny calls see that worker as done until its slot gets a new event.
                System.Threading.EventWaitHandle handle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.ManualReset);

                // Copied into a local because the lambda runs later on another thread, after
                // CurrentThread has been reset to -1 below.
                int curThread = CurrentThread;
                System.Threading.Thread thread = new System.Threading.Thread(() => { SubmitTransaction(componentMetaData_, inBuffer_, curThread); handle.Set(); });

                // The first TransmissionThreads workers append; after that the reused service's
                // slot is overwritten, which keeps handle index equal to service index.
                if (WaitHandles.Count < TransmissionThreads)
                {
                    WaitHandles.Add(handle);
                }
                else
                {
                    WaitHandles[CurrentThread] = handle;
                }

                thread.Start();
                
                CurrentThread = -1;
			}

			return true;
		}

		/// <summary>
		/// Sends one service's batch, reads back each result, picks a pin from its result code and
		/// writes one output row per result. Runs on a worker thread, or on the caller from
		/// FinalizeInput. Returns the submission result, or true without sending when the batch is
		/// empty.
		/// </summary>
		private Boolean SubmitTransaction(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int currentThread_)
		{
			if (Services[currentThread_].RecordCount == 0) { return true/*Valid Success*/; }

			Boolean success = Services[currentThread_].SubmitRecordSet(componentMetaData_);

			if (success)
			{
				IPLocatorService.OutputRecord outRecord = new IPLocatorService.OutputRecord();

				// outRecord is reused for every returned record, and a false from GetRecord ends
				// the loop.
				while (Services[currentThread_].GetRecord(ref outRecord))
				{
					// FilterOutput sets flags on the shared result-code list, so the worker threads
					// call it under the lock.
					int outPin;
					lock (sync_) outPin = Filter.FilterOutput(outRecord.ResultCode);
					// The -1 check skips pins with no matching output, and the null check skips an
					// output slot that holds no buffer.
					if (OutputPins[outPin] >= 0 && OutputBuffers[OutputPins[outPin]] != null)
                    {
                        // Adding the row and filling it happen under one lock, so rows from
                        // different workers are not interleaved in a shared output buffer.
                        lock (sync_)
                        {
                            OutputBuffers[OutputPins[outPin]].AddRow();

                            // outRecord.Id indexes this service's stored pass-through rows, so
                            // each result is written beside the input columns of the row it came
                            // from.
                            PassThru.ProcessOutput(componentMetaData_, inBuffer_, OutputPins[outPin], OutputBuffers[OutputPins[outPin]], outRecord.Id, currentThread_);

                            IPLocator.ProcessOutput(componentMetaData_, inBuffer_, OutputPins[outPin], OutputBuffers[OutputPins[outPin]], outRecord);

                            Filter.ProcessOutput(componentMetaData_, inBuffer_, OutputPins[outPin], OutputBuffers[OutputPins[outPin]], outRecord.ResultCode);
                        }
					}
				}
			}

			// The row list is cleared even when the submission failed, so the service's next batch
			// starts with an empty list.
			PassThru.ClearBuffer(currentThread_);

			return success;
		}

		/// <summary>
		/// Called after the last input row: sends any partly filled batch on the calling thread,
		/// waits for every worker, throws the localized error if any submission failed, and ends
		/// each output buffer's rowset.
		/// </summary>
		public Boolean FinalizeInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
		{
			// A value other than -1 means a service holds records that were never handed to a
			// worker.
			if (CurrentThread != -1)
            {
			    SubmitTransaction(componentMetaData_, inBuffer_, CurrentThread);
			    if (!Services[CurrentThread].GetSubmissionResult()) { throw new Exception(IPLocator.GetLocalizedString("prcError1")); }
            }

            // Skipped when no worker was ever started, leaving nothing to wait for.
            if (WaitHandles.Count > 0) { System.Threading.WaitHandle.WaitAll(WaitHandles.ToArray()); }

            // Only services that have had a worker are checked, since WaitHandles holds one entry
            // per such service.
            for (int i = 0; i < WaitHandles.Count; ++i)
            {
                if (!Services[i].GetSubmissionResult()) { throw new Exception(IPLocator.GetLocalizedString("prcError1")); }
            }

			// No rows can be added to these buffers after this.
			for (int i = 0; i < OutputBuffers.Length; ++i)
			{
				if (OutputBuffers[i] != null) { OutputBuffers[i].SetEndOfRowset(); }
			}

			return true;
		}

		/// <summary>
		/// Section post steps run in lookup, pass-through, filter order, then credit details are
		/// shown again.
		/// </summary>
		public Boolean WSPostExecute(IDTSComponentMetaData100 componentMetaData_)
		{
			if (!IPLocator.WSPostExecute(componentMetaData_)) { return false; }
			if (!PassThru.WSPostExecute (componentMetaData_)) { return false; }
			if (!Filter.  WSPostExecute (componentMetaData_)) { return false; }

            DisplayCreditInfo(componentMetaData_);

			return true;
		}
	    
		/// <summary>
		/// The same end-of-rowset step FinalizeInput ends with, without sending or waiting.
		/// </summary>
		public void SetEndOfRowSet()
		{
			for (int i = 0; i < OutputBuffers.Length; ++i)
			{
				if (OutputBuffers[i] != null) { OutputBuffers[i].SetEndOfRowset(); }
			}
		}

		public Boolean PostExecute(IDTSComponentMetaData100 componentMetaData_)
		{
			if (!IPLocator.PostExecute(componentMetaData_)) { return false; }
			if (!PassThru.PostExecute (componentMetaData_)) { return false; }
			if (!Filter.  PostExecute (componentMetaData_)) { return false; }

			return true;
		}

        /// <summary>
        /// Reads the settings loaded in WSPreExecute, so it shows the credits for the license used
        /// by this run.
        /// </summary>
        private void DisplayCreditInfo(IDTSComponentMetaData100 componentMetaData_)
        {
            if (settings.OptsUseCredits)
            {
                CheckCreditInfo creditInformation = new CheckCreditInfo();
                creditInformation.ShowCreditAvailableInProcess(componentMetaData_, settings.License);
            }
        }

		/// <summary>
		/// Only latitude and longitude change; Filter has no numeric fields.
		/// </summary>
		public void ChangeNumericFieldType(MDDataType dataType_)
		{
            IPLocator.ChangeNumericFieldType(dataType_);
            Filter.ChangeNumericFieldType(dataType_);
		}

        /// <summary>
        /// Carries input columns straight to the outputs. In the threaded path it keeps, per
        /// service, a list of rows built from the input buffer when each row is read, in arrival
        /// order, so results returned later on a worker thread can be joined back to their row.
        /// </summary>
        public class PassThrough : MDSSISDataStore
		{
			/// <summary>
			/// One entry per pass-through field, built in PassThroughFields order from each field's
			/// buffer position, so Columns[i] belongs to PassThroughFields[i].
			/// </summary>
			private class PassThroughRow
            {
                public PassThroughColumn[] Columns;
                public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
                {
                    Columns = new PassThroughColumn[inputFields_.Length];

                    for (int i = 0; i < inputFields_.Length; ++i)
                    {
                        Columns[i] = new PassThroughColumn(buffer_, inputFields_[i].Position);
                    }
                }
            }

			public InputField[] PassThroughFields = null;

			/// <summary>
			/// One list of PassThroughRow per service, created in WSPreExecute and emptied by
			/// ClearBuffer after each batch.
			/// </summary>
			private ArrayList[] Buffers;

    		/// <summary>
    		/// [pin, field] gives the output column for a field on that pin; a negative value means
    		/// the field is not on that pin and is skipped.
    		/// </summary>
    		private int[,] OutputMappings;

			private IPLocatorData Parent;

			public PassThrough(IPLocatorData parent_)
			{
				InitializeLocalizedResources(typeof(IPLocatorLoc));
				Parent = parent_;
			}

			public void ClearPassThroughFields()
			{
				PassThroughFields = null;
			}

			/// <summary>
			/// Grows the array by one with a copy on each call; a null array counts as empty, so
			/// the first call makes a one-element array.
			/// </summary>
			public void AddPassThroughField(String fieldName_)
			{
				int numberOfFields = ((PassThroughFields == null) ? 0 : PassThroughFields.Length);

				InputField[] newFields = new InputField[numberOfFields + 1];
				if (numberOfFields > 0) { Array.Copy(PassThroughFields, newFields, numberOfFields); }
				newFields[numberOfFields] = new InputField(fieldName_);

				PassThroughFields = newFields;
			}

            /// <summary>
            /// Exact, case-sensitive match on the field name; a null list means there are no
            /// pass-through fields.
            /// </summary>
            public Boolean IsPassThroughField(string fieldName_)
            {
                if (PassThroughFields == null) { return false; }
                for (int i = 0; i < PassThroughFields.Length; ++i)
                {
                    if (PassThroughFields[i].FieldName == fieldName_) { return true; }
                }
                return false;
            }

			/// <summary>
			/// Fields are written only when some are set, and the base class then saves its own
			/// state.
			/// </summary>
			public override Boolean SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,
												   IDTSDesigntimeComponent100 designtimeComponent_,
        	    		 							   PropertyField[] propertyFields_)
			{
				if (PassThroughFields != null) { SavePassThroughFieldsToMetaData(componentMetaData_, designtimeComponent_, PassThroughFields, propertyFields_); }

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			public override Boolean LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,
           		   			 						 PropertyField[] propertyFields_)
			{
				// The list is passed by ref so the helper can replace it with what the metadata
				// holds.
				LoadPassThroughFieldsFromMetaData(componentMetaData_, propertyFields_, ref PassThroughFields);

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			public override Boolean LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// When the document has no PassThrough element the current list is kept.
				XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("PassThrough")[0];

				if (section != null)
				{
					LoadPassThroughFieldsFromXml(section, "Field", ref PassThroughFields);
				}

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			public override Boolean SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
           		XmlElement section = xmlDoc_.CreateElement("PassThrough");

				if (PassThroughFields != null) { SavePassThroughFieldsToXml(xmlDoc_, section, "Field", PassThroughFields); }

				xmlSection_.AppendChild(section);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			public override Boolean SaveToDSN(OleDbConnection connection_, String table_, String setup_)
			{
				if (PassThroughFields != null) { SavePassThroughFieldsToDSN(connection_, table_, setup_, "PassThrough", "Field", PassThroughFields); }

				return base.SaveToDSN(connection_, table_, setup_);
			}

			public override Boolean LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
			{
				LoadPassThroughFieldsFromDSN(connection_, table_, setup_, "PassThrough", "Field", ref PassThroughFields);

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			/// <summary>
			/// The row lists are created before mapping, so WSProcessInput can index Buffers by
			/// service number.
			/// </summary>
			public Boolean WSPreExecute(IPLocatorSettings settings_, IDTSComponentMetaData100 componentMetaData_,
      	  					  			IDTSBufferManager100 bufferManager_, int nThreads_)
			{
				Buffers = new ArrayList[nThreads_];
				for (int i = 0; i < nThreads_; ++i)
				{
					Buffers[i] = new ArrayList();
				}

				DoFieldMapping(componentMetaData_, bufferManager_);

				return true;
			}

			public Boolean WSProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_, int thread_)
			{
				// Rows are appended in the same order as the records handed to that service.
				Buffers[thread_].Add(new PassThroughRow(buffer_, PassThroughFields));

				return true;
			}

			/// <summary>
			/// Threaded output: copies the stored columns of row row_ from thread_'s list into this
			/// pin's mapped columns.
			/// </summary>
			public Boolean ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_,
      	   		 	 			     int outPin_, PipelineBuffer outBuffer_, int row_, int thread_)
			{
				for (int i = 0; i < PassThroughFields.Length; ++i)
				{
					if (OutputMappings[outPin_, i] >= 0)
					{
						PassThroughField(((PassThroughRow)Buffers[thread_][row_]).Columns[i], outBuffer_, OutputMappings[outPin_, i]);
					}
				}

				return true;
			}

			public Boolean ClearBuffer(int thread_)
			{
				Buffers[thread_].Clear();

				return true;
			}

			public Boolean WSPostExecute(IDTSComponentMetaData100 componentMetaData)
			{
				return true;
			}

			public Boolean PreExecute(IPLocatorSettings settings_, IDTSComponentMetaData100 componentMetaData_,
									  IDTSBufferManager100 bufferManager_)
			{
				DoFieldMapping(componentMetaData_, bufferManager_);

				return true;
			}

			public Boolean ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
			{
				return true;
			}

			/// <summary>
			/// Single-row output: copies each mapped field straight from the input buffer, using
			/// the column's data type as the buffer reports it.
			/// </summary>
			public Boolean ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_,
				  						 int outPin_, PipelineBuffer outBuffer_)
			{
				for (int i = 0; i < PassThroughFields.Length; ++i)
				{
					if (OutputMappings[outPin_, i] >= 0)
					{
						BufferColumn col = inBuffer_.GetColumnInfo(PassThroughFields[i].Position);
						PassThroughField(col.DataType, inBuffer_, PassThroughFields[i].Position, outBuffer_, OutputMappings[outPin_, i]);
					}
				}

				return true;
			}

			public Boolean PostExecute(IDTSComponentMetaData100 componentMetaData_)
			{
				return true;
			}

			/// <summary>
			/// Sizes the mapping table to four pins by the current field count, then resolves input
			/// positions before output columns, because both output paths read those positions.
			/// </summary>
			public void DoFieldMapping(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
			{
				OutputMappings = new int[4, PassThroughFields.Length];

				MapInputFieldsFromMetaData (componentMetaData_, bufferManager_, ref PassThroughFields);
				MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, PassThroughFields, ref OutputMappings);
			}

            /// <summary>
            /// The settings are not needed; the base class validates the metadata as it is.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, IPLocatorSettings settings_)
            {
                return Validate(metaData_);
            }
        }

    	// *************************************
    	// Class containing input & ouput fields
    	// *************************************
    	public class IPLocatorObject : MDSSISDataStore
    	{
        	/// <summary>
        	/// Widths in characters for the string output columns the constructor creates.
        	/// </summary>
        	private const int szIPAddress   = 16;
			private const int szOutLatitude  = 12;
			private const int szOutLongitude = 12;
			private const int szOutZip       = 8;
			private const int szOutDomain    = 80;
			private const int szOutName      = 80;
			private const int szOutCountry   = 80;
			private const int szOutCity = 80;
			private const int szOutAbbrev    = 40;
			private const int szOutRegion    = 80;
			private const int szOutProxyType       = 80;
			private const int szOutProxyDescription = 80;
			private const int szConnectionSpeed = 40;
			private const int szConnectionType = 40;
			private const int szUTC          = 12;
			private const int szContinent    = 40;

        	// ********************
        	// * Input field info *
        	// ********************
        	public enum eInputFields
        	{
        		InIPAddress
        	};

        	// *********************
        	// * Output field info *
        	// *********************
        	public enum eOutputFields
        	{
				OutLatitude,
				OutLongitude,
				OutZip,
				OutRegion,
				OutName,
				OutDomain,
				OutCity,
				OutCountry,
				OutAbbreviation,
				OutUTC,
				OutConnectionSpeed,
				OutConnectionType,
				OutContinent,
				OutProxyType,
				OutProxyDescription
       		};

			private IPLocatorData Parent;

			/// <summary>
			/// Both arrays are sized from the enums and indexed by enum value, so a new enum member
			/// also needs its entry in the constructor.
			/// </summary>
			public InputField [] InputFields   = new InputField [Enum.GetValues(typeof(eInputFields )).Length];
			public OutputField[] OutputFields  = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];
			/// <summary>
			/// One row of column mappings for each of the four pins, filled by
			/// MapOutputFieldsFromMetaData.
			/// </summary>
			private int[,] OutputMappings      = new int[4, Enum.GetValues(typeof(eOutputFields)).Length];

			/// <summary>
			/// Created on the first Validate and reused by later ones.
			/// </summary>
			private IPLocatorService webService = null;

			/// <summary>
			/// Set only by the single-row PreExecute, from the settings.
			/// </summary>
			private Boolean isCommunityMode = false;

			// ***********
			// Constructor
			// ***********
        	public IPLocatorObject(IPLocatorData parent_)
			{
				Parent = parent_;

				InitializeLocalizedResources(typeof(IPLocatorLoc));

				// Slots are filled by enum index, so the order of these lines does not matter;
				// every output starts as a DT_WSTR column of its listed width.
				InputFields [(int)eInputFields.InIPAddress          ] = new InputField ();

				OutputFields[(int)eOutputFields.OutLatitude         ] = new OutputField(MDDataType.DT_WSTR, szOutLatitude);
				OutputFields[(int)eOutputFields.OutLongitude        ] = new OutputField(MDDataType.DT_WSTR, szOutLongitude);
				OutputFields[(int)eOutputFields.OutZip              ] = new OutputField(MDDataType.DT_WSTR, szOutZip);
				OutputFields[(int)eOutputFields.OutDomain           ] = new OutputField(MDDataType.DT_WSTR, szOutDomain);
				OutputFields[(int)eOutputFields.OutName             ] = new OutputField(MDDataType.DT_WSTR, szOutName);
				OutputFields[(int)eOutputFields.OutCountry          ] = new OutputField(MDDataType.DT_WSTR, szOutCountry);
				OutputFields[(int)eOutputFields.OutCity ] = new OutputField(MDDataType.DT_WSTR, szOutCity);
				OutputFields[(int)eOutputFields.OutAbbreviation     ] = new OutputField(MDDataType.DT_WSTR, szOutAbbrev);
				OutputFields[(int)eOutputFields.OutRegion           ] = new OutputField(MDDataType.DT_WSTR, szOutRegion);
				OutputFields[(int)eOutputFields.OutProxyType           ] = new OutputField(MDDataType.DT_WSTR, szOutProxyType);

				OutputFields[(int)eOutputFields.OutProxyDescription           ] = new OutputField(MDDataType.DT_WSTR, szOutProxyDescription);
				OutputFields[(int)eOutputFields.OutConnectionSpeed           ] = new OutputField(MDDataType.DT_WSTR, szConnectionSpeed);
				OutputFields[(int)eOutputFields.OutConnectionType           ] = new OutputField(MDDataType.DT_WSTR, szConnectionType);
				OutputFields[(int)eOutputFields.OutUTC        ] = new OutputField(MDDataType.DT_WSTR, szUTC);
				OutputFields[(int)eOutputFields.OutContinent        ] = new OutputField(MDDataType.DT_WSTR, szContinent);
			}

			public void ChangeCharacterFieldType(MDDataType dataType_)
			{
				for (int i = 0; i < OutputFields.Length; ++i)
				{
					// Latitude and longitude are skipped here and change only through
					// ChangeNumericFieldType.
					if (i != (int)eOutputFields.OutLatitude && i != (int)eOutputFields.OutLongitude)
					{
						ChangeFieldType(OutputFields[i], dataType_);
					}
				}
			}

			public void ChangeNumericFieldType(MDDataType dataType_)
			{
				ChangeFieldType(OutputFields[(int)eOutputFields.OutLatitude ], dataType_);
				ChangeFieldType(OutputFields[(int)eOutputFields.OutLongitude], dataType_);
			}

			// *********************************************
			// Functions used by Parent to identify a column
			// *********************************************
			public Boolean IsInputField(String field_, out String usage_)
			{
    			return IsInputField (field_, InputFields, typeof(eInputFields), out usage_);
			}

			public Boolean IsOutputField(String field_, out String usage_)
			{
				return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}

			// *****************************
			// Load/Save MetaData Operations
			// *****************************
			public override Boolean SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,
												   IDTSDesigntimeComponent100 designtimeComponent_,
        	    		 							   PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 vars = componentMetaData_.CustomPropertyCollection;

				// Enum names serve as the property names, so renaming an enum member changes what
				// is stored and read back.
				SaveInputFieldsToMetaData (componentMetaData_, designtimeComponent_, InputFields , propertyFields_, Enum.GetNames(typeof(eInputFields )));
				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), 65001);

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			// --

			public override Boolean LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,
           		   			 						 PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 vars = componentMetaData_.CustomPropertyCollection;

				LoadInputFieldsFromMetaData (componentMetaData_, propertyFields_, InputFields, Enum.GetNames(typeof(eInputFields)));
				LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			// **************************
			// Load/Save XML Operations
			// **************************
			public override Boolean LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// Takes the first IPLocator element in document order.
				XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("IPLocator")[0];

				LoadInputFieldsFromXml (section, InputFields , Enum.GetNames(typeof(eInputFields )));
				LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			// --

			public override Boolean SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
           		// Appended under the parent's root, which carries the same tag.
           		XmlElement section = xmlDoc_.CreateElement("IPLocator");

				SaveInputFieldsToXml (xmlDoc_, section, InputFields , Enum.GetNames(typeof(eInputFields )));
				SaveOutputFieldsToXml(xmlDoc_, section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				xmlSection_.AppendChild(section);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			// **************************
			// Load/Save DSN Operations
			// **************************
			public override Boolean SaveToDSN(OleDbConnection connection_, String table_, String setup_)
			{
				// Rows are keyed under the IPLocator section name.
				SaveInputFieldsToDSN (connection_, table_, setup_, "IPLocator", InputFields , Enum.GetNames(typeof(eInputFields )));
				SaveOutputFieldsToDSN(connection_, table_, setup_, "IPLocator", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				return base.SaveToDSN(connection_, table_, setup_);
			}

			// --

			public override Boolean LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
			{
				LoadInputFieldsFromDSN (connection_, table_, setup_, "IPLocator", InputFields , Enum.GetNames(typeof(eInputFields )));
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "IPLocator", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			// ************************
			// Execute tree operations
			// ************************
			public Boolean WSPreExecute(IPLocatorSettings settings_, IDTSComponentMetaData100 componentMetaData_,
      	  					  			IDTSBufferManager100 bufferManager_)
			{
				// Resolves the IP column's buffer position, and each output's column for every
				// pin, before any row arrives.
				MapInputFieldsFromMetaData (componentMetaData_, bufferManager_, ref InputFields);
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
		
				return true;
			}

			// --

			public Boolean WSProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_, ref IPLocatorService.InputRecord record_)
			{
				// Only the IP address is read from the row; every other value comes from the
				// service result.
				record_.IP = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.InIPAddress].Position);
				
				return true;
			}

			/// <summary>
			/// Writes each result field into the column this pin maps for it, using the pin's row
			/// of OutputMappings.
			/// </summary>
			public Boolean ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer buffer_, int outPin_, PipelineBuffer outBuffer_,
				  						 IPLocatorService.OutputRecord record_)
			{
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutDomain        ], OutputFields[(int)eOutputFields.OutDomain        ], record_.Domain        );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutName          ], OutputFields[(int)eOutputFields.OutName          ], record_.ISPName       );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutCity         ], OutputFields[(int)eOutputFields.OutCity          ], record_.City          );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutRegion        ], OutputFields[(int)eOutputFields.OutRegion        ], record_.State_Region  );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutZip           ], OutputFields[(int)eOutputFields.OutZip           ], record_.Zip_PostalCode);
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutCountry       ], OutputFields[(int)eOutputFields.OutCountry       ], record_.Country       );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutAbbreviation  ], OutputFields[(int)eOutputFields.OutAbbreviation  ], record_.CountryAbbreviaton);

                // Latitude and longitude go out as text while their field is DT_WSTR; any other
                // type set through ChangeNumericFieldType writes them as numbers.
                if (OutputFields[(int)eOutputFields.OutLatitude].DataType == MDDataType.DT_WSTR)
                {
                    SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutLatitude       ], OutputFields[(int)eOutputFields.OutLatitude      ], record_.Latitude			  );
				    SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutLongitude      ], OutputFields[(int)eOutputFields.OutLongitude     ], record_.Longitude			  );
                }
                else
                {
                    SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutLatitude       ], OutputFields[(int)eOutputFields.OutLatitude      ], record_.Latitude			  );
				    SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutLongitude      ], OutputFields[(int)eOutputFields.OutLongitude     ], record_.Longitude			  );
                }

				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutUTC           ], OutputFields[(int)eOutputFields.OutUTC           ], record_.UTC                  );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutConnectionSpeed           ], OutputFields[(int)eOutputFields.OutConnectionSpeed           ], record_.ConnectionSpeed                  );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutConnectionType           ], OutputFields[(int)eOutputFields.OutConnectionType           ], record_.ConnectionType                  );

				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutProxyDescription    ], OutputFields[(int)eOutputFields.OutProxyDescription    ], record_.ProxyDescription  );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutProxyType    ], OutputFields[(int)eOutputFields.OutProxyType    ], record_.ProxyType  );
				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutContinent    ], OutputFields[(int)eOutputFields.OutContinent    ], record_.Continent  );

				return true;
			}

			public Boolean WSPostExecute(IDTSComponentMetaData100 componentMetaData)
			{
				return true;
			}

			public Boolean PreExecute(IPLocatorSettings settings_, IDTSComponentMetaData100 componentMetaData_,
									  IDTSBufferManager100 bufferManager_)
			{
				// Only the single-row path records community mode.
				isCommunityMode = settings_.IsCommunityMode();

				MapInputFieldsFromMetaData (componentMetaData_, bufferManager_, ref InputFields);
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				return true;
			}

			public Boolean ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_)
			{
				return true;
			}

			public Boolean ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_,
				  						 int outPin_, PipelineBuffer outBuffer_)
			{
				return true;
			}

            public String GetResultCode()
            {
                return "";
            }

			public Boolean PostExecute(IDTSComponentMetaData100 componentMetaData_)
			{
				return true;
			}

            /// <summary>
            /// Outside community mode a failed license test, or a customer status other than Valid,
            /// returns at once with just that error; the column checks below run only in community
            /// mode or once both pass.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, IPLocatorSettings settings_)
            {
                ErrorInfo[] errors = null;

                IPLocatorSettings.eLicenseTest licenseResult = settings_.TestLicense(settings_.License);

                if (!settings_.IsCommunityMode())
                {
                    String licenseMessage = String.Empty;

                    if (licenseResult != IPLocatorSettings.eLicenseTest.NoErrors)
                    {
                        errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edLicense", String.Format("IP Locator License check failed: {0}", licenseMessage), "Invalid License"));
                        return errors;
                    }
    
                    // The service is built once and kept, while test mode and the credit setting
                    // are applied on every call.
                    if (webService == null) { webService = new IPLocatorService(Parent, settings_); }

                    webService.SetIsTest(true);

                    webService.SetUseCredit(settings_.OptsUseCredits);

                    if (webService.CheckService(out licenseMessage, settings_) != IPLocatorService.eCustomerStatus.Valid)
                    {
                        errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edLicense", String.Format("IP Locator Customer ID check failed: {0}", licenseMessage), "Invalid Customer Id"));
                        return errors;
                    }
                }

				// The IP input column must be set, and a name of only spaces counts as not set.
				if (InputFields[(int)eInputFields.InIPAddress].FieldName.Trim() == "")
				{
					errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"),  eInputFields.InIPAddress.ToString(), GetLocalizedString("vldInsufficientInput"), "No Input Columns Specified"));
				}

				// ***************************
				// Check for unique input names
				// ***************************
				for (int i = 0; i < InputFields.Length; ++i)
				{
					// With a single input field the inner loop never runs, so this check raises
					// nothing until more input fields exist.
					for (int j = i + 1; j < InputFields.Length; ++j)
					{
						if (InputFields[i].FieldName != ""
						&&  string.Compare(InputFields[i].FieldName, InputFields[j].FieldName, true) == 0)
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"),  Enum.GetNames(typeof(eInputFields))[j], String.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], Enum.GetNames(typeof(eInputFields))[j]), "Duplicate Columns Specified"));
						}
					}
				}

				// ***************************
				// Check for unique output names
				// ***************************
				for (int i = 0; i < OutputFields.Length; ++i)
				{
					// Case-insensitive pairwise check, reported on the later output: two outputs
					// both named City give one error, on the second.
					for (int j = i + 1; j < OutputFields.Length; ++j)
					{
						if (OutputFields[i].FieldName != ""
						&&  string.Compare(OutputFields[i].FieldName, OutputFields[j].FieldName, true) == 0)
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputError"), Enum.GetNames(typeof(eOutputFields))[j], String.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], Enum.GetNames(typeof(eOutputFields))[j]), "Duplicate Columns Specified"));
						}
					}
				}

				// ************************************
				// Check for unique input & output names
				// ************************************
				for (int i = 0; i < OutputFields.Length; ++i)
				{
					// An output that reuses the input column's name is only a warning.
					for (int j = 0; j < InputFields.Length; ++j)
					{
						if (OutputFields[i].FieldName != ""
						&&  string.Compare(OutputFields[i].FieldName, InputFields[j].FieldName, true) == 0)
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldOutputError"), Enum.GetNames(typeof(eOutputFields))[j], String.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], Enum.GetNames(typeof(eInputFields))[j]), "Duplicate Columns Specified"));
						}
					}
				}

				// *********************************
				// Check input names against filters
				// *********************************
				for (int i = 0; i < InputFields.Length; ++i)
				{
					if (InputFields[i].FieldName != "")
					{
						String usage;

						// Filter.IsInputField never matches, so only a clash with the ResultCode
						// output can raise these errors.
						if (Parent.Filter.IsInputField(InputFields[i].FieldName, out usage))
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), usage, String.Format(GetLocalizedString("vldFilterError5"), InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], usage), GetLocalizedString("vldFilterError5t")));
						}

						if (Parent.Filter.IsOutputField(InputFields[i].FieldName, out usage))
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), usage, String.Format(GetLocalizedString("vldFilterError6"), InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], usage), GetLocalizedString("vldFilterError6t")));
						}
					}
				}

				// **********************************
				// Check output names against filters
				// **********************************
				for (int i = 0; i < OutputFields.Length; ++i)
				{
					if (OutputFields[i].FieldName != "")
					{
						String usage;

						if (Parent.Filter.IsInputField(OutputFields[i].FieldName, out usage))
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), usage, String.Format(GetLocalizedString("vldFilterError7"), OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], usage), GetLocalizedString("vldFilterError7t")));
						}

						if (Parent.Filter.IsOutputField(OutputFields[i].FieldName, out usage))
						{
							errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldFilterError"), usage, String.Format(GetLocalizedString("vldFilterError8"), OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], usage), GetLocalizedString("vldFilterError8t")));
						}
					}
				}

                // ************************** 
                // Check for correct data types
                // **************************
                for (int i = 0; i < InputFields.Length; ++i)
				{
                    MDDataType foundDataType;
                    // Only columns found in the first input collection are type-checked; a name
                    // not found there raises no type error.
                    if (FieldDataType(InputFields[i].FieldName, metaData_.InputCollection[0].InputColumnCollection, out foundDataType))
                    {
                        if (foundDataType != MDDataType.DT_STR
                        &&  foundDataType != MDDataType.DT_WSTR
                        &&  foundDataType != MDDataType.DT_NTEXT)
                        {
                            errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldInputError"), Enum.GetNames(typeof(eInputFields))[i], String.Format("Input \"{0}\" has a {1} data type, which does not contain IP addresses.", InputFields[i].FieldName, foundDataType.ToString()), "Incorrect Column Data Type"));
                        }
                    }
                }

                for (int i = 0; i < OutputFields.Length; ++i)
				{
                    MDDataType foundDataType;
                    // Outputs may be text or numeric types, since latitude and longitude can be
                    // numeric.
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out foundDataType))
                    {
                        if (foundDataType != MDDataType.DT_STR
                        &&  foundDataType != MDDataType.DT_WSTR
                        &&  foundDataType != MDDataType.DT_NTEXT
                        &&  foundDataType != MDDataType.DT_NUMERIC
                        &&  foundDataType != MDDataType.DT_DECIMAL
                        &&  foundDataType != MDDataType.DT_R4
                        &&  foundDataType != MDDataType.DT_R8
                        &&  foundDataType != MDDataType.DT_TEXT)
                        {
                            errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldOutputError"), Enum.GetNames(typeof(eOutputFields))[i], String.Format("Output \"{0}\" has a {1} data type, which cannot store output columns.", OutputFields[i].FieldName, foundDataType.ToString()), "Incorrect Column Data Type"));
                        }
                    }
                }

                return errors;
            }
		}

		/// <summary>
		/// Decides which of four output pins each record goes to. Each pin slot has a filter type
		/// and expression text; DoPreExecute compiles them into evaluators over the settings'
		/// result-code list, and FilterOutput tries them in pin order and returns the first match.
		/// It also owns the ResultCode output column.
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
			};

			private IPLocatorData Parent;

			/// <summary>
			/// Four slots, one per pin, in the same order as the parent's OutputPinNames.
			/// </summary>
			public eFilterTypes[] FilterTypes = new eFilterTypes[4];
			public String[] PreBuiltFilters   = new String[4];
			public String[] CustomFilters     = new String[4];

			public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];
			private int[,]		 OutputMappings = new int[4, Enum.GetValues(typeof(eOutputFields)).Length];

			/// <summary>
			/// Replaced in DoPreExecute by the run's settings; its ResultCodes list is the set of
			/// flags the evaluators read.
			/// </summary>
			private IPLocatorSettings Settings = new IPLocatorSettings();
			/// <summary>
			/// Null for a NoFilter slot, which FilterOutput treats as matching every record.
			/// </summary>
			private MDBinaryEvaluator[] Evaluators = new MDBinaryEvaluator[4];

			public Filtering(IPLocatorData parent_)
			{
				InitializeLocalizedResources(typeof(IPLocatorLoc));

				Parent = parent_;

				OutputFields[(int)eOutputFields.ResultCode         ] = new OutputField(MDDataType.DT_WSTR, 100);

				for (int i = 0; i < FilterTypes.Length; ++i)  { FilterTypes[i]   = eFilterTypes.NoFilter; }
				for (int i = 0; i < PreBuiltFilters.Length; ++i)   { PreBuiltFilters[i]   = ""; }
                for (int i = 0; i < CustomFilters.Length; ++i) { CustomFilters[i] = ""; }
			}

			/// <summary>
			/// No input columns belong to filtering.
			/// </summary>
			public Boolean IsInputField(String field_, out String usage_)
			{
				usage_ = "";
				return false;
			}

			public Boolean IsOutputField(String field_, out String usage_)
			{
				return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}

			public override Boolean SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,
												   IDTSDesigntimeComponent100 designtimeComponent_,
        	    		 							   PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 vars = componentMetaData_.CustomPropertyCollection;

				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), 65001);

				// Keys are one-based, FilterType1 to FilterType4, and types are stored by enum
				// name.
				for (int i = 0; i < FilterTypes.Length; ++i)   { SetCustomProperty(vars, String.Format("FilterType{0}",       i + 1), FilterTypes[i].ToString()); }
				for (int i = 0; i < PreBuiltFilters.Length; ++i)    { SetCustomProperty(vars, String.Format("PreBuiltFilter{0}",       i + 1), PreBuiltFilters[i]); }
                for (int i = 0; i < CustomFilters.Length; ++i) { SetCustomProperty(vars, String.Format("CustomFilter{0}", i + 1), CustomFilters[i]); }

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			public override Boolean LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,
           		   			 						 PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 vars = componentMetaData_.CustomPropertyCollection;

				LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// Each missing property falls back to the value already held.
				for (int i = 0; i < FilterTypes.Length; ++i)   { FilterTypes[i]   = (eFilterTypes)GetEnumeratedPropertyFromMetaData(vars, String.Format("FilterType{0}",       i + 1), typeof(eFilterTypes), (int)FilterTypes[i]); }
				for (int i = 0; i < PreBuiltFilters.Length; ++i)    { PreBuiltFilters[i]    =                  GetStringPropertyFromMetaData    (vars, String.Format("PreBuiltFilter{0}",       i + 1), PreBuiltFilters[i]   ); }
                for (int i = 0; i < CustomFilters.Length; ++i) { CustomFilters[i] = GetStringPropertyFromMetaData(vars, String.Format("CustomFilter{0}", i + 1), CustomFilters[i]); }

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			public override Boolean LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("Filtering")[0];

				LoadOutputFieldsFromXml(section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				for (int i = 0; i < FilterTypes.Length; ++i)   { FilterTypes[i]   = (eFilterTypes)GetEnumerationFromXml(section, String.Format("FilterType{0}",       i + 1), typeof(eFilterTypes), (int)FilterTypes[i]); }
				for (int i = 0; i < PreBuiltFilters.Length; ++i)    { PreBuiltFilters[i]    =                   GetStringFromXml(section, String.Format("PreBuiltFilter{0}",       i + 1), PreBuiltFilters[i]   ); }
                for (int i = 0; i < CustomFilters.Length; ++i) { CustomFilters[i] = GetStringFromXml(section, String.Format("CustomFilter{0}", i + 1), CustomFilters[i]); }

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			public override Boolean SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
           		XmlElement section = xmlDoc_.CreateElement("Filtering");

				SaveOutputFieldsToXml(xmlDoc_, section, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				for (int i = 0; i < FilterTypes.Length; ++i)   { SetStringInXml(xmlDoc_, section, String.Format("FilterType{0}",       i + 1), FilterTypes[i].ToString()); }
				for (int i = 0; i < PreBuiltFilters.Length; ++i)    { SetStringInXml(xmlDoc_, section, String.Format("PreBuiltFilter{0}",       i + 1), PreBuiltFilters[i]); }
                for (int i = 0; i < CustomFilters.Length; ++i) { SetStringInXml(xmlDoc_, section, String.Format("CustomFilter{0}", i + 1), CustomFilters[i]); }

				xmlSection_.AppendChild(section);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			public override Boolean SaveToDSN(OleDbConnection connection_, String table_, String setup_)
			{
				SaveOutputFieldsToDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				for (int i = 0; i < FilterTypes.Length; ++i)   { SetStringInDSN(connection_, table_, setup_, "Filtering", String.Format("FilterType{0}",       i + 1), FilterTypes[i].ToString()); }
				for (int i = 0; i < PreBuiltFilters.Length; ++i)    { SetStringInDSN(connection_, table_, setup_, "Filtering", String.Format("PreBuiltFilter{0}",       i + 1), PreBuiltFilters[i]); }
                for (int i = 0; i < CustomFilters.Length; ++i) { SetStringInDSN(connection_, table_, setup_, "Filtering", String.Format("CustomFilter{0}", i + 1), CustomFilters[i]); }

				return base.SaveToDSN(connection_, table_, setup_);
			}

			public override Boolean LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
			{
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "Filtering", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				for (int i = 0; i < FilterTypes.Length; ++i)   { FilterTypes[i]   = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering", String.Format("FilterType{0}",       i + 1), typeof(eFilterTypes), (int)FilterTypes[i]); }
				for (int i = 0; i < PreBuiltFilters.Length; ++i)    { PreBuiltFilters[i]    =                   GetStringFromDSN(connection_, table_, setup_, "Filtering", String.Format("PreBuiltFilter{0}",       i + 1), PreBuiltFilters[i]   ); }
                for (int i = 0; i < CustomFilters.Length; ++i) { CustomFilters[i] =                   GetStringFromDSN(connection_, table_, setup_, "Filtering", String.Format("CustomFilter{0}", i + 1), CustomFilters[i]); }

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			public Boolean WSPreExecute(IPLocatorSettings settings_, IDTSComponentMetaData100 componentMetaData_,
      	  					  			IDTSBufferManager100 bufferManager_)
			{
				DoPreExecute(settings_, componentMetaData_, bufferManager_);

				return true;
			}

			/// <summary>
			/// Sets every result code's flag from resultCode_, then returns the first pin whose
			/// evaluator is null or true. With slots Custom, NoFilter, NoFilter, NoFilter and a
			/// false custom expression, the result is 1. An evaluator that throws is passed over,
			/// and 0 is returned when nothing matches.
			/// </summary>
			public int FilterOutput(String resultCode_)
			{
                for (int i = 0; i < Settings.ResultCodes.Length; ++i)
                {
                    // Matching is by substring, so a code contained inside a longer code in
                    // resultCode_ also gets its flag set.
                    Settings.ResultCodes[i].Value = resultCode_.Contains(Settings.ResultCodes[i].Code);
                }
                                               
                for (int i = 0; i < Evaluators.Length; ++i)
                {
                    try
                    {
						if (Evaluators[i] == null || Evaluators[i].Evaluate(Settings.ResultCodes))
						{
							return i;
						}
					}
					catch {}
                }

                return 0;
			}

			/// <summary>
			/// Writes the result code text as given into this pin's ResultCode column.
			/// </summary>
			public Boolean ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_, String resultCode)
			{
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>(resultCode.Split(new Char [] {','}));
				list.Sort();
				String unknown = String.Join(",", list.ToArray());

				SetStringInBuffer (outBuffer_, OutputMappings[outPin_, (int)eOutputFields.ResultCode        ], OutputFields[(int)eOutputFields.ResultCode        ], resultCode);

                return true;
			}

			public Boolean WSPostExecute(IDTSComponentMetaData100 componentMetaData)
			{
				return true;
			}

			public Boolean PreExecute(IPLocatorSettings settings, IDTSComponentMetaData100 componentMetaData_,
									  IDTSBufferManager100 bufferManager_)
			{
				DoPreExecute(settings, componentMetaData_, bufferManager_);

				return true;
			}

			public Boolean ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
			{
				return true;
			}

			public Boolean PostExecute(IDTSComponentMetaData100 componentMetaData_)
			{
				return true;
			}

			private void DoPreExecute(IPLocatorSettings settings_, IDTSComponentMetaData100 componentMetaData_,
							  		  IDTSBufferManager100 bufferManager_)
			{
				// Runs for both the threaded and single-row paths, so both route records with the
				// same evaluators.
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				Settings = settings_;

				for (int i = 0; i < Evaluators.Length; ++i)
				{
					Evaluators[i] = null;
					// Both filter kinds compile the text held in CustomFilters[i]; PreBuiltFilters
					// is saved and loaded but not read here.
					if (FilterTypes[i] == eFilterTypes.PreBuiltFilter
					 || FilterTypes[i] == eFilterTypes.CustomFilter)
					{
						Evaluators[i] = new MDBinaryEvaluator(CustomFilters[i], Settings.ResultCodes);
						Evaluators[i].InitializeLocalizedResources(typeof(QuadeVikLoc));
					}
				}
			}

            public void ChangeCharacterFieldType(MDDataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }

            public void ChangeNumericFieldType(MDDataType dataType_)
            {
                // No numeric fields in Filtering
            }

            /// <summary>
            /// Checks the four slots three ways: each expression compiles and evaluates, at least
            /// one slot is NoFilter, and no filtered slot follows a NoFilter one. It then checks
            /// the ResultCode column's data type.
            /// </summary>
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, IPLocatorSettings settings_)
			{
				ErrorInfo[] errors = null;

				// **********************************
                // Verify formatting of pre built and custom expressions
				// **********************************
                for (int i = 0; i < FilterTypes.Length; ++i)
                {
                    if (FilterTypes[i] == eFilterTypes.PreBuiltFilter
    			     || FilterTypes[i] == eFilterTypes.CustomFilter)
		            {
						try
                        {
							// A trial Evaluate against the settings' codes catches errors that
							// appear only on evaluation; any exception becomes an error on that
							// pin's custom expression control.
							MDBinaryEvaluator testEvaluator = new MDBinaryEvaluator(CustomFilters[i], settings_.ResultCodes);
							Boolean testValue = testEvaluator.Evaluate(settings_.ResultCodes);
						}
	                    catch (Exception ex)
                        {
                            errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", String.Format("edOFCustom{0}", i + 1), String.Format("Expression \"{0}\" has an error: {1}", CustomFilters[i], ex.Message), "Invalid Expression"));
                        }
                    }
                }

                // **********************************
                // Check pin for no output
                // **********************************
                Boolean foundOne = false;
                for (int i = 0; i < FilterTypes.Length; ++i)
                {
                    // Becomes true as soon as any slot is NoFilter.
                    foundOne |= (FilterTypes[i] == eFilterTypes.NoFilter);
                }

                if (foundOne == false)
                {
                    errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, "Output Filter", "cbOFPreBuilt1", "You haven't specified '(No Filter)' for any of your output pins. Records that do not satisfy any of the specified filters will not be output (this may be your intention).", "Invalid Filter Placement"));
                }

                // **********************************
                // Check if anything is being filtered
                // **********************************
                for (int i = 0; i < FilterTypes.Length; ++i)
                {
                    // FilterOutput returns at the first NoFilter slot, so a filter after it is
                    // never reached. Each later filtered slot adds its own error: NoFilter,
                    // Custom, Custom, NoFilter gives two errors on the first pin.
                    if (FilterTypes[i] == eFilterTypes.NoFilter)
                    {
                        for (int j = i + 1; j < FilterTypes.Length; ++j)
                        {
                            if (FilterTypes[j] != eFilterTypes.NoFilter)
                            {
                                errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", String.Format("cbOFPreBuilt{0}", i + 1), String.Format("You have specified to use no filter for the {0} output pin, but then specified to use a filter on a later output pin. Filters are evaluated in order, the later filter will never be evaluated.", Cardinal(i + 1)), "Invalid Filter Placement"));
                            }
                        }
                    }
                }

                // ************************** 
                // Check for correct data types
                // **************************
                for (int i = 0; i < OutputFields.Length; ++i)
				{
                    MDDataType foundDataType;
                    // The ResultCode column has to hold text.
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out foundDataType))
                    {
                        if (foundDataType != MDDataType.DT_STR
                        &&  foundDataType != MDDataType.DT_WSTR
                        &&  foundDataType != MDDataType.DT_TEXT
                        &&  foundDataType != MDDataType.DT_NTEXT)
                        {
                            errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, "Output Filter", Enum.GetNames(typeof(eOutputFields))[i], String.Format("Output \"{0}\" has a {1} data type, which cannot store result codes.", OutputFields[i].FieldName, foundDataType.ToString()), "Incorrect Column Data Type"));
                        }
                    }
                }

				return errors;
			}
		}

		/// <summary>
		/// Keeps the chosen output data types for text columns and for latitude and longitude, both
		/// DT_WSTR by default, and saves them with the other sections.
		/// </summary>
		public class Options : MDSSISDataStore
		{
			private IPLocatorData Parent;

			public MDDataType OutputDataType = MDDataType.DT_WSTR;
			public MDDataType OutputLatLongDataType = MDDataType.DT_WSTR;

			public Options(IPLocatorData parent_)
			{
				InitializeLocalizedResources(typeof(IPLocatorLoc));

				Parent = parent_;
			}

			public override Boolean LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_,
           		   			 						 PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 vars = componentMetaData_.CustomPropertyCollection;

				OutputDataType			= (MDDataType)GetEnumeratedPropertyFromMetaData(vars, "OutputDataType"			, typeof(MDDataType), (int)OutputDataType);
				// With no OutputLatLongDataType property, the fallback is the OutputDataType value
				// just read, not the current lat/long type.
				OutputLatLongDataType   = (MDDataType)GetEnumeratedPropertyFromMetaData(vars, "OutputLatLongDataType"	, typeof(MDDataType), (int)OutputDataType);

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			public override Boolean SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,
												   IDTSDesigntimeComponent100 designtimeComponent_,
        	    		 							   PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 vars = componentMetaData_.CustomPropertyCollection;

				SetCustomProperty(vars, "OutputDataType"		 , OutputDataType.ToString());
				SetCustomProperty(vars, "OutputLatLongDataType"  , OutputLatLongDataType.ToString());

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			public override Boolean LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement section = (XmlElement)xmlDoc_.GetElementsByTagName("Options")[0];

				// A missing XML value keeps each type's current setting.
				OutputDataType			 = (MDDataType)GetEnumerationFromXml(section, "OutputDataType"			, typeof(MDDataType), (int)OutputDataType);
				OutputLatLongDataType	 = (MDDataType)GetEnumerationFromXml(section, "OutputLatLongDataType"	, typeof(MDDataType), (int)OutputLatLongDataType);

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			public override Boolean SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
           		XmlElement section = xmlDoc_.CreateElement("Options");

				SetStringInXml(xmlDoc_, section, "OutputDataType"			, OutputDataType.ToString());
				SetStringInXml(xmlDoc_, section, "OutputLatLongDataType"	, OutputLatLongDataType.ToString());

				xmlSection_.AppendChild(section);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			public override Boolean LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
			{
				OutputDataType			= (MDDataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options" ,				"OutputDataType"			, typeof(MDDataType), (int)OutputDataType);
				OutputLatLongDataType	= (MDDataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options" ,				"OutputLatLongDataType"		, typeof(MDDataType), (int)OutputLatLongDataType);

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			public override Boolean SaveToDSN(OleDbConnection connection_, String table_, String setup_)
			{
				SetStringInDSN(connection_, table_, setup_, "Options" ,				"OutputDataType"		, OutputDataType.ToString());
				SetStringInDSN(connection_, table_, setup_, "Options" ,				"OutputLatLongDataType"	, OutputLatLongDataType.ToString());

				return base.SaveToDSN(connection_, table_, setup_);
			}
		}
	}
}
