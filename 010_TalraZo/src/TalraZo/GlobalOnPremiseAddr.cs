/*
 * Runs an address-verification engine over a batch of records, as a subclass of
 * GlobalOnPremiseProcess. InitializeGlobalAddr must run first: it creates the engine, sets its
 * data path and license, loads its data files, and reports either an error or the build number
 * through the component metadata. SubmitRecordSet then logs a start message and the elapsed
 * seconds around ProcessRecords. For each record, ProcessRecords resets the engine, sets inputs by
 * matching names against cInFields, verifies, and reads outputs by matching names against
 * cOutFields. CloseOnPremiseAddr disposes the engine.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Reflection;
using TalraZo;
using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace TalraZo
{
    #region mdGlobalAddr Class

    public class GlobalOnPremiseAddr : GlobalOnPremiseProcess
    {
        /// <summary>
        /// Stays null until InitializeGlobalAddr runs, and ProcessRecords and its helpers
        /// dereference it without a check.
        /// </summary>
        private mdGlobalAddr mdGA;

        public GlobalOnPremiseAddr(GlobalVerifyData data_, GlobalVerifySettings settings_)
            : base(data_, settings_)
        {
        }

        public override void InitializeObjectsFieldList(ref List<string> InputFieldList, ref List<string> OutputFieldList)
        {
            base.InitializeObjectsFieldList(ref InputFieldList, ref OutputFieldList);

            // for mdGlobalAddr in input parameter names
            foreach (string fld in Enum.GetNames(typeof(GlobalVerifyData.AddressObject.eInputFields)))
            {
                // Replace removes every occurrence of "In", not only the prefix;
                // SetRecordForProcess strips cInFields names the same way so the names match.
                InputFieldList.Add(fld.Replace("In", ""));
            }

            // for mdGlobalAddr out parameter names

            foreach (string fld in Enum.GetNames(typeof(GlobalVerifyData.AddressObject.eOutputFields)))
            {
                // Stripped the same way as the cOutFields names in GetOutputRecordFields, which
                // look themselves up in this list.
                OutputFieldList.Add(fld.Replace("Out", ""));
            }


        }

        public void CloseOnPremiseAddr()
        {
            // Does nothing when InitializeGlobalAddr has not run.
            if (mdGA != null)
            {
                mdGA.Dispose();
            }
        }


        /// <summary>
        /// Returns false after firing an error when the license is rejected or the data files fail
        /// to load, and true after logging the build number; the cancel flag FireError returns in
        /// bStatus is not used.
        /// </summary>
        public bool InitializeGlobalAddr(IDTSComponentMetaData100 compMetaData)
        {
            bool fireAgain = true;
            bool bStatus = true;
            string errorString = "";
            this.mdGA = new mdGlobalAddr();

            // set data dir
            mdGA.SetPathToGlobalAddrFiles(this.ak.DataFilePath);
            // set license
            string license = ak.License;
            // A non-empty VariableLicense overrides ak.License.
            if (!string.IsNullOrEmpty(this.ak.VariableLicense))
            {
                license = this.ak.VariableLicense;
            }
            // The same key goes into two input parameters and into SetLicenseString, but only
            // SetLicenseString's result is checked.
            mdGA.SetInputParameter("mdAddrLicense", license);
            mdGA.SetInputParameter("mdRightFielderLicense", license);

            if (!mdGA.SetLicenseString(license))
            {
                errorString = "mdGlobalAddr license key is not valid";
                compMetaData.FireError(0, compMetaData.Name, string.Format(LocalizedResources.GetString("prcError3A"), errorString), "", 0, out bStatus);
                return false;
            }


            // initialize mdGlobalAddr
            int initResult = (int)this.mdGA.InitializeDataFiles();
            // Any non-zero result counts as failure, and the engine's initializeErrorString
            // supplies the message.
            if (initResult != 0)
            {
                errorString = mdGA.GetOutputParameter("initializeErrorString");
                compMetaData.FireError(0, compMetaData.Name, string.Format(LocalizedResources.GetString("prcError3A"), errorString), "", 0, out bStatus);
                return false;
            }

            // Get the build number
            errorString = mdGA.GetOutputParameter("buildNumber");
            compMetaData.FireInformation(0, compMetaData.Name, string.Format(LocalizedResources.GetString("prcStatus3"), errorString), "", 0, ref fireAgain);

            return true;
        }

        public override bool SubmitRecordSet(IDTSComponentMetaData100 componentMetaData_)
        {
            base.SubmitRecordSet(componentMetaData_);
            bool fireAgain = true;

            // An empty batch returns true with no log messages; otherwise the method also always
            // returns true.
            if (RecordCount == 0)
            {
                return true;
            }

            // Log to Integration Services we are starting process
            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus1A"), RecordCount, "OPAddress"), "", 0, ref fireAgain);
            // Wall-clock time, so the reported seconds cover all of ProcessRecords.
            DateTime aTime = System.DateTime.Now;

            // Process Verify
            ProcessRecords();

            TimeSpan ts = DateTime.Now - aTime;
            double UsedSeconds = ts.TotalSeconds;

            componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(LocalizedResources.GetString("prcStatus2A"), "OPAddress", UsedSeconds), "", 0, ref fireAgain);

            return true;
        }

        private void ProcessRecords()
        {
            if (RecordCount <= 0)
            {
                return;
            }

            for (int currentRecordIndex = 0; currentRecordIndex < RecordCount; currentRecordIndex++)
            {
                // Resets the engine before this record's inputs are set.
                this.mdGA.ClearProperties();

                // A record with no matching input field is skipped, and its OutputRecords entry is
                // left unchanged.
                if (SetRecordForProcess(InputRecords[currentRecordIndex].InputFields))
                {
                    this.mdGA.VerifyAddress();

                    // OutputRecords is indexed in parallel with InputRecords, so it needs at least
                    // RecordCount entries.
                    OutputRecords[currentRecordIndex].Id = InputRecords[currentRecordIndex].Id;
                    OutputRecords[currentRecordIndex].OutputFields = new List<RecField>();
                    GetOutputRecordFields(ref OutputRecords[currentRecordIndex].OutputFields);

                    OutputRecords[currentRecordIndex].Results = mdGA.GetOutputParameter("resultCodes");

                }
            }
        }
 
        /// <summary>
        /// Sets the per-record options, then copies each input whose Field equals a static
        /// cInFields field name without "In". The engine parameter name is that field's value.
        /// Returns true if any name matched, even when every matched value was empty.
        /// </summary>
        private bool SetRecordForProcess(List<RecField> InputData_)
        {

            var fieldsAdded = false;
            // NoChange and the None country both mean the engine's own default is used, so the
            // parameter is not set at all.
            if (!Data.Opts.OutputScript.ToString().Equals("NoChange"))
            {
                mdGA.SetInputParameter("outputPreference", Data.Opts.OutputScript.ToString().ToLower());
            }

            // The same separator later splits the engine's deliveryline output in
            // GetOutputRecordFields.
            mdGA.SetInputParameter("inputFormattedAddressSeparator", GetLineSeparatorOption());
            if (Data.Opts.AddrCountryOfOrigin != GlobalVerifyData.eCountryOfOrigin.None)
            {
                mdGA.SetInputParameter("countryOfOrigin", Data.Opts.AddrCountryOfOrigin.ToString());
            }

            var inFields = new cInFields();
            // These are static fields, so GetValue ignores the inFields instance it is given.
            var fieldInfo = typeof(cInFields).GetFields(BindingFlags.Public | BindingFlags.Static);

            if (InputData_.Count > 0)
            {
                foreach (var fld in fieldInfo)
                {
                    object inFld = fld.GetValue(inFields);

                    // Find returns the first match, or null when the record lacks this field.
                    RecField _temp = InputData_.Find(x => x.Field.Equals(fld.Name.Replace("In", "")));

                    if (_temp != null)
                    {
                        // Empty values are not sent, so the engine's own default applies, yet the
                        // field still counts as matched.
                        if (!System.String.IsNullOrEmpty(_temp.Value))
                        {
                            mdGA.SetInputParameter(inFld.ToString(), _temp.Value);
                        }
                        fieldsAdded = true;
                    }
                }
            }
            return fieldsAdded;
        }

        private void GetOutputRecordFields(ref List<RecField> outputFields_)
        {
            var addedDeliveryLines = false;
            if (Data.Opts.AddressStyle == GlobalVerifyData.eAddressStyles.Delivery)
            {
                string deliveryLine = mdGA.GetOutputParameter("deliveryline");
                if (!String.IsNullOrEmpty(deliveryLine))
                {
                    string[] arr = Regex.Split(deliveryLine, GetLineSeparatorOption());
                    // Always emits exactly eight OutAddressLine fields whatever OutputFieldList
                    // holds; parts beyond eight are dropped.
                    for (int i = 0; i < 8; i++)
                    {
                        string fieldName = $"OutAddressLine{i+1}";
                        if (i < arr.Length)
                        {
                            outputFields_.Add(new RecField(fieldName, arr[i]));
                        }
                        else
                        {
                            outputFields_.Add(new RecField(fieldName, ""));
                        }
                        addedDeliveryLines = true;
                    }
                }
            }

            var outFields = new cOutFields();

            FieldInfo[] fieldInfo = typeof(cOutFields).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (var fld in fieldInfo)
            {
                // Once delivery lines are added, cOutFields address-line fields are skipped so the
                // same names are not added twice.
                if (addedDeliveryLines && fld.Name.Contains("OutAddressLine"))
                {
                    continue;
                }

                object outFld = fld.GetValue(outFields);

                // Only outputs named in OutputFieldList, with "Out" removed, are read, but each is
                // stored under its full cOutFields field name.
                if (OutputFieldList.Contains(fld.Name.Replace("Out", "")))
                {
                    string temp = mdGA.GetOutputParameter(outFld.ToString());
                    // The switch has only a default branch, so every value read is added
                    // unchanged.
                    switch (temp)
                    {

                        default:
                            outputFields_.Add(new RecField(fld.Name, temp));
                            break;
                    }
                }
            }
        }
    }

    #endregion mdGlobalAddr

}
