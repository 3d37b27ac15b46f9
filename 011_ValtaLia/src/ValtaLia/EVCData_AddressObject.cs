/*
 * Copies address-verification results into the output buffer of an SSIS data-flow component.
 * Results come either from the locally held Addr object, with an optional Parse object, or from a
 * web-service output record. OutputMappings[outPin_, field] gives each output field's column on a
 * given output pin, and a negative entry means the field is not mapped. When fields are unmapped,
 * suite and private mailbox are folded into the secondary address, the secondary address into the
 * primary one, and Plus4 into the zip. WSPreExecute must fill InputFields and OutputMappings
 * before any per-row call, and PostExecute saves the optional forms before disposing the local
 * objects.
 */
using System;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class AddressObject : QuadeVik.MDSSISDataStore
        {
            #region Functions
            #region SSIS
            /// <summary>
            /// Gets the Output Fields values into their corresponding output component fields.
            /// </summary>
            /// <returns>Success</returns>
            public new bool ProcessOutput(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer inBuffer_, int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_)
            {
                // If doing parsing, handle that first:
                if (Parse != null)
                {
                    // Parsed components are written first. The Addr block below also writes to the
                    // same parsed columns, so when Addr and Parse are both set, the Addr calls
                    // come last for those columns.
                    ProcessParseOutput(componentMetaData_, inBuffer_, outPin_, outBuffer_);
                }
                if (Addr != null)
                {
                    // If we don't want to explicitly set the suite number in its own field, we want to move it into the secondary address:
                    string aAddress = Addr.GetAddress();
                    // Address lines are copied into locals because they are rebuilt below when
                    // their own columns are unmapped. The Addr getters themselves are left
                    // unchanged.
                    string aAddress2 = Addr.GetAddress2();
                    // A negative mapping means this pin has no suite column, so the suite is
                    // appended to the secondary address instead. Trim drops the leading space when
                    // the secondary address is empty, so "" plus "STE 100" gives "STE 100" rather
                    // than " STE 100".
                    if (OutputMappings[outPin_, (int)eOutputFields.AOutSuite] < 0)
                    {
                        aAddress2 = (aAddress2 + " " + Addr.GetSuite()).Trim();
                    }
                    // The private mailbox is folded the same way and after the suite. With an
                    // empty Address2, suite "STE 100" and mailbox "#12", and neither column
                    // mapped, aAddress2 becomes "STE 100 #12".
                    if (OutputMappings[outPin_, (int)eOutputFields.AOutPrivateMailbox] < 0)
                    {
                        aAddress2 = (aAddress2 + " " + Addr.GetPrivateMailbox()).Trim();
                    }
                    // If we don't have a secondary address field, we want put the secondary address into the primary address:
                    if (OutputMappings[outPin_, (int)eOutputFields.AOutAddress2] < 0)
                    {
                        // The fold happens after the suite and mailbox folds, so they are carried
                        // along too. Continuing the example with no Address2 column, "123 MAIN ST"
                        // becomes "123 MAIN ST STE 100 #12".
                        aAddress = (aAddress + " " + aAddress2).Trim();
                    }

                    // The flag is set only when the build number is non-empty, parses as an int
                    // and is below 2757. An empty or non-numeric build number leaves it false, so
                    // the two address-key columns further down are still written.
                    bool OldAddressKey = false;
                    string buildNumber = Addr.GetBuildNumber();
                    int buildNumberValue;
                    if (!String.IsNullOrEmpty(buildNumber)
                        && int.TryParse(buildNumber, out buildNumberValue)
                        && buildNumberValue < 2757 //DataQuality 3.2
                    )
                    {
                        OldAddressKey = true;
                    }

                    // From here most getters are passed as method groups rather than called. The
                    // call for each mapped column is made through SetStringInBuffer.
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddress], OutputFields[(int)eOutputFields.AOutAddress], aAddress);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddress2], OutputFields[(int)eOutputFields.AOutAddress2], aAddress2);
                    // The suite column is still written even when the suite was folded into
                    // aAddress2 above. In that case its mapping is negative, so both writes are
                    // consistent with the mapping table.
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutSuite], OutputFields[(int)eOutputFields.AOutSuite], Addr.GetSuite);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutUrbanization], OutputFields[(int)eOutputFields.AOutUrbanization], Addr.GetUrbanization);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCity], OutputFields[(int)eOutputFields.AOutCity], Addr.GetCity);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutState], OutputFields[(int)eOutputFields.AOutState], Addr.GetState);
                    //If we want to push the Plus4 value into the same field as the zip
                    if (OutputMappings[outPin_, (int)eOutputFields.AOutPlus4] == -1 && Addr.GetPlus4() != "")
                    {
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutZip], OutputFields[(int)eOutputFields.AOutZip], Addr.GetZip() + "-" + Addr.GetPlus4());
                    }
                    else
                    {
                        // Zip and Plus4 are written to their own columns, which covers both a
                        // mapped Plus4 column and an empty Plus4 value.
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutZip], OutputFields[(int)eOutputFields.AOutZip], Addr.GetZip);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutPlus4], OutputFields[(int)eOutputFields.AOutPlus4], Addr.GetPlus4);
                    }
                    // The delivery point is the point code followed by the check digit. Only the
                    // check digit is trimmed, so "12" and "3 " give "123".
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutDP], OutputFields[(int)eOutputFields.AOutDP], Addr.GetDeliveryPointCode() + Addr.GetDeliveryPointCheckDigit().Trim());
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutPrivateMailbox], OutputFields[(int)eOutputFields.AOutPrivateMailbox], Addr.GetPrivateMailbox);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCountryCode], OutputFields[(int)eOutputFields.AOutCountryCode], Addr.GetCountryCode);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressKey], OutputFields[(int)eOutputFields.AOutAddressKey], Addr.GetAddressKey);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressType], OutputFields[(int)eOutputFields.AOutAddressType], Addr.GetAddressTypeCode);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressTypeString], OutputFields[(int)eOutputFields.AOutAddressTypeString], Addr.GetAddressTypeString);
                    // GetZipType is called right now, and the Trim method of the returned string
                    // is passed as the delegate. The trim is therefore applied to this row's zip
                    // type value.
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutZipType], OutputFields[(int)eOutputFields.AOutZipType], Addr.GetZipType().Trim);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCRRT], OutputFields[(int)eOutputFields.AOutCRRT], Addr.GetCarrierRoute);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCMRA], OutputFields[(int)eOutputFields.AOutCMRA], Addr.GetCMRA);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutELotNo], OutputFields[(int)eOutputFields.AOutELotNo], Addr.GetELotNumber);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutELotOrder], OutputFields[(int)eOutputFields.AOutELotOrder], Addr.GetELotOrder);
                    // The keys are skipped when the build number is below the threshold above, so
                    // those columns get no write from this method.
                    if (!OldAddressKey)
                    {
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressMDAddressKey], OutputFields[(int)eOutputFields.AOutAddressMDAddressKey], Addr.GetMelissaAddressKey);
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressMDAddressKeyBase], OutputFields[(int)eOutputFields.AOutAddressMDAddressKeyBase], Addr.GetMelissaAddressKeyBase);
                    }
                    // The RBDI column is written only when the RBDI flag on this object is set.
                    // The web-service path reads the same switch through Parent.Address instead.
                    if (RBDI)
                    {
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutRBDI], OutputFields[(int)eOutputFields.AOutRBDI], Addr.GetRBDI);
                    }
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCityAbbreviation], OutputFields[(int)eOutputFields.AOutCityAbbreviation], Addr.GetCityAbbreviation);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCounty], OutputFields[(int)eOutputFields.AOutCounty], Addr.GetCountyName);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCountyFIPS], OutputFields[(int)eOutputFields.AOutCountyFIPS], Addr.GetCountyFips);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCongressionalDistrict], OutputFields[(int)eOutputFields.AOutCongressionalDistrict], Addr.GetCongressionalDistrict);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutTimeZone], OutputFields[(int)eOutputFields.AOutTimeZone], Addr.GetTimeZone);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutTimeZoneCode], OutputFields[(int)eOutputFields.AOutTimeZoneCode], Addr.GetTimeZoneCode);
                    // The parsed columns here are the same ones ProcessParseOutput fills, so these
                    // values come after any written by Parse.
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedRange], OutputFields[(int)eOutputFields.AOutParsedRange], Addr.GetParsedAddressRange);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPreDir], OutputFields[(int)eOutputFields.AOutParsedPreDir], Addr.GetParsedPreDirection);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedName], OutputFields[(int)eOutputFields.AOutParsedName], Addr.GetParsedStreetName);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuffix], OutputFields[(int)eOutputFields.AOutParsedSuffix], Addr.GetParsedSuffix);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPostDir], OutputFields[(int)eOutputFields.AOutParsedPostDir], Addr.GetParsedPostDirection);

                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuiteName], OutputFields[(int)eOutputFields.AOutParsedSuiteName], Addr.GetParsedSuiteName);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuiteRange], OutputFields[(int)eOutputFields.AOutParsedSuiteRange], Addr.GetParsedSuiteRange);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPrivateMailboxName], OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxName], Addr.GetParsedPrivateMailboxName);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPrivateMailboxRange], OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxRange], Addr.GetParsedPrivateMailboxNumber);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedRouteService], OutputFields[(int)eOutputFields.AOutParsedRouteService], Addr.GetParsedRouteService);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedLockBox], OutputFields[(int)eOutputFields.AOutParsedLockBox], Addr.GetParsedLockBox);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedDeliveryInstallation], OutputFields[(int)eOutputFields.AOutParsedDeliveryInstallation], Addr.GetParsedDeliveryInstallation);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedGarbage], OutputFields[(int)eOutputFields.AOutParsedGarbage], Addr.GetParsedGarbage);
                }
                // Returns true on every path, including when neither Addr nor Parse is set and
                // nothing is written.
                return true;
            }
            /// <summary>
            /// Gets the Output Fields values into their corresponding output component fields while parsing.
            /// </summary>
            private void ProcessParseOutput(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer inBuffer_, int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_)
            {
                //Parsing Fields
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedRange], OutputFields[(int)eOutputFields.AOutParsedRange], Parse.GetRange);
                // Each parsed component from Parse goes to its matching parsed column. The suite
                // number feeds the suite-range column and the mailbox number feeds the
                // mailbox-range column. The calls pass getters as method groups, like the Addr
                // path.
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPreDir], OutputFields[(int)eOutputFields.AOutParsedPreDir], Parse.GetPreDirection);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedName], OutputFields[(int)eOutputFields.AOutParsedName], Parse.GetStreetName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuffix], OutputFields[(int)eOutputFields.AOutParsedSuffix], Parse.GetSuffix);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPostDir], OutputFields[(int)eOutputFields.AOutParsedPostDir], Parse.GetPostDirection);

                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuiteName], OutputFields[(int)eOutputFields.AOutParsedSuiteName], Parse.GetSuiteName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuiteRange], OutputFields[(int)eOutputFields.AOutParsedSuiteRange], Parse.GetSuiteNumber);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPrivateMailboxName], OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxName], Parse.GetPrivateMailboxName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPrivateMailboxRange], OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxRange], Parse.GetPrivateMailboxNumber);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedRouteService], OutputFields[(int)eOutputFields.AOutParsedRouteService], Parse.GetRouteService);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedLockBox], OutputFields[(int)eOutputFields.AOutParsedLockBox], Parse.GetLockBox);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedDeliveryInstallation], OutputFields[(int)eOutputFields.AOutParsedDeliveryInstallation], Parse.GetDeliveryInstallation);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedGarbage], OutputFields[(int)eOutputFields.AOutParsedGarbage], Parse.GetGarbage);
            }

            /// <summary>
            /// Closes any resources like connections or files if needed.
            /// </summary>
            public new bool PostExecute(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
            {
                // The form setters and saves run only while Addr exists, and they must run before
                // Addr.Dispose below, since they go through that same object.
                if (Addr != null)
                {
                    // All PS3553 fields are copied from CASSForm before SaveFormPS3553 is called,
                    // so the saved file reflects these values.
                    if (CASSForm.SaveToFile)
                    {
                        Addr.SetPS3553_B1_ProcessorName(CASSForm.ProcessorName);
                        Addr.SetPS3553_B4_ListName(CASSForm.ListName);
                        Addr.SetPS3553_D3_Name(CASSForm.Name);
                        Addr.SetPS3553_D3_Company(CASSForm.Company);
                        Addr.SetPS3553_D3_Address(CASSForm.Address);
                        Addr.SetPS3553_D3_City(CASSForm.City);
                        Addr.SetPS3553_D3_State(CASSForm.State);
                        Addr.SetPS3553_D3_ZIP(CASSForm.Zip);
                        Addr.SaveFormPS3553(CASSForm.FileName);
                    }
                    if (SOAForm.SaveToFile)
                    {
                        // A comma follows the address only when the address is non-empty and at
                        // least one of City, ProcessorName or PostalCode is non-empty. For example
                        // "1 Main St", "Toronto", "ON", "M5V 1A1" gives "1 Main St, Toronto ON M5V
                        // 1A1".
                        if (SOAForm.Address != "" && (SOAForm.City + SOAForm.ProcessorName + SOAForm.PostalCode) != "")
                        {
                            Addr.SetSOACustomerInfo(SOAForm.ProcessorName, string.Format("{0}, {1} {2} {3}", SOAForm.Address, SOAForm.City, SOAForm.Province, SOAForm.PostalCode).Trim().Replace("  ", " "));
                        }
                        else
                        {
                            // Without a usable address, the parts are joined with spaces only.
                            // Trim removes the gap that an empty address leaves at the front, so
                            // "", "Toronto", "ON", "" gives "Toronto ON".
                            Addr.SetSOACustomerInfo(SOAForm.ProcessorName, string.Format("{0} {1} {2} {3}", SOAForm.Address, SOAForm.City, SOAForm.Province, SOAForm.PostalCode).Trim().Replace("  ", " "));
                        }
                        // The customer info set just above must precede the save so that it
                        // appears in the SOA file.
                        Addr.SaveFormSOA(SOAForm.FileName);
                    }
                    // Addr is disposed only after both optional forms are saved. Nothing here sets
                    // the field to null afterwards.
                    Addr.Dispose();
                }
                // Parse is disposed independently of Addr, so a parse-only configuration still
                // releases its object.
                if (Parse != null)
                {
                    Parse.Dispose();
                }
                return true;
            }
            /// <summary>
            /// Returns the key from the local Addr object. When Addr is null, such as after
            /// WSPreExecute, it returns an empty string.
            /// </summary>
            public string GetAddressKey()
            {
                if (Addr != null)
                {
                    return Addr.GetAddressKey();
                }
                return "";
            }
            /// <summary>
            /// Returns the result codes followed by a comma. The only exception is a result of
            /// exactly "AS01" with every checked address field empty, in which case it returns "".
            /// Results "AS01" with address "1 Main St" give "AS01,", and any other result string is
            /// returned with a comma whatever the fields hold.
            /// </summary>
            public string GetResultCode()
            {
                if (Addr != null)
                {
                    if (Addr.GetResults() != @"AS01"
                        || Addr.GetAddress() != ""
                        || Addr.GetAddress2() != ""
                        || Addr.GetSuite() != ""
                        || Addr.GetCity() != ""
                        || Addr.GetState() != ""
                        || Addr.GetZip() != ""
                        || Addr.GetZip() != ""
                        )
                    {
                        return Addr.GetResults() + ",";
                    }
                }
                // Also reached when Addr is null, so callers get "" rather than an exception.
                return "";
            }
            #endregion
            /// <summary>
            /// Checks if the input is a Canadian postal code.
            /// </summary>
            /// <param name="postcode">Postal Code</param>
            /// <returns>bool: whether it is Canadian or not Canadian</returns>
            private bool IsCanadianZip(string postcode)
            {
                // Trim is called on the argument, so postcode must not be null. Surrounding spaces
                // are ignored before the zipCodePattern regex is matched.
                return zipCodePattern.Match(postcode.Trim()).Success;
            }
            /// <summary>
            /// Checks if the input is a Canadian state/province abbreviation.
            /// </summary>
            /// <param name="state">Potential Canadian State abbreviations (or potentially combined with Canadian Zip code)</param>
            /// <returns>bool: whether it is in the list of Canadian states</returns>
            private bool IsCanadianState(string state)
            {
                // Array.BinarySearch needs this array sorted under the same comparer. The entries
                // are in ordinal ascending order ignoring case, and any new entry must keep that
                // order or lookups can miss.
                string[] CanadianStates =
                {
                    @"AB", @"BC", @"MB", @"NB", @"NL", @"NS", @"NT", @"NU", @"ON", @"PEI", @"QC", @"SK", @"YT"
                };
                // The whole argument must equal an entry, ignoring case. "on" matches, but a value
                // with a postal code attached, such as "ON M5V", returns false.
                if (Array.BinarySearch(CanadianStates, state, StringComparer.OrdinalIgnoreCase) < 0)
                {
                    return false;
                }
                return true;
            }
            #region Webservice Vesions
            /// <summary>
            /// Sets up output mappings.
            /// </summary>
            /// <param name="componentMetaData_"></param>
            /// <param name="bufferManager_"></param>
            /// <returns>Success</returns>
            public bool WSPreExecute(EVCSettings settings_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager_)
            {
                // Fills InputFields with the input column positions and OutputMappings with the
                // per-pin output columns. WSProcessInput and WSProcessOutput index into both, so
                // this must run first.
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref InputFields);
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
                // Clearing Addr sends ProcessOutput, PostExecute, GetAddressKey and GetResultCode
                // down their no-Addr paths while the web-service path is used.
                Addr = null;
                return true;
            }
            public bool WSProcessInput(ref EVCData.WebServiceObject.InputRecord inputRecord_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int inputID_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer_)
            {
                // Each field is read by the buffer position recorded by WSPreExecute and stored
                // into the caller's record, which is passed by ref.
                inputRecord_.aLastName = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInLastName].Position);
                inputRecord_.aCompany = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCompany].Position);
                inputRecord_.aAddress = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress].Position);
                inputRecord_.aAddress2 = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInAddress2].Position);
                inputRecord_.aSuite = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInSuite].Position);
                inputRecord_.aUrbanization = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInUrbanization].Position);
                inputRecord_.aCity = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCity].Position);
                inputRecord_.aState = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInState].Position);
                inputRecord_.aZip = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInZip].Position);
                inputRecord_.aPlus4 = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInPlus4].Position);
                // An empty country is defaulted from the configured Country, "US" for
                // eCountries.US and "CA" for eCountries.Canada. Any other configuration leaves it
                // empty, and a non-empty input is kept as read.
                inputRecord_.aCountry = GetStringFromBuffer(buffer_, InputFields[(int)eInputFields.AInCountryCode].Position);
                if (inputRecord_.aCountry == "" && Country == eCountries.US)
                {
                    inputRecord_.aCountry = "US";
                }
                else if (inputRecord_.aCountry == "" && Country == eCountries.Canada)
                {
                    inputRecord_.aCountry = "CA";
                }
                // Returns true on every path.
                return true;
            }
            public bool WSProcessOutput(EVCData.WebServiceObject.OutputRecord outputRecord_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_)
            {
                // If we don't want to explicitly set the suite number in its own field, we want to move it into the secondary address:
                string aAddress = outputRecord_.aAddress;
                string aAddress2 = outputRecord_.aAddress2;
                if (OutputMappings[outPin_, (int)eOutputFields.AOutSuite] < 0)
                {
                    aAddress2 = (aAddress2 + " " + outputRecord_.aSuite).Trim();
                }
                if (OutputMappings[outPin_, (int)eOutputFields.AOutPrivateMailbox] < 0)
                {
                    aAddress2 = (aAddress2 + " " + outputRecord_.aPrivateMailbox).Trim();
                }
                // If we don't have a secondary address field, we want put the secondary address into the primary address:
                if (OutputMappings[outPin_, (int)eOutputFields.AOutAddress2] < 0)
                {
                    aAddress = (aAddress + " " + aAddress2).Trim();
                }

                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddress], OutputFields[(int)eOutputFields.AOutAddress], aAddress);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddress2], OutputFields[(int)eOutputFields.AOutAddress2], aAddress2);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutSuite], OutputFields[(int)eOutputFields.AOutSuite], outputRecord_.aSuite);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutUrbanization], OutputFields[(int)eOutputFields.AOutUrbanization], outputRecord_.aUrbanization);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCity], OutputFields[(int)eOutputFields.AOutCity], outputRecord_.aCity);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutState], OutputFields[(int)eOutputFields.AOutState], outputRecord_.aState);
                //If we want to push the Plus4 value into the same field as the zip
                if (OutputMappings[outPin_, (int)eOutputFields.AOutPlus4] == -1 && outputRecord_.aPlus4 != "")
                {
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutZip], OutputFields[(int)eOutputFields.AOutZip], outputRecord_.aZip + "-" + outputRecord_.aPlus4);
                }
                else
                {
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutZip], OutputFields[(int)eOutputFields.AOutZip], outputRecord_.aZip);
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutPlus4], OutputFields[(int)eOutputFields.AOutPlus4], outputRecord_.aPlus4);
                }
                // The point code and check digit are joined without trimming, unlike the local
                // path, which trims the check digit.
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutDP], OutputFields[(int)eOutputFields.AOutDP], outputRecord_.aDP + outputRecord_.aDPCD);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutPrivateMailbox], OutputFields[(int)eOutputFields.AOutPrivateMailbox], outputRecord_.aPrivateMailbox);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCountryCode], OutputFields[(int)eOutputFields.AOutCountryCode], outputRecord_.aCountryCode);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressKey], OutputFields[(int)eOutputFields.AOutAddressKey], outputRecord_.aAddressKey);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressType], OutputFields[(int)eOutputFields.AOutAddressType], outputRecord_.aAddressType);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutAddressTypeString], OutputFields[(int)eOutputFields.AOutAddressTypeString], outputRecord_.aAddressTypeString);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutZipType], OutputFields[(int)eOutputFields.AOutZipType], outputRecord_.aZipType);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCRRT], OutputFields[(int)eOutputFields.AOutCRRT], outputRecord_.aCRRT);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCMRA], OutputFields[(int)eOutputFields.AOutCMRA], outputRecord_.aCMRA);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutELotNo], OutputFields[(int)eOutputFields.AOutELotNo], outputRecord_.aELotNo);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutELotOrder], OutputFields[(int)eOutputFields.AOutELotOrder], outputRecord_.aELotOrder);
                // The RBDI switch is read through Parent.Address rather than from this object, and
                // the value comes from the record's rRBDI field.
                if (Parent.Address.RBDI)
                {
                    SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutRBDI], OutputFields[(int)eOutputFields.AOutRBDI], outputRecord_.rRBDI);
                }
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCityAbbreviation], OutputFields[(int)eOutputFields.AOutCityAbbreviation], outputRecord_.aCityAbbreviation);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCounty], OutputFields[(int)eOutputFields.AOutCounty], outputRecord_.aCounty);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCountyFIPS], OutputFields[(int)eOutputFields.AOutCountyFIPS], outputRecord_.aCountyFIPS);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutCongressionalDistrict], OutputFields[(int)eOutputFields.AOutCongressionalDistrict], outputRecord_.aCongressionalDistrict);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutTimeZone], OutputFields[(int)eOutputFields.AOutTimeZone], outputRecord_.aTimeZone);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutTimeZoneCode], OutputFields[(int)eOutputFields.AOutTimeZoneCode], outputRecord_.aTimeZoneCode);
                // Parsed components come from the record itself, since this path has no Parse
                // object writing them first.
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedRange], OutputFields[(int)eOutputFields.AOutParsedRange], outputRecord_.aParsedRange);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPreDir], OutputFields[(int)eOutputFields.AOutParsedPreDir], outputRecord_.aParsedPreDir);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedName], OutputFields[(int)eOutputFields.AOutParsedName], outputRecord_.aParsedName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuffix], OutputFields[(int)eOutputFields.AOutParsedSuffix], outputRecord_.aParsedSuffix);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPostDir], OutputFields[(int)eOutputFields.AOutParsedPostDir], outputRecord_.aParsedPostDir);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuiteName], OutputFields[(int)eOutputFields.AOutParsedSuiteName], outputRecord_.aParsedSuiteName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedSuiteRange], OutputFields[(int)eOutputFields.AOutParsedSuiteRange], outputRecord_.aParsedSuiteRange);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPrivateMailboxName], OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxName], outputRecord_.aParsedPrivateMailboxName);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedPrivateMailboxRange], OutputFields[(int)eOutputFields.AOutParsedPrivateMailboxRange], outputRecord_.aParsedPrivateMailboxRange);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedRouteService], OutputFields[(int)eOutputFields.AOutParsedRouteService], outputRecord_.aParsedRouteService);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedLockBox], OutputFields[(int)eOutputFields.AOutParsedLockBox], outputRecord_.aParsedLockBox);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedDeliveryInstallation], OutputFields[(int)eOutputFields.AOutParsedDeliveryInstallation], outputRecord_.aParsedDeliveryInstallation);
                SetStringInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.AOutParsedGarbage], OutputFields[(int)eOutputFields.AOutParsedGarbage], outputRecord_.aParsedGarbage);
                // Returns true on every path. Any unmapped columns are left to SetStringInBuffer's
                // handling of their mapping values.
                return true;
            }
            #endregion
            #endregion
        }
    }
}
