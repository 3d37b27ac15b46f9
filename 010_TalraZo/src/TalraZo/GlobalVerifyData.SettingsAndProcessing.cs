/*
 * Runs an SSIS pipeline component that verifies name, address, phone and email data, and loads or
 * saves its settings as XML or through an OLE DB connection. PreExecute sizes batches and worker
 * slots and builds a grid of per-service objects for each slot, on the cloud side, the on-premise
 * side or both. ProcessInput sends each record to one side, adds it to every selected service's
 * bucket in the current slot, and queues SubmitTransaction on the thread pool when a bucket fills.
 * SubmitTransaction runs one worker per service, merges their results and writes rows to the
 * output picked by Filter. FinalizeInput flushes partly filled buckets and waits for every
 * submission before ending the rowsets. The methods share CurrentThread, LastThreadNum,
 * WaitHandles, LastBatchSubmitted and BatchError, so PrimeOutput and PreExecute must run before
 * any ProcessInput call.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Net;
using System.Threading;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

using QuadeVik;

namespace TalraZo
{
    public partial class GlobalVerifyData : MDSSISDataStore
    {
        #region Functions
        /// <summary>
        /// Loads the file and hands the root element to each section loader in a fixed order. Any
        /// exception makes it return false, and sections loaded before the failure keep their new
        /// values.
        /// </summary>
        public bool LoadFromXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(xmlFile_);

                // Only the first GlobalVerify element is used; any later ones are ignored.
                XmlElement root = (XmlElement)xmlDoc.GetElementsByTagName("GlobalVerify")[0];

                Name.LoadFromXml(xmlDoc, root);
                Address.LoadFromXml(xmlDoc, root);
                Phone.LoadFromXml(xmlDoc, root);
                Email.LoadFromXml(xmlDoc, root);
                PassThru.LoadFromXml(xmlDoc, root);
                Filter.LoadFromXml(xmlDoc, root);
                Opts.LoadFromXml(xmlDoc, root);
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Builds a new document with a Version entry followed by each section, then saves it. An
        /// exception returns false.
        /// </summary>
        public bool SaveToXml(string xmlFile_)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                XmlElement rootelem = xmlDoc.CreateElement("GlobalVerify");

                //Ver section
                SetStringInXml(xmlDoc, rootelem, "Version", GetVersion());

                Name.SaveToXml(xmlDoc, rootelem);
                Address.SaveToXml(xmlDoc, rootelem);
                Phone.SaveToXml(xmlDoc, rootelem);
                Email.SaveToXml(xmlDoc, rootelem);
                PassThru.SaveToXml(xmlDoc, rootelem);
                Filter.SaveToXml(xmlDoc, rootelem);
                Opts.SaveToXml(xmlDoc, rootelem);

                // The root is attached and saved only after every section has written, so a
                // failing section leaves the file untouched.
                xmlDoc.AppendChild(rootelem);
                xmlDoc.Save(xmlFile_);
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Opens the source through OpenDSNSource, then has each section read from the same
        /// connection, table and setup.
        /// </summary>
        public bool LoadFromDSN(string connectionString_, string table_, string setup_)
        {
            System.Data.OleDb.OleDbConnection conn;

            if (!OpenDSNSource(connectionString_, table_, setup_, out conn))
            {
                return false;
            }

            try
            {
                // Short-circuit evaluation stops at the first section that fails, so later
                // sections are not read. The connection is closed before returning false.
                if
                (
                    !Name.LoadFromDSN(conn, table_, setup_) ||
                    !Address.LoadFromDSN(conn, table_, setup_) ||
                    !Phone.LoadFromDSN(conn, table_, setup_) ||
                    !Email.LoadFromDSN(conn, table_, setup_) ||
                    !PassThru.LoadFromDSN(conn, table_, setup_) ||
                    !Filter.LoadFromDSN(conn, table_, setup_) ||
                    !Opts.LoadFromDSN(conn, table_, setup_))
                {
                    conn.Close();
                    return false;
                }

                conn.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Mirrors LoadFromDSN: CreateDSNSource supplies the connection, and each section writes in
        /// the same order as the XML save.
        /// </summary>
        public bool SaveToDSN(string connectionString_, string table_, string setup_)
        {
            System.Data.OleDb.OleDbConnection conn;

            if (!CreateDSNSource(connectionString_, table_, setup_, out conn))
            {
                return false;
            }

            try
            {
                // The first section that reports failure stops the chain, so later sections are
                // not written.
                if
                (
                    !Name.SaveToDSN(conn, table_, setup_) ||
                    !Address.SaveToDSN(conn, table_, setup_) ||
                    !Phone.SaveToDSN(conn, table_, setup_) ||
                    !Email.SaveToDSN(conn, table_, setup_) ||
                    !PassThru.SaveToDSN(conn, table_, setup_) ||
                    !Filter.SaveToDSN(conn, table_, setup_) ||
                    !Opts.SaveToDSN(conn, table_, setup_))
                {
                    conn.Close();
                    return false;
                }

                conn.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Rebuilds three arrays sized to the output count: expected pin names, the buffer for each
        /// output position, and a map from pin-name index to output position.
        /// </summary>
        public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            OutputPins = new int[componentMetaData_.OutputCollection.Count];
            OutputBuffers = new PipelineBuffer[componentMetaData_.OutputCollection.Count];
            OutputPinNames = new string[componentMetaData_.OutputCollection.Count];

            for (int i = 0; i < OutputPinNames.Length; i++)
            {
                // The fifth pin (index 4) is the extras output; every other pin gets a 1-based
                // name. With 6 outputs: Output 1, 2, 3, 4, Extras Output, Output 6.
                if (i == 4) {  OutputPinNames[i] = "Extras Output"; }
                else { OutputPinNames[i] = string.Format("GlobalVerify Output {0}", i+1); }
            }

            for (int i = 0; i < OutputPins.Length; i++)
            {
                // -1 marks a pin with no attached buffer. SubmitTransaction checks for this before
                // writing rows.
                OutputPins[i] = -1;
            }

            // Buffers are stored at their position in OutputCollection, and OutputPins stores that
            // same position.
            for (int i = 0; i < outputs_ && i < OutputBuffers.Length; i++)
            {
                // Finds where each supplied output ID sits in the collection. For example, if
                // output "GlobalVerify Output 2" is at position 0 and received a buffer,
                // OutputBuffers[0] gets that buffer and OutputPins[1] becomes 0.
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
        /// Caps batch size and slot count by the services in use, writes them back to Settings,
        /// resets run state, builds the service grid and validates each section. It returns false
        /// when no service is built or any section rejects its setup.
        /// </summary>
        public bool PreExecute(PipelineComponent pipelineComponent_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
        {
            //Set the maximum number of simultaneous connections
            ServicePointManager.DefaultConnectionLimit = 25;

            Settings.Load(pipelineComponent_.VariableDispenser);
            // Email or phone caps the values more tightly than address or name. For example,
            // settings of 50 records and 8 threads become 10 and 5 with email, or 50 and 8 with
            // address alone. If none of the four flags is set, both values keep their earlier
            // contents.
            if (ProcessEmail || ProcessPhone)
            {
                RecordsPerBatch = Math.Min(Settings.RecordsPerTransmission, 10);
                TransmissionThreads = Math.Min(Settings.TransmissionThreads, 5);

                // Premium phone verification replaces the capped values with the premium ones,
                // which are not capped.
                if (ProcessPhone && (Opts.PhoneVerificationOption == ePhoneVerificationOption.Premium))
                {
                    RecordsPerBatch = Settings.GetPremiumRecordsPerTransaction();
                    TransmissionThreads = Settings.GetPremiumTotalThreads();
                }
            }
            else if (ProcessAddr || ProcessName)
            {
                RecordsPerBatch = Math.Min(Settings.RecordsPerTransmission, 100);
                TransmissionThreads = Math.Min(Settings.TransmissionThreads, 10);
            }

            // Stores the values actually used, so Settings matches what the service objects and
            // slots work with.
            Settings.RecordsPerTransmission = RecordsPerBatch;
            Settings.TransmissionThreads = TransmissionThreads;
            Retries = Settings.Retries;
            AbortOnFailure = Settings.AbortOnFailure;

            //Initialize the record counter
            nRecords = 0;
            BatchError = false;

            // Must follow the assignment of TransmissionThreads, because the per-slot arrays are
            // sized by it.
            TotalServices = InitializeServicesSelected(componentMetaData_, Settings);

            // Zero means no service was selected or on-premise address setup failed.
            if (TotalServices == 0)
                return false;

            WaitHandles = new List<ManualResetEvent>();
            // -1 means no slot is open and no submission has been recorded yet.
            CurrentThread = LastThreadNum = -1;
            LastBatchSubmitted = new List<string>();

            //Display credit balance left/used
            DisplayCreditInfo(componentMetaData_);

            //Validate the component properties.
            if
            (
                Name.PreExecute(componentMetaData_, bufferManager_) &&
                Address.PreExecute(Settings, componentMetaData_, bufferManager_) &&
                Phone.PreExecute(componentMetaData_, bufferManager_) &&
                Email.PreExecute(componentMetaData_, bufferManager_) &&
                PassThru.PreExecute(componentMetaData_, bufferManager_) &&
                Filter.PreExecute(Settings, componentMetaData_, bufferManager_)
            )
            { return true; }
            
            return false;
        }
        /// <summary>
        /// Allocates per-slot arrays and fills the [service, slot] grids. Cloud objects are created
        /// only when OnPremiseOnly is false, and on-premise objects only when OnPremiseEnabled is
        /// true. Rows follow a fixed order: Address, Name, Email, Phone, skipping unselected ones.
        /// With address and phone selected and 3 slots, row 0 is address, row 1 is phone, and it
        /// returns 2.
        /// </summary>
        private int InitializeServicesSelected(IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_)
        {
            int service = 0;

            if (!OnPremiseOnly)
            {
                NameSrv = new GlobalNameService[TransmissionThreads];
                AddressSrv = new GlobalAddressService[TransmissionThreads];
                PhoneSrv = new GlobalPhoneService[TransmissionThreads];
                EmailSrv = new GlobalEmailService[TransmissionThreads];
                WebServPassThru = new ArrayList[TransmissionThreads];
            }
            OnPremisePassThru = new ArrayList[TransmissionThreads];

            if (OnPremiseEnabled)
            {   
                // Country tables are loaded from resources before any on-premise object is
                // created.
                IsoConverter.LoadIsoResourceDataFromFile(TalriRex.Properties.Resources.CountryIsoList);
                IsoConverter.LoadOldCountryResourceFromFile(TalriRex.Properties.Resources.Country);
                OnPremiseAddr = new GlobalOnPremiseAddr[TransmissionThreads];
                OnPremiseName = new GlobalOnPremiseName[TransmissionThreads];
                OnPremiseEmail = new GlobalOnPremiseEmail[TransmissionThreads];
                OnPremisePhone = new GlobalOnPremisePhone[TransmissionThreads];
            }

            if (!OnPremiseOnly)
            {
                WebServies = new GlobalCloudServices[TotalServices,TransmissionThreads];
            }
            OnPremiseProcess = new GlobalOnPremiseProcess[TotalServices, TransmissionThreads];

            for (int i=0;i<TransmissionThreads;i++)
            {
                // The counter restarts for each slot, so every slot uses the same row order. The
                // value returned is the count from the last slot, or 0 when there are no slots.
                service = 0;

                if (!OnPremiseOnly)
                {
                    WebServPassThru[i] = new ArrayList();
                }
                OnPremisePassThru[i] = new ArrayList();

                if (ProcessAddr)
                {
                    if (!OnPremiseOnly)
                    { 
                        AddressSrv[i] = new GlobalAddressService(this, settings_);
                        WebServies[service, i] = AddressSrv[i];
                    }

                    if (OnPremiseEnabled)
                    {
                        OnPremiseAddr[i] = new GlobalOnPremiseAddr(this, settings_);
                        OnPremiseProcess[service, i] = OnPremiseAddr[i];

                        // A failed address initialization abandons setup and returns 0, which
                        // PreExecute treats as failure.
                        if (!OnPremiseAddr[i].InitializeGlobalAddr(metaData_))
                        {
                            return 0;
                        }
                    }

                    service++;
                }
                if (ProcessName)
                {
                    if (!OnPremiseOnly)
                    {
                        NameSrv[i] = new GlobalNameService(this, settings_);
                        WebServies[service, i] = NameSrv[i];
                    }
                        
                    if (OnPremiseEnabled)
                    {
                        OnPremiseName[i] = new GlobalOnPremiseName(this, settings_);
                        OnPremiseProcess[service, i] = OnPremiseName[i];
                    }

                    service++;
                }
                if (ProcessEmail)
                {
                    if (!OnPremiseOnly)
                    {
                        EmailSrv[i] = new GlobalEmailService(this, settings_);
                        WebServies[service, i] = EmailSrv[i];
                    }
                    
                    if (OnPremiseEnabled)
                    {
                        OnPremiseEmail[i] = new GlobalOnPremiseEmail(this, settings_);
                        OnPremiseProcess[service, i] = OnPremiseEmail[i];
                    }

                    service++;
                }
                if (ProcessPhone)
                {
                    if (!OnPremiseOnly)
                    {
                        PhoneSrv[i] = new GlobalPhoneService(this, settings_);
                        WebServies[service, i] = PhoneSrv[i];
                    }

                    if (OnPremiseEnabled)
                    {
                        OnPremisePhone[i] = new GlobalOnPremisePhone(this, settings_);
                        OnPremiseProcess[service, i] = OnPremisePhone[i];
                    }

                    service++;
                }
            }
            return service;
        }
        /// <summary>
        /// Decides whether a record goes on-premise. In on-premise-only mode every record does.
        /// With no field map, or an empty mapped country, the record goes to the cloud. Otherwise
        /// the country comes from the InCountry column, or from the default country when it is not
        /// None, or else "USA". The first on-premise object of slot 0 then decides whether that
        /// country is selected.
        /// </summary>
        private bool RecordIsOnPremise(PipelineBuffer inBuffer_, Dictionary<string, int> FieldPos)
        {
            if (OnPremiseOnly)
                return true;

            if (FieldPos == null)
                return false;

            string strCountry = "USA";
            if (FieldPos.ContainsKey("InCountry"))
            {
                int bufIndex = FieldPos["InCountry"];
                strCountry = GetStringFromBuffer(inBuffer_, bufIndex);

                if (string.IsNullOrEmpty(strCountry)) return false;
            }
            else if (Opts.AddrDefaultCountry != eCountryOfOrigin.None)
            {
                strCountry = Opts.AddrDefaultCountry.ToString();
            }

            return OnPremiseProcess[0,0].IsOpSelectedCountry(strCountry);
        }
        /// <summary>
        /// Moves a partly filled bucket from lastThrd into currThrd so that leftover records are
        /// sent in one submission. It returns the number of records in that bucket, or 0 when there
        /// is nothing to merge.
        /// </summary>
        private int AdjustInputsBeforeAdding(int currThrd, int lastThrd, bool finalWebSet)
        {
            int count = 0;
            bool opRecords = false;

            // This branch only decides opRecords; the count found here is always replaced just
            // below.
            if (OnPremiseProcess[0,lastThrd].RecordCount < RecordsPerBatch)
            {
                count = OnPremiseProcess[0,lastThrd].RecordCount;
                opRecords = true;
            }
            else if (!OnPremiseOnly && WebServies[0,lastThrd].RecordCount < RecordsPerBatch)
            {
                count = WebServies[0,lastThrd].RecordCount;
            }

            // finalWebSet chooses which side's count is used. When it is true, the cloud buckets
            // are moved even if the on-premise check above set opRecords.
            if (finalWebSet)
            {
                count = WebServies[0,lastThrd].RecordCount;
                opRecords = false;
            }
            else
            {
                count = OnPremiseProcess[0,lastThrd].RecordCount;
            }

            //op count =0 run on prior thread
            //op count >0, current thread == last thread
            //op count >0 and != recsperbatch, adjust buckets between threads

            if (count == 0 || count == RecordsPerBatch)
            {
                // Clearing LastThreadNum stops ProcessInput from trying to adjust this bucket
                // again.
                LastThreadNum = -1;
                return 0;
            }
            else if (currThrd == lastThrd)
            {
                // Source and target are the same slot, so nothing moves and the caller submits the
                // bucket as it stands.
                return count;
            }
            else
            {
                ArrayList newPass = new ArrayList();

                // Copies the first count records of lastThrd's row 0 into positions 0..count-1 of
                // every service row in currThrd. A target counter at RecordsPerBatch is reset
                // first. For example, with a batch size of 10, moving 4 records into a full slot
                // leaves its counters at 4.
                for (int i = 0; i < TotalServices; i++)
                {
                    for (int j = 0; j < count; j++)
                    {   
                        if (opRecords)
                        {
                            if (OnPremiseProcess[i,currThrd].RecordCount == RecordsPerBatch)
                            {
                                OnPremiseProcess[i,currThrd].RecordCount = 0;
                            }
                            OnPremiseProcess[i,currThrd].RecordCount++;
                            OnPremiseProcess[i,currThrd].InputRecords[j] = OnPremiseProcess[0,lastThrd].InputRecords[j];

                            // Pass-thru entries are collected only on the first row, so each
                            // record gets exactly one entry.
                            if (i == 0 && OnPremisePassThru[lastThrd].Count > 0)
                            {
                                newPass.Add(OnPremisePassThru[lastThrd][j]);
                            }
                        }
                        else
                        {
                            if (WebServies[i,currThrd].RecordCount == RecordsPerBatch)
                            {
                                WebServies[i,currThrd].RecordCount = 0;
                            }
                            WebServies[i,currThrd].RecordCount++;
                            WebServies[i,currThrd].InputRecords[j] = WebServies[0,lastThrd].InputRecords[j];

                            if (i == 0 && WebServPassThru[lastThrd].Count > 0)
                            {
                                newPass.Add(WebServPassThru[lastThrd][j]);
                            }
                        }
                    }

                    // The source slot's counter for this row is zeroed, so the moved records are
                    // not submitted twice.
                    if (opRecords)
                        OnPremiseProcess[i,lastThrd].RecordCount = 0;
                    else
                        WebServies[i, lastThrd].RecordCount = 0;
                }

                // The target takes over the collected pass-thru list and the source list is
                // emptied. This happens only when the source had entries.
                if (newPass.Count > 0)
                {
                    if (opRecords)
                    {
                        if (OnPremisePassThru[currThrd].Count > 0) OnPremisePassThru[currThrd].Clear();
                        OnPremisePassThru[currThrd] = newPass;
                        OnPremisePassThru[lastThrd].Clear();
                    }
                    else
                    {
                        if (WebServPassThru[currThrd].Count > 0) WebServPassThru[currThrd].Clear();
                        WebServPassThru[currThrd] = newPass;
                        WebServPassThru[lastThrd].Clear();
                    }
                }

                LastThreadNum = -1;
                return count;
            }
        }
        /// <summary>
        /// Reports the credit balance only when credits are used. A non-empty license from a
        /// variable overrides the stored license.
        /// </summary>
        private void DisplayCreditInfo(IDTSComponentMetaData100 componentMetaData_)
        {
            if (Settings.OptsUseCredits)
            {
                QuadeVik.CheckCreditInfo credit = new QuadeVik.CheckCreditInfo();

                string license = Settings.License;
                if (!string.IsNullOrEmpty(Settings.VariableLicense))
                {
                    license = Settings.VariableLicense;
                }
                credit.ShowCreditAvailableInProcess(componentMetaData_, license);
            }
        }
        /// <summary>
        /// Routes one input row into the current slot's buckets. When a bucket becomes full, it
        /// queues that slot for submission and releases the slot so the next row picks a new one.
        /// </summary>
        public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
        {
            //Check for the next available thread
            if (CurrentThread == -1 && WaitHandles.Count < TransmissionThreads)
            {
                CurrentThread = WaitHandles.Count;
            }
            else if (CurrentThread == -1)
            {
                CurrentThread = WaitHandle.WaitAny(WaitHandles.ToArray());

                // Pass-thru lists that reached a full batch are emptied before the reused slot
                // takes new rows; a partial list is kept and appended to.
                if (OnPremisePassThru[CurrentThread].Count == RecordsPerBatch)
                {
                    OnPremisePassThru[CurrentThread].Clear();
                }
                if (!OnPremiseOnly && WebServPassThru[CurrentThread].Count == RecordsPerBatch)
                {
                    WebServPassThru[CurrentThread].Clear();
                }

                // A failure reported by any worker is raised on the pipeline thread once a slot
                // has been waited for.
                if (BatchError)
                {
                    throw new System.Exception(GetLocalizedString("prcError1"));
                }
            }

            //Review current bucket as we may need to adjust output
            if
            (
                !OnPremiseOnly && 
                LastThreadNum >= 0 && 
                OnPremiseEnabled && 
                TransmissionThreads > 1
                )
            {
                AdjustInputsBeforeAdding(CurrentThread, LastThreadNum, LastBatchSubmitted[LastThreadNum].Equals("OpSrv"));
            }

            ArrayList passthru = new ArrayList();

            //Initialize our input record struct with data from the buffer
            InputRecord inrecord = new InputRecord();
            // The record Id is a running count for the whole run, reset to 0 in PreExecute.
            inrecord.Id = nRecords++;
            inrecord.InputFields = new List<RecField>();

            if (OnPremiseEnabled)
            {
                // Routing is decided once per record from the Address field map; without
                // on-premise mode onPremiseRecd keeps its default.
                inrecord.onPremiseRecd = RecordIsOnPremise(inBuffer_, Address.FieldPos);
            }

            // Address runs first because the ExtraOutput lookup below searches only the fields
            // added so far.
            Address.ProcessInput(inBuffer_, ref inrecord.InputFields);
            //Check if we are using extra output, and get the recId if so
            RecField outputField = inrecord.InputFields.Find(delegate(RecField rec) { return rec.Field == "ExtraOutput"; });
            if (outputField !=null)
            {
                inrecord.ExtrasOutputId = outputField.Value;
            }
            Name.ProcessInput(inBuffer_, ref inrecord.InputFields);
            Phone.ProcessInput(inBuffer_, ref inrecord.InputFields);
            Email.ProcessInput(inBuffer_, ref inrecord.InputFields);

            //Put record into buckets awaiting validation
            bool cloudfull = false;
            bool localfull = false;
            // The record is added to every service row of the current slot on one side only. The
            // full flag keeps the value from the last row, and the other side's flag stays false.
            for (int j = 0; j < TotalServices; j++)
            {
                if (inrecord.onPremiseRecd)
                {
                    localfull = OnPremiseProcess[j, CurrentThread].FillOnPremiseBucket(inrecord);
                }
                else
                {
                    cloudfull = WebServies[j, CurrentThread].FillCloudBucket(inrecord);
                }
            }

            // One pass-thru list is appended per record on the same side and slot as its bucket,
            // so its index matches the record's position. SubmitTransaction relies on this match.
            PassThru.ProcessInput(inBuffer_, ref passthru);

            if (inrecord.onPremiseRecd)
            {
                OnPremisePassThru[CurrentThread].Add(passthru);
            }
            else
            {
                WebServPassThru[CurrentThread].Add(passthru);
            }

            //Kick off a service thread when our cloud or on premise buckets are full
            if (cloudfull | localfull)
            {
                ManualResetEvent outevent = new ManualResetEvent(false);

                if (WaitHandles.Count < TransmissionThreads)
                {
                    LastBatchSubmitted.Add("WebSrv");
                    WaitHandles.Add(outevent);
                }
                else
                {
                    WaitHandles[CurrentThread] = outevent;
                    LastBatchSubmitted[CurrentThread] = "WebSrv";
                }

                SubmitArgs submitargs = new SubmitArgs(componentMetaData_, outevent, CurrentThread);
                if (!OnPremiseOnly)
                {
                    submitargs.PassThruFields = WebServPassThru[CurrentThread];
                }

                // An on-premise batch is marked "OpSrv" only when cloud services also exist, which
                // is the only case AdjustInputsBeforeAdding reads the marker. Its pass-thru list
                // replaces the cloud default.
                if (localfull)
                {
                    if (!OnPremiseOnly)
                    {
                        LastBatchSubmitted[CurrentThread] = "OpSrv";
                    }
                    submitargs.IsOnPremiseRecords = true;
                    submitargs.PassThruFields = OnPremisePassThru[CurrentThread];
                }

                // LastThreadNum records which slot was just submitted, and -1 forces the next
                // record to pick a slot.
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.SubmitTransaction), submitargs);
                LastThreadNum = CurrentThread;
                CurrentThread = -1;
            }

            return true;
        }
        /// <summary>
        /// Flushes partly filled buckets after the last row. Then it waits for all submissions,
        /// raises any batch error and ends every attached output rowset.
        /// </summary>
        public bool FinalizeInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
        {
            //Handle anything left in the buckets after last record fetched 

            bool t = true;
            string em = string.Format("**** in Finalize()****. Thread {0}", CurrentThread);
            componentMetaData_.FireInformation(0, componentMetaData_.Name, em, "", 0, ref t);

            int lastThread = CurrentThread; //We need to retain this information for subsequent thread assignment
            int threadAssignments = WaitHandles.Count;
            // With both sides active, one open slot may hold two partial buckets, so two
            // submissions are made: on-premise first, then cloud.
            int numberSubmissions = 1;
            bool finalWebSet = false;
            if (OnPremiseEnabled && !OnPremiseOnly)
            {
                numberSubmissions = 2;
            }

            if (CurrentThread != -1)
            {
                for (int s = 0; s < numberSubmissions; s++)
                {
                    ManualResetEvent outevent = new ManualResetEvent(false);

                    // When nothing has been submitted yet, the open slot gets a new handle. With
                    // two submissions it gets two, one for each side.
                    if (threadAssignments == 0)
                    {
                        WaitHandles.Add(outevent);
                    }
                    else if (TransmissionThreads == 1)
                    {
                        numberSubmissions = 1;
                        finalWebSet = LastBatchSubmitted[CurrentThread].Equals("OpSrv");
                        WaitHandles.Add(outevent);
                    }
                    //if mixed records and more than 1 thread
                    else if (OnPremiseEnabled)
                    {
                        // Waits for any finished slot and moves the open slot's partial bucket
                        // into it. When there is nothing to move, the cloud side is marked next
                        // and the iteration is skipped without submitting.
                        CurrentThread = WaitHandle.WaitAny(WaitHandles.ToArray());

                        //mixed records - must now re-adjust buckets before submitting
                        if (AdjustInputsBeforeAdding(CurrentThread, lastThread, finalWebSet) == 0)
                        {
                            finalWebSet = true;
                            continue;
                        }

                        WaitHandles[CurrentThread] = outevent;
                    }
                    else if (WaitHandles.Count <= TransmissionThreads)
                    {
                        WaitHandles.Add(outevent);
                    }
                    else
                    {
                        WaitHandles[CurrentThread] = outevent;
                    }

                    SubmitArgs submitargs = new SubmitArgs(componentMetaData_, outevent, CurrentThread);
                    if (!OnPremiseOnly)
                    {
                        submitargs.PassThruFields = WebServPassThru[CurrentThread];
                    }

                    // The first submission that reaches here is on-premise when that side is
                    // enabled. Setting finalWebSet makes any following submission use the cloud
                    // buckets.
                    if (OnPremiseEnabled && !finalWebSet)
                    {
                        submitargs.IsOnPremiseRecords = true;
                        submitargs.PassThruFields = OnPremisePassThru[CurrentThread];
                        finalWebSet = true;
                    }

                    ThreadPool.QueueUserWorkItem(new WaitCallback(this.SubmitTransaction), submitargs);
                }
            }
            else if(TransmissionThreads>1 && threadAssignments > 0 && OnPremiseEnabled)
            {
                //Make sure all threads are done processing - we must determine what to process next
                WaitHandle.WaitAll(WaitHandles.ToArray());
                lastThread = LastThreadNum;
                finalWebSet = LastBatchSubmitted[lastThread].Equals("OpSrv");

                for (int k = 0; k < threadAssignments; k++)
                {
                    ManualResetEvent outevent = new ManualResetEvent(false);

                    // Tries each slot in turn as the target for a move. A slot that yields nothing
                    // becomes the source for the next attempt, and the first successful move is
                    // the only submission made.
                    if (AdjustInputsBeforeAdding(k, lastThread, finalWebSet) != 0)
                    {
                        WaitHandles[k] = outevent;
                        SubmitArgs submitargs = new SubmitArgs(componentMetaData_, outevent, k);
                        if (!OnPremiseOnly)
                        {
                            submitargs.PassThruFields = WebServPassThru[k];
                        }

                        if (OnPremiseEnabled && !finalWebSet)
                        {
                            submitargs.IsOnPremiseRecords = true;
                            submitargs.PassThruFields = OnPremisePassThru[k];
                            finalWebSet = true;
                        }

                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.SubmitTransaction), submitargs);

                        //Since we adjusted the last set, we know only 1 remains
                        break;
                    }
                        
                    lastThread = k;
                }
            }
                       
            //Wait for any outstanding threads to be complete
            if (WaitHandles.Count > 0)
            {
                // Every queued submission must finish before the rowsets end, and BatchError is
                // checked only after all of them have.
                WaitHandle.WaitAll(WaitHandles.ToArray());

                if (BatchError)
                {
                    throw new System.Exception(GetLocalizedString("prcError1"));
                }
            }
            

            //Mark the output buffers as ready by signaling end of data
            for (int i = 0; i < OutputBuffers.Length; i++)
            {
                // Outputs without a buffer were not attached in PrimeOutput and are skipped.
                if (OutputBuffers[i] != null)
                    OutputBuffers[i].SetEndOfRowset();
            }

            return true;
        }

        /// <summary>
        /// Runs on the thread pool for one slot. It starts one worker per service row, each with
        /// its own event, and merges their results. Each merged record goes to the pin that Filter
        /// picks from its results. The slot's event is set on both exits so that WaitAny and
        /// WaitAll in the pipeline thread can continue.
        /// </summary>
        private void SubmitTransaction(object thrdargs)
        {
            SubmitArgs args = (SubmitArgs)thrdargs;

            //Submit the records in the current buckets for validation
            ManualResetEvent[] arEvents = new ManualResetEvent[TotalServices];
            for (int i = 0; i < TotalServices; i++)
            {
                arEvents[i] = new ManualResetEvent(false);
                SubmitArgs infoNeeded = new SubmitArgs(args.CompMetaData, arEvents[i], args.CurrentThread);
                infoNeeded.IsOnPremiseRecords = args.IsOnPremiseRecords;
                if (infoNeeded.IsOnPremiseRecords)
                {
                    infoNeeded.Obj = OnPremiseProcess[i, args.CurrentThread];
                }
                else
                {
                    infoNeeded.Obj = WebServies[i, args.CurrentThread];
                }
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.SubmitToService), infoNeeded);
            }

            //Get results from validation, merge the records back together
            OutputRecord[] outrecords = GetResultsFromServices(args.CurrentThread, arEvents, args.IsOnPremiseRecords);
            // A null result means an empty bucket or a batch error, so no rows are written for
            // this slot.
            if (outrecords == null)
            {
                args.EventStatus.Set();
                return;
            }

            int n = 0;
            foreach (OutputRecord outrec in outrecords)
            {
                // Slots run at the same time but write to the shared output buffers, so each
                // record's row is built under one lock.
                lock (this)
                {
                    int pin = Filter.FilterOutput(outrec.Results);

                    // Records routed to a pin without a buffer are dropped. n still advances, so
                    // later records keep their matching pass-thru entries.
                    if (OutputPins[pin] >= 0 && OutputBuffers[OutputPins[pin]] != null)
                    {
                        OutputBuffers[OutputPins[pin]].AddRow();

                        Address.ProcessOutput(OutputPins[pin], OutputBuffers[OutputPins[pin]], outrec);
                        if (Opts.UseExtraOutput)
                        {
                            // Extras go to their own buffer in addition to the main row.
                            Address.ProcessExtrasOutput(ExtrasOutputPinNo, OutputBuffers[ExtrasOutputPinNo], outrec);
                        }
                        Name.ProcessOutput(OutputPins[pin], OutputBuffers[OutputPins[pin]], outrec);
                        Phone.ProcessOutput(OutputPins[pin], OutputBuffers[OutputPins[pin]], outrec);
                        Email.ProcessOutput(OutputPins[pin], OutputBuffers[OutputPins[pin]], outrec);
                        // n follows the order of outrecords (also past records whose output is not
                        // attached), which matches the order in which pass-thru entries were added.
                        PassThru.ProcessOutput(OutputPins[pin], OutputBuffers[OutputPins[pin]], (ArrayList)args.PassThruFields[n]);
                        Filter.ProcessOutput(args.CompMetaData, OutputPins[pin], OutputBuffers[OutputPins[pin]], outrec.Results);
                    }
                    n++;

                }

            }

            args.EventStatus.Set();
        }

        /// <summary>
        /// Runs one service's submission for a slot and always sets the event, whether the
        /// submission succeeds or fails.
        /// </summary>
        private void SubmitToService(object thrdargs)
        {
            SubmitArgs args = (SubmitArgs)thrdargs;
            if (args.IsOnPremiseRecords)
            {
                GlobalOnPremiseProcess op = (GlobalOnPremiseProcess)args.Obj;
                // All workers write to one shared flag. Only a failure writes it, so a later
                // success leaves an earlier failure in place.
                if (!op.SubmitRecordSet(args.CompMetaData))
                    BatchError = true;
                
            }
            else
            {
                GlobalCloudServices ws = (GlobalCloudServices)args.Obj;
                if (!ws.SubmitRecordSet(args.CompMetaData))
                    BatchError = true;
            }

            args.EventStatus.Set();
        }

        /// <summary>
        /// Merges one slot's results across services, or returns null. The record count comes from
        /// row 0, and a count of 0 returns without waiting. After all workers signal, a batch error
        /// from this or any earlier submission also gives null.
        /// </summary>
        private OutputRecord[] GetResultsFromServices(int thrd, ManualResetEvent[] arEvents, bool opRecords)
        {
            int count = 0;
            OutputRecord[] outrecords = null;
            if (opRecords)
            {
                count = OnPremiseProcess[0, thrd].RecordCount;
            }
            else
            {
                count = WebServies[0, thrd].RecordCount;
            }

            if (count == 0)
                return outrecords;

            WaitHandle.WaitAll(arEvents);

            if (BatchError)
            {
                return outrecords;
            }

            outrecords = new OutputRecord[count];

            // For each position, fields are appended in service-row order, and extras come from
            // the last row that has any. Each row's Results string is joined with a trailing comma
            // and then sorted.
            for (int i = 0; i < count; i++)
            {
                outrecords[i].OutputFields = new List<RecField>();
                outrecords[i].Results = "";

                if (opRecords)
                {
                    // Id here is the position within the batch, not the running record Id.
                    outrecords[i].Id = i;
                    for (int j = 0; j < TotalServices; j++)
                    {
                        if (OnPremiseProcess[j, thrd].OutputRecords[i].OutputFields.Count > 0)
                        {
                            outrecords[i].OutputFields.AddRange(OnPremiseProcess[j, thrd].OutputRecords[i].OutputFields);
                        }
                        if (OnPremiseProcess[j, thrd].OutputRecords[i].ExtrasOutputFields != null && OnPremiseProcess[j, thrd].OutputRecords[i].ExtrasOutputFields.Count > 0)
                        {
                            outrecords[i].ExtrasOutputFields = OnPremiseProcess[j, thrd].OutputRecords[i].ExtrasOutputFields;
                        }
                        outrecords[i].Results += OnPremiseProcess[j, thrd].OutputRecords[i].Results + ",";
                    }
                }
                else
                {
                    outrecords[i].Id = i;
                    for (int j = 0; j < TotalServices; j++)
                    {
                        if (WebServies[j, thrd].OutputRecords[i].OutputFields.Count > 0)
                        {
                            outrecords[i].OutputFields.AddRange(WebServies[j, thrd].OutputRecords[i].OutputFields);
                        }
                        if (WebServies[j, thrd].OutputRecords[i].ExtrasOutputFields != null && WebServies[j, thrd].OutputRecords[i].ExtrasOutputFields.Count > 0)
                        {
                            outrecords[i].ExtrasOutputFields = WebServies[j, thrd].OutputRecords[i].ExtrasOutputFields;
                        }
                        outrecords[i].Results += WebServies[j, thrd].OutputRecords[i].Results + ",";
                    }
                }

                SortResults(ref outrecords[i].Results);
            }

            return outrecords;
        }
        /// <summary>
        /// Sorts comma-separated result entries and drops entries that are a single space. For
        /// example, "B2,A1,,C3," splits into B2, A1, "", C3, "" and sorts with the empties first.
        /// The joined string ",,A1,B2,C3," is then trimmed to "A1,B2,C3". Null or empty input is
        /// left unchanged.
        /// </summary>
        private void SortResults(ref string Results)
        {
            if (string.IsNullOrEmpty(Results)) { return; }

            string[] results = Results.Split(new char[] { ',' });
            Array.Sort(results);
            string sorted = "";

            foreach (string str in results)
            {
                if (str != " ")
                {
                    sorted += str + ",";
                }
            }

            Results = sorted.Trim(new char[] { ',' });
        }
        /// <summary>
        /// Closes each slot's on-premise address object, timing each close and reporting the
        /// seconds. Slots without an address object are skipped, and the credit balance is shown
        /// again.
        /// </summary>
        public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
        {
            //Provide on premises statistics
            if (OnPremiseEnabled)
            {
                bool t = true;
                for (int i = 0; i < TransmissionThreads; i++)
                {
                    if (OnPremiseAddr[i] != null)
                    {
                        DateTime start = DateTime.Now;
                        OnPremiseAddr[i].CloseOnPremiseAddr();
                        TimeSpan duration = DateTime.Now - start;
                        double totalSeconds = duration.TotalSeconds;

                        //fire information
                        componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(GetLocalizedString("prcStatus4"), totalSeconds), "", 0, ref t);
                    }
                }
            }

            //Display credit balance left/used
            DisplayCreditInfo(componentMetaData_);
            
            return true;
        }
        #endregion Functions

        #region Subclasses
        public partial class EmailObject : MDSSISDataStore
        {
            #region Properties
            #endregion Properties

            #region Fields
            /// <summary>
            /// Keys are usages and values are column names; IsInputField matches on the value and
            /// returns the key.
            /// </summary>
            public Dictionary<string, string> InputFields;
            /// <summary>
            /// Indexed by eOutputFields value, with one string field per entry.
            /// </summary>
            public OutputField[] OutputFields;
            public List<string> SelectedOutputList;
            private Dictionary<string, int> FieldPos;
            //Mappings array for output fields
            //Rows indicate Pipeline output position
            //Columns represent the name of the Output field as defined in the eOutputFields enum
            private int[,] OutputMappings;
            GlobalVerifyData Parent;
            #endregion Fields

            #region Constructors
            /// <summary>
            /// Builds a length table keyed by each eOutputFieldSize name with "sz" removed; for
            /// example, a member szFoo becomes key Foo. It then creates a DT_STR output field for
            /// each eOutputFields value. This assumes those values run from 0 to count-1 and that
            /// every name has a matching size entry.
            /// </summary>
            public EmailObject(GlobalVerifyData parent_)
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.GlobalVerifyLoc));
                Parent = parent_;
                InputFields = new Dictionary<string, string>();

                Dictionary<string, int> _OutputFieldLengths = new Dictionary<string, int>();

                foreach (string fieldName in Enum.GetNames(typeof(eOutputFieldSize)))
                {
                    // Replace removes every "sz" in the name, not only a leading one.
                    string strippedName = fieldName.Replace("sz", "");
                    _OutputFieldLengths.Add(strippedName, (int)Enum.Parse(typeof(eOutputFieldSize), fieldName));
                }

                int outputCount = Enum.GetNames(typeof(eOutputFields)).Length;
                OutputFields = new OutputField[outputCount];
                OutputMappings = new int[5, outputCount];

                for (int i = 0; i < outputCount; i++)
                {
                    string fieldName = Enum.GetName(typeof(eOutputFields), i);
                    int length = _OutputFieldLengths[fieldName];

                    OutputFields[i] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, length);

                }

            }
            #endregion Constructors

            #region Functions
            /// <summary>
            /// Applies the new data type to every output field through the base ChangeFieldTypes.
            /// </summary>
            public void ChangeCharacterFieldType(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }
            /// <summary>
            /// Compares the column name case-insensitively against each mapped value and returns
            /// the usage of the first match in enumeration order. With no match or no mappings, it
            /// returns false and an empty usage.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kp in InputFields)
                    {
                        if (string.Compare(kp.Value, field_, true) == 0)
                        {
                            usage_ = kp.Key;
                            return true;
                        }
                    }
                }

                usage_ = "";
                return false;
            }
            /// <summary>
            /// Delegates to the base overload, using the eOutputFields enum to name the fields.
            /// </summary>
            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }
            #endregion Functions
        }

        #endregion Subclasses

    }
}
