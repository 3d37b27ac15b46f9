/*
 * Geocodes each pipeline row from an address key, using whichever local engine the license allows,
 * and writes latitude, longitude, county, place, time zone, CBSA and census fields to the output
 * buffer. PreExecute maps the input and output fields and builds the engines held in the Geo, Zip
 * and Addr fields. For each row, ProcessInput runs one lookup and records in ResultInZip which
 * engine answered; ProcessOutput and GetResultCode then read that engine's results, so these must
 * run in that order for each row. PostExecute disposes the engines. The WS methods form a separate
 * path: they map the same fields but leave every engine null, copying inputs into a web service
 * request record and writing the returned record's values into the same output slots.
 */
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Web.Services;
using System.Runtime.Serialization.Json;
using QuadeVik;
using System.Web.Script.Serialization;

namespace ValtaLia
{
	public partial class EVCData
    {   
		#region "Individual Objects"

        /// <summary>
        /// The Geo coding object
        /// </summary>
		public partial class GeoCodeObject : QuadeVik.MDSSISDataStore
		{
			#region "Pipeline methods"

            /// <summary>
            /// A standard SSIS method
            /// </summary>
            /// <param name="settings_"></param>
            /// <param name="componentMetaData_"></param>
            /// <param name="bufferManager_"></param>
            /// <returns>TRUE if no problems</returns>
			public bool PreExecute(EVCSettings settings_,Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_,Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager_)
            {
                // Map the Input fields for use in the pipeline process.
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref this.InputFields);

                // Map the Output fields for use in the pipeline process.
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, this.OutputFields, ref this.OutputMappings);

                // Figure out the license key string
                string licensekey = settings_.License;
                // A non-empty variable license overrides the license from settings. The chosen key
                // is the one given to every Geo engine created below.
                if (!String.IsNullOrEmpty(settings_.VariableLicense))
                {
                    licensekey = settings_.VariableLicense;
                }
                // All engine references and the Canada flag are cleared before any early return,
                // so a run never starts with engines left from an earlier run, and in community
                // mode ProcessOutput and GetResultCode find no engine to read.
                this.GeoBuildNumber = null;
                this.Geo = null;
				this.Zip = null;
				this.Addr = null;
                this.CanadaOnly = false;

                // Community can't do this
                if (settings_.IsCommunityMode() == true)
                {
                    // Community mode reports success without creating any engine.
                    return true;
                }

                // Initialize the WS and Geo object, if they will be needed.
                if (this.AddressSource == eAddressSource.AddressObject ||
                    (   this.AddressSource == eAddressSource.AddressKey &&
                        this.InputFields[0].FieldName != ""   ) ||
                    (   this.AddressSource == eAddressSource.SpecifiedFields &&
                        ( this.InputFields[1].FieldName != "" || 
                        this.InputFields[2].FieldName != "" || 
                        this.InputFields[3].FieldName != "" || 
                        this.InputFields[4].FieldName != "" || 
                        this.InputFields[5].FieldName != ""
                )   )   )
                {
                    
                    // Geo
                    if ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoPoint) != 0)
                    {
                        // Engines are built only when the address source can supply data: always
                        // for the address object, for the address key only when input 0 is mapped,
                        // and for specified fields when any of inputs 1 to 5 is mapped. A GeoPoint
                        // license takes priority, and the first attempt loads GeoPoint data.
                        this.Geo = new QuadeVik.mdGeo();
                        if ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
                        {
                            Geo.SetLicenseString(licensekey);
                            Geo.SetPathToGeoPointDataFiles(settings_.DataPath);
                        }
                        else
                        {
                            Geo.SetLicenseString(licensekey);
                            Geo.SetPathToGeoPointDataFiles(settings_.DataPath);
                        }

                        // When a log path is configured, the engine is told to write its log there
                        // before its data files are initialized.
                        if (!String.IsNullOrEmpty(settings_.GeoLoggingPath))
                        {
                            this.Geo.GeoWriteToLogFile(settings_.GeoLoggingPath);
                        }

                        // If the GeoPoint data fails to load, the engine is disposed and rebuilt
                        // for GeoCode data, plus GeoPoint data under the Canada license. GeoPoint
                        // is set to false to record this fallback.
                        if (this.Geo.InitializeDataFiles() != QuadeVik.mdGeo.ProgramStatus.ErrorNone)
                        {
                            this.GeoPoint = false;
                            this.Geo.Dispose();
                            this.Geo = new QuadeVik.mdGeo();
                            if ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
                            {
                                Geo.SetLicenseString(licensekey);
                                Geo.SetPathToGeoCodeDataFiles(settings_.DataPath);
                                Geo.SetPathToGeoPointDataFiles(settings_.DataPath);
                            }
                            else
                            {
                                Geo.SetLicenseString(licensekey);
                                Geo.SetPathToGeoCodeDataFiles(settings_.DataPath);
                            }

                            // A second failure ends PreExecute with false and leaves no Geo
                            // engine.
                            if (this.Geo.InitializeDataFiles() != QuadeVik.mdGeo.ProgramStatus.ErrorNone)
                            {
                                this.Geo = null;
                                return false;
                            }
                        }
                        else
                        {
                            // GeoPoint records that the GeoPoint data loaded on the first try.
                            this.GeoPoint = true;
                        }

                        // Write GeoBuildNumber to log
                        bool cancFire = true;
                        // The build number is reported as an information event. Builds above 2949
                        // also report the engine's last usage message, split on CRLF or LF so that
                        // each line becomes its own event. A non-numeric build string makes
                        // Convert.ToInt32 throw out of PreExecute.
                        this.GeoBuildNumber = this.Geo.GetBuildNumber();
                        componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("GeoCoder build: {0}", this.GeoBuildNumber), "", 0, ref cancFire);
                        if (Convert.ToInt32(this.GeoBuildNumber) > 2949)
                        {
                            string usageInfo = this.Geo.GetLastUsageLogMessage();
                            string[] usageInfoLog = usageInfo.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                            foreach (string line in usageInfoLog)
                            {
                                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("GeoCoder LastUsage: {0}", line), "", 0, ref cancFire);
                            }
                        }
                    }
                    // GeoCode
                    else if ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoCode) != 0)
                    {
                        // With GeoCode but no GeoPoint license, the engine loads GeoCode data
                        // (plus GeoPoint data under the Canada license) and has no fallback. A
                        // failed initialize disposes it and returns false.
                        this.GeoPoint = false;
                        this.Geo = new QuadeVik.mdGeo();
                        if ((settings_.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
                        {
                            Geo.SetLicenseString(licensekey);
                            Geo.SetPathToGeoCodeDataFiles(settings_.DataPath);
                            Geo.SetPathToGeoPointDataFiles(settings_.DataPath);
                        }
                        else
                        {
                            Geo.SetLicenseString(licensekey);
                            Geo.SetPathToGeoCodeDataFiles(settings_.DataPath);
                        }

                        if (!String.IsNullOrEmpty(settings_.GeoLoggingPath))
                        {
                            this.Geo.GeoWriteToLogFile(settings_.GeoLoggingPath);
                        }

                        if (this.Geo.InitializeDataFiles() != QuadeVik.mdGeo.ProgramStatus.ErrorNone)
                        {
                            this.Geo.Dispose();
                            this.Geo = null;
                            return false;
                        }

                        bool cancFire = true;
                        // Write GeoBuildNumber to log
                        this.GeoBuildNumber = this.Geo.GetBuildNumber();
                        // Same build and last-usage logging as in the GeoPoint branch.
                        componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("GeoCoder build: {0}", this.GeoBuildNumber), "", 0, ref cancFire);
                        if (Convert.ToInt32(this.GeoBuildNumber) > 2949)
                        {
                            string usageInfo = this.Geo.GetLastUsageLogMessage();
                            string[] usageInfoLog = usageInfo.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                            foreach (string line in usageInfoLog)
                            {
                                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("GeoCoder LastUsage: {0}", line), "", 0, ref cancFire);
                            }
                        }
                    }
                    //Zip
                    else if ((settings_.LicensedProducts & EVCSettings.eLicenses.Address) != 0)
                    {
                        // With only the Address license, a Zip engine is used instead of Geo. Its
                        // license comes from a stored encrypted setting rather than the chosen
                        // key, and the one data path is passed for all three of its locations.
                        this.Zip = new QuadeVik.mdZip();
                        this.Zip.SetLicenseString(QuadeVik.mdLicense.DecryptString(global::QuadeVik.Properties.Settings.Default.TempUSZip));
                        if (this.Zip.Initialize(settings_.DataPath, settings_.DataPath, settings_.DataPath) != QuadeVik.mdZip.ProgramStatus.ErrorNone)
                        {
                            // A failed Zip initialize disposes the engine and fails PreExecute.
                            this.Zip.Dispose();
                            this.Zip = null;
                            return false;
                        }
                    }

                    // When neither Geo branch built an engine but the Canada license is held, a
                    // Geo engine is built for GeoPoint data and CanadaOnly is set. In that mode
                    // ProcessInput sends only postal codes that start with a letter then a digit
                    // to Geo, and sends other codes to Zip. This block can run after the Zip
                    // branch, so Zip and Geo may both exist.
                    if (Geo == null && (settings_.LicensedProducts & EVCSettings.eLicenses.GeoCodeCanada) != 0)
                    {
                        this.CanadaOnly = true; 
                        this.GeoPoint = false;
                        this.Geo = new QuadeVik.mdGeo();
                        Geo.SetLicenseString(licensekey);
                        Geo.SetPathToGeoPointDataFiles(settings_.DataPath);

                        if (!String.IsNullOrEmpty(settings_.GeoLoggingPath))
                        {
                            this.Geo.GeoWriteToLogFile(settings_.GeoLoggingPath);
                        }

                        if (this.Geo.InitializeDataFiles() != QuadeVik.mdGeo.ProgramStatus.ErrorNone)
                        {
                            this.Geo.Dispose();
                            this.Geo = null;
                            return false;
                        }

                        // Write GeoBuildNumber to log
                        bool cancFire = true;
                        this.GeoBuildNumber = this.Geo.GetBuildNumber();
                        // Same build and last-usage logging as the other Geo branches.
                        componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("GeoCoder build: {0}", this.GeoBuildNumber), "", 0, ref cancFire);
                        if (Convert.ToInt32(this.GeoBuildNumber) > 2949)
                        {
                            string usageInfo = this.Geo.GetLastUsageLogMessage();
                            string[] usageInfoLog = usageInfo.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                            foreach (string line in usageInfoLog)
                            {
                                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format("GeoCoder LastUsage: {0}", line), "", 0, ref cancFire);
                            }
                        }
                    }

                    // Only initialize the Address module when necessary
                    if (this.AddressSource == eAddressSource.SpecifiedFields && (settings_.LicensedProducts & EVCSettings.eLicenses.Address) != 0)
                    {
                        // Address
                        this.Addr = new QuadeVik.mdAddr();
                        // Addr is built only for specified fields, because ProcessInput verifies
                        // those fields with it to obtain an address key. Its license comes from
                        // its own encrypted string, not from the chosen key.
                        this.Addr.SetLicenseString(QuadeVik.mdLicense.DecryptString("ENCRYPTED_ADDRESS_LICENSE_PLACEHOLDER")); //set license string
                        this.Addr.SetPathToUSFiles(settings_.DataPath);
                        this.Addr.SetPathToCanadaFiles(settings_.DataPath);
                        this.Addr.SetPathToDPVDataFiles(settings_.DataPath);
                        this.Addr.SetPathToLACSLinkDataFiles(settings_.DataPath);
                        this.Addr.SetCASSEnable(0); //due to product rules, Canadian address is not available when resetting to 0

                        // Builds above 2757 also get the AddrKey data path. TryParse keeps a
                        // missing or non-numeric build from throwing; such a build simply skips
                        // that path. For example, build "2800" sets the path and "2757" does not.
                        string buildNum = this.Addr.GetBuildNumber();
                        int buildNumInt32 = 0;
                        if (!string.IsNullOrEmpty(buildNum) && int.TryParse(buildNum, out buildNumInt32) && buildNumInt32 > 2757)
                        {
                            this.Addr.SetPathToAddrKeyDataFiles(settings_.DataPath);
                        }
                        // A missing required file still counts as success, so Addr stays in use.
                        // Any other status disposes Addr and any Geo engine, then fails
                        // PreExecute.
                        switch (this.Addr.InitializeDataFiles())
                        {
                            case QuadeVik.mdAddr.ProgramStatus.ErrorNone:
                            case QuadeVik.mdAddr.ProgramStatus.ErrorRequiredFileNotFound:
                                break;
                            default:
                                this.Addr.Dispose();
                                this.Addr = null;
                                if (this.Geo != null)
                                {
                                    this.Geo.Dispose();
                                    this.Geo = null;
                                }
                                return false;
                        }
                    }
                };

                // Reached when setup succeeds, and also when no address input is mapped; in that
                // case no engine exists.
                return true;
            }

            /// <summary>
            /// The processing step.
            /// </summary>
            /// <param name="componentMetaData_">A pipeline data object.</param>
            /// <param name="inputID_">The ID of the input.</param>
            /// <param name="buffer_">The data to process.</param>
            /// <returns>True if still processing; FALSE if complete.</returns>
            public bool ProcessInput(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int inputID_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer_)
            {
                // These start empty so the catch block can log whatever was derived before a
                // failure, and so a short key leaves the parts it cannot fill empty.
                string zip = "";
                string plus4 = "";
                string delpt = "";
                string addrKey = "";

                try
                {
                    // For specified fields, Addr is cleared, given inputs 1 to 5 and verified, so
                    // that its address key can be read further down.
                    if (this.AddressSource == eAddressSource.SpecifiedFields && this.Addr != null)
                    {
                        this.Addr.ClearProperties();
                        this.Addr.SetAddress(GetStringFromBuffer(buffer_, InputFields[1].Position));
                        this.Addr.SetAddress2(GetStringFromBuffer(buffer_, InputFields[2].Position));
                        this.Addr.SetCity(GetStringFromBuffer(buffer_, InputFields[3].Position));
                        this.Addr.SetState(GetStringFromBuffer(buffer_, InputFields[4].Position));
                        this.Addr.SetZip(GetStringFromBuffer(buffer_, InputFields[5].Position));
                        this.Addr.VerifyAddress();
                    }

                    // Inputs 6 and 7 pass an optional latitude and longitude to Geo, but only for
                    // builds 2647 or later. A build number that is non-numeric or too large for
                    // short makes short.Parse throw, and the catch block reports it.
                    if(!String.IsNullOrEmpty(this.GeoBuildNumber)) {
                        short geoBuildInt = short.Parse(this.GeoBuildNumber);
                        if (this.Geo != null && geoBuildInt >= 2647)
                        {
                            // Optional Lat/Long
                            this.Geo.SetLatitude(GetStringFromBuffer(buffer_, InputFields[6].Position));
                            this.Geo.SetLongitude(GetStringFromBuffer(buffer_, InputFields[7].Position));
                        }
                    }
                    
                    // Find the Zip & Plus4 from the AddressKey, or Address object
                    if (this.AddressSource == eAddressSource.SpecifiedFields && this.Addr != null)
                    {
                        // The key comes from Addr for specified fields, from input 0 for the
                        // address key source, and otherwise from the parent's address object.
                        addrKey = this.Addr.GetAddressKey();
                    }
                    else if (this.AddressSource == eAddressSource.AddressKey)
                    {
                        addrKey = GetStringFromBuffer(buffer_, InputFields[0].Position);
                    }
                    else
                    { // Default - Address Object
                        addrKey = this.Parent.Address.GetAddressKey();
                    }
                    // A 6-character key is taken whole as the zip: "A1B2C3" gives zip "A1B2C3" and
                    // no plus4. Otherwise characters 0-4 are the zip, 5-8 the plus4 and 9-10 the
                    // delpt, so "12345678901" gives "12345", "6789" and "01". A key shorter than 5
                    // characters leaves all three empty.
                    if (addrKey.Length == 6)
                    {
                        zip = addrKey;
                    }
                    else if(addrKey.Length >= 5)
                    {
                        zip = addrKey.Substring(0, 5);
                    }
                    if(addrKey.Length >= 9)
                    {
                        plus4 = addrKey.Substring(5, 4);
                    }
                    if(addrKey.Length >= 11)
                    {
                        delpt = addrKey.Substring(9, 2);
                    }

                    // ResultInZip is reset for every row and set only when Zip answers. It tells
                    // ProcessOutput and GetResultCode which engine's results belong to this row.
                    this.ResultInZip = false;
                    if (this.CanadaOnly && this.Geo != null)
                    {
                        // In Canada-only mode, a zip whose first character is a letter and second
                        // is a digit goes to Geo.GeoCode. Anything else goes to Zip when one
                        // exists; otherwise the row gets no lookup.
                        if (zip.Length > 1 && char.IsLetter(zip[0]) && char.IsDigit(zip[1]))
                        {
                            this.Geo.GeoCode(zip, plus4);
                        }
                        else if (this.Zip != null)
                        {
                            this.Zip.FindZip(zip, false);
                            ResultInZip = true;
                        }
                    }
                    else if (this.Geo != null)
                    {
                        // Outside Canada-only mode, Geo takes precedence whenever it exists, and
                        // Zip is used only when there is no Geo engine.
                        this.Geo.GeoPoint(zip, plus4, delpt);
                    }
                    else if (this.Zip != null)
                    {
                        this.Zip.FindZip(zip, false);
                        ResultInZip = true;
                    }
                    
                }
                catch (Exception ex_)
                {
                    // A failure is reported as error events carrying the exception and the zip,
                    // plus4 and delpt derived so far. It is then rethrown as a new exception whose
                    // message contains the original message and stack trace.
                    bool cancelFlag = true;
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("GEO EXCEPTION: {0}, STACK TRACE: {1}", ex_.Message, ex_.StackTrace),"",0, out cancelFlag);
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Zip=\"{0}\"", zip), "", 0, out cancelFlag);
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  Plus4=\"{0}\"", plus4), "", 0, out cancelFlag);
                    componentMetaData_.FireError(0, componentMetaData_.Name, string.Format("  DelPt=\"{0}\"", delpt), "", 0, out cancelFlag);
                    throw new Exception(string.Format("GEO EXCEPTION: {0}, STACK TRACE: {1}", ex_.Message, ex_.StackTrace));
                }

                // Returns true on every path that does not throw.
                return true;
            }

            /// <summary>
            /// The process output method.
            /// </summary>
            /// <param name="componentMetaData_">The data</param>
            /// <param name="inBuffer_">The input buffer</param>
            /// <param name="outPin_">The output pin</param>
            /// <param name="outBuffer_">The output buffer</param>
            /// <returns>TRUE if success; FALSE if not</returns>
            public bool ProcessOutput(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer inBuffer_, int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_)
            {
                // Geo's results are written unless Zip answered this row. OutputMappings[outPin_,
                // n] locates field n for this output, and the slots are fixed: 0 and 1 latitude
                // and longitude, 2 to 5 county and place, 6 and 7 time zone, 8 to 13 CBSA and
                // division, 14 and 15 census block and tract. Latitude and longitude are written
                // only when the result codes contain "GS".
                if (this.Geo != null && this.ResultInZip == false)
                {
                    if (this.Geo.GetResults().Contains("GS"))
                    {
                        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 0], OutputFields[0], new StringBufferFunction(Geo.GetLatitude));
                        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], new StringBufferFunction(Geo.GetLongitude));
                    }

                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], new StringBufferFunction(Geo.GetCountyName));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 3], OutputFields[3], new StringBufferFunction(Geo.GetCountyFips));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 4], OutputFields[4], new StringBufferFunction(Geo.GetPlaceCode));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 5], OutputFields[5], new StringBufferFunction(Geo.GetPlaceName));

                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 6], OutputFields[6], new StringBufferFunction(Geo.GetTimeZone));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 7], OutputFields[7], new StringBufferFunction(Geo.GetTimeZoneCode));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 8], OutputFields[8], new StringBufferFunction(Geo.GetCBSACode));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 9], OutputFields[9], new StringBufferFunction(Geo.GetCBSALevel));
                    // The CBSA title and division title are trimmed and passed as plain strings,
                    // whereas the other fields are passed as getter delegates.
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 10], OutputFields[10], Geo.GetCBSATitle().Trim()) ;
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 11], OutputFields[11], new StringBufferFunction(Geo.GetCBSADivisionCode));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 12], OutputFields[12], new StringBufferFunction(Geo.GetCBSADivisionLevel));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 13], OutputFields[13], Geo.GetCBSADivisionTitle().Trim());
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 14], OutputFields[14], new StringBufferFunction(Geo.GetCensusBlock));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 15], OutputFields[15], new StringBufferFunction(Geo.GetCensusTract));
                }
                else if (this.Zip != null && this.ResultInZip == true)
                {
                    // Zip writes latitude and longitude only when its latitude, once trimmed, is
                    // not "0". It fills only county (slots 2 and 3) and time zone (slots 6 and 7);
                    // the place, CBSA and census slots are not set on this path.
                    if (this.Zip.GetLatitude().Trim() != "0")
                    {
                        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 0], OutputFields[0], new StringBufferFunction(Zip.GetLatitude));
                        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], new StringBufferFunction(Zip.GetLongitude));
                    }

                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], new StringBufferFunction(Zip.GetCountyName));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 3], OutputFields[3], new StringBufferFunction(Zip.GetCountyFips));         

                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 6], OutputFields[6], new StringBufferFunction(Zip.GetTimeZone));
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 7], OutputFields[7], new StringBufferFunction(Zip.GetTimeZoneCode));
                }

                // Returns true whether or not either engine wrote anything.
                return true;
            }

            /// <summary>
            /// release memory or other things after pipeline is done
            /// </summary>
            /// <param name="componentMetaData_"></param>
            /// <returns></returns>
            public bool PostExecute(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
            {
                // Disposes each engine that exists. The fields are not set to null here;
                // PreExecute or WSPreExecute clears them on the next run.
                if (Addr != null)
                {
                    Addr.Dispose();
                }
                if (Geo != null)
                {
                    Geo.Dispose();
                }
                if (Zip != null)
                {
                    Zip.Dispose();
                }
                return true;
            }


            /// <summary>
            /// Get the geo results
            /// </summary>
            /// <returns></returns>
			public string GetResultCode()
			{
                // Returns Geo's result codes with a comma appended, but only when Geo answered
                // this row. Rows answered by Zip, or run with no Geo engine, give an empty string.
                if (this.Geo != null && this.ResultInZip == false)
                {
                    return this.Geo.GetResults() + ",";
                }

                return "";
			}
			#endregion

			#region "Webservice methods"

            /// <summary>
            /// The web services pre execute method
            /// </summary>
            /// <param name="settings_">The endpoint control value settings</param>
            /// <param name="componentMetaData_">Some metadata about the connection</param>
            /// <param name="bufferManager_">A memory manager</param>
            /// <returns>True if successful; FALSE if not</returns>
            public bool WSPreExecute(EVCSettings settings_,Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_,Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager_)
            {
                
                // Map the Input fields for use in the pipeline process.
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref this.InputFields);

                // Map the Output fields for use in the pipeline process.
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, this.OutputFields, ref this.OutputMappings);

                // The web service path uses no local engine. Clearing these fields leaves
                // ProcessOutput, GetResultCode and PostExecute with no engine to act on.
                this.Geo = null;
                this.Zip = null;
                this.Addr = null;

                return true;
            }

            /// <summary>
            /// Process input data from the pipeline
            /// </summary>
            /// <param name="inputRecord_">The input data object</param>
            /// <param name="componentMetaData_">Some metadata our input row</param>
            /// <param name="inputID_">An ID</param>
            /// <param name="buffer_">The data from the pipeline</param>
            /// <returns>True if successful; false if not</returns>
            public bool WSProcessInput(ref EVCData.WebServiceObject.InputRecord inputRecord_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int inputID_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer_)
            {

                // Inputs 0 to 5 are copied into the request record whatever the AddressSource is.
                // Because the record is passed by ref, the caller's record receives these values.
                inputRecord_.gAddressKey = GetStringFromBuffer(buffer_, InputFields[0].Position);
                inputRecord_.gAddress = GetStringFromBuffer(buffer_, InputFields[1].Position);
                inputRecord_.gAddress2 = GetStringFromBuffer(buffer_, InputFields[2].Position);
                inputRecord_.gCity = GetStringFromBuffer(buffer_, InputFields[3].Position);
                inputRecord_.gState = GetStringFromBuffer(buffer_, InputFields[4].Position);
                inputRecord_.gZip = GetStringFromBuffer(buffer_, InputFields[5].Position);

                return true;
            }

            /// <summary>
            /// Get output values from our web services object
            /// </summary>
            /// <param name="outputRecord_">The output web services object</param>
            /// <param name="componentMetaData_">Some metadata about our target</param>
            /// <param name="outPin_">The output pin</param>
            /// <param name="outBuffer_">The output data</param>
            /// <returns>True if the process is still running; false if not</returns>
            public bool WSProcessOutput(EVCData.WebServiceObject.OutputRecord outputRecord_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_)
            {
                // Uses the same slot layout as ProcessOutput, but all 16 slots are written from
                // the returned record and the CBSA titles are not trimmed. Latitude and longitude
                // are written only when ResultCode contains "GS".
                if (outputRecord_.ResultCode.Contains("GS"))
                {
                    SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 0], OutputFields[0], outputRecord_.gLatitude);
                    SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], outputRecord_.gLongitude);
                }

                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], outputRecord_.gCounty);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 3], OutputFields[3], outputRecord_.gCountyFIPS);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 4], OutputFields[4], outputRecord_.gPlaceCode);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 5], OutputFields[5], outputRecord_.gPlaceName);

                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 6], OutputFields[6], outputRecord_.gTimeZone);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 7], OutputFields[7], outputRecord_.gTimeZoneCode);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 8], OutputFields[8], outputRecord_.gCBSACode);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 9], OutputFields[9], outputRecord_.gCBSALevel);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 10], OutputFields[10], outputRecord_.gCBSATitle);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 11], OutputFields[11], outputRecord_.gCBSADivisionCode);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 12], OutputFields[12], outputRecord_.gCBSADivisionLevel);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 13], OutputFields[13], outputRecord_.gCBSADivisionTitle);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 14], OutputFields[14], outputRecord_.gCensusBlock);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 15], OutputFields[15], outputRecord_.gCensusTract);
                // Always returns true.
                return true;
            }
			#endregion
		}
		#endregion
    }
}
