/*
 * Sends batches of records to name, address, RBDI and geocode services and copies the decoded
 * answers back into OutputRecords, which is indexed in step with InputRecords up to RecordCount.
 * Each Submit method first checks the Parent configuration, then builds a request from the
 * records, calls either a service proxy or the JSON POST helper GetServiceWebResponse, runs the
 * matching Handle method, stores Version and returns the batch Results string. Order matters: name
 * results can supply the address last name, and the address key written by the address step feeds
 * the RBDI and geocode requests. When Parent is null every configuration gate in these methods
 * passes.
 */
using System;

namespace ValtaLia
{
    // Name - NamePOST Service
    // Address - AddressCheckService
	public partial class EVCData
	{
        public partial class WebServiceObject
        {
            /// <summary>
            /// Copies the name service answer into OutputRecords; each name field is decoded with
            /// QuadeVik.LormeLix.Decode and trimmed before storing. The results filled here are
            /// what the address request reads back when LastNameMode picks name object 1 or 2, so
            /// this must run before PrepAddressRequest or PrepAddressPOSTRequest for those modes.
            /// </summary>
            public void HandleNamePOSTResponse(NameCheckService.NameResponse response_)
            {
                // Bounded by both RecordCount and the returned record count. With RecordCount 5
                // and 3 returned records, only records 0 to 2 are written and records 3 and 4 keep
                // whatever they already held. Records are matched by position, not by RecordID.
                for (int x = 0; x < RecordCount && x < response_.Record.Length; ++x)
                {
                    OutputRecords[x].nPrefix = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Prefix).Trim();
                    OutputRecords[x].nFirstName = QuadeVik.LormeLix.Decode(response_.Record[x].Name.First).Trim();
                    OutputRecords[x].nMiddleName = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Middle).Trim();
                    OutputRecords[x].nLastName = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Last).Trim();
                    OutputRecords[x].nSuffix = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Suffix).Trim();
                    OutputRecords[x].nGender = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Gender).Trim();
                    OutputRecords[x].nPrefix2 = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Prefix2).Trim();
                    OutputRecords[x].nFirstName2 = QuadeVik.LormeLix.Decode(response_.Record[x].Name.First2).Trim();
                    OutputRecords[x].nMiddleName2 = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Middle2).Trim();
                    OutputRecords[x].nLastName2 = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Last2).Trim();
                    OutputRecords[x].nSuffix2 = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Suffix2).Trim();
                    OutputRecords[x].nGender2 = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Gender2).Trim();
                    OutputRecords[x].nSalutation = QuadeVik.LormeLix.Decode(response_.Record[x].Name.Salutation).Trim();

                    // The result code is decoded and trimmed like the name fields, so the "DE"
                    // comparisons below see no surrounding spaces.
                    OutputRecords[x].nResult = QuadeVik.LormeLix.Decode(response_.Record[x].Results).Trim();
                    // The result is replaced with "NS01" only when a Parent exists and its
                    // Opts.EmptyResults is true; with no Parent, or with that option off, the else
                    // branch handles "DE".
                    if (Parent != null && OutputRecords[x].nResult == "DE" && Parent.Opts.EmptyResults == true) // This is an Found blank. We canno tell the difference between string.Empty and empty results on DTS Columns without calling it an Error.
                        OutputRecords[x].nResult = "NS01";
                    else
                    {
                        // Reached when Parent is null or EmptyResults is off; "DE" becomes an
                        // empty string, and any other code is kept as returned.
                        if (OutputRecords[x].nResult == "DE") // This is an Found blank. We canno tell the difference between string.Empty and empty results on DTS Columns without calling it an Error.
                            OutputRecords[x].nResult = "";
                    }
                }
            }

            /// <summary>
            /// Runs the address check through the AddressService proxy. It returns the trimmed
            /// batch Results from the service, or "" when the configuration gate fails and nothing
            /// is sent.
            /// </summary>
            public string SubmitAddresses()
            {
                // The service is called only when at least one of the address input fields at
                // indices 2, 3, 6, 7 or 8 has a non-empty FieldName; with none of them mapped, no
                // request is made and OutputRecords stay untouched.
                if (Parent == null || Parent.Address.InputFields[2].FieldName != "" || Parent.Address.InputFields[3].FieldName != ""
                 || Parent.Address.InputFields[6].FieldName != "" || Parent.Address.InputFields[7].FieldName != "" || Parent.Address.InputFields[8].FieldName != "")
                {
                    // Build, send and handle must run in this order, because the handler writes
                    // OutputRecords from the response that the request produced.
                    rensaVik.RequestArray requestArray = PrepAddressRequest();
                    rensaVik.ResponseArray response = AddressService.doAddressCheck(requestArray);
                    HandleAddressReponse(response);

                    // Version is shared state on this object and is overwritten by whichever
                    // Submit call ran last.
                    Version = response.Version.Trim();
                    return response.Results.Trim();
                }
                else
                    return "";
            }

            /// <summary>
            /// Builds one address request record per input record, RecordCount in all. Every text
            /// value passes through QuadeVik.LormeLix.Encode before sending, and the response
            /// handlers decode with the matching Decode.
            /// </summary>
            public rensaVik.RequestArray PrepAddressRequest()
            {
                rensaVik.RequestArray requestArray = new rensaVik.RequestArray();

                // CustomerId and TransmissionRefStr are sent unchanged with every request in this
                // file, so the batch-level identity is the same for all four services.
                requestArray.CustomerID = CustomerId.ToString();
                requestArray.TransmissionReference = TransmissionRefStr;
                // Parsed address data is requested when any of the output fields at indices 28
                // through 40 has a non-empty FieldName, or when Parent is null. bool.ToString
                // gives "True" or "False", with a capital first letter, so the service receives
                // those exact strings.
                if (Parent == null || Parent.Address.OutputFields[28].FieldName != ""
                 || Parent.Address.OutputFields[29].FieldName != "" || Parent.Address.OutputFields[30].FieldName != ""
                 || Parent.Address.OutputFields[31].FieldName != "" || Parent.Address.OutputFields[32].FieldName != ""
                 || Parent.Address.OutputFields[33].FieldName != "" || Parent.Address.OutputFields[34].FieldName != ""
                 || Parent.Address.OutputFields[35].FieldName != "" || Parent.Address.OutputFields[36].FieldName != ""
                 || Parent.Address.OutputFields[37].FieldName != "" || Parent.Address.OutputFields[38].FieldName != ""
                 || Parent.Address.OutputFields[39].FieldName != "" || Parent.Address.OutputFields[40].FieldName != "")
                {
                    requestArray.OptAddressParsed = true.ToString();
                }
                else
                    requestArray.OptAddressParsed = false.ToString();


                // The array is sized to RecordCount, so InputRecords and OutputRecords must each
                // hold at least RecordCount entries or the loop below throws.
                requestArray.Record = new rensaVik.RequestArrayRecord[RecordCount];

                // RecordID is taken from the input record's Id, while the handlers match answers
                // by array position.
                for (int x = 0; x < RecordCount; ++x)
                {
                    requestArray.Record[x] = new rensaVik.RequestArrayRecord();
                    requestArray.Record[x].RecordID = InputRecords[x].Id.ToString();

                    // The last name can come from a different source. For LastNameFromNameObject1
                    // or LastNameFromNameObject2 it is read from the name results already stored
                    // in OutputRecords, and for any other mode, or with no Parent, it is read from
                    // the input record's aLastName.
                    if (Parent != null && Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject1) // Use last name from name object1
                        requestArray.Record[x].LastName = QuadeVik.LormeLix.Encode(OutputRecords[x].nLastName);
                    else if (Parent != null && Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject2) // Use last name from name object2
                        requestArray.Record[x].LastName = QuadeVik.LormeLix.Encode(OutputRecords[x].nLastName2);
                    else
                        requestArray.Record[x].LastName = QuadeVik.LormeLix.Encode(InputRecords[x].aLastName);

                    // The remaining address parts always come from the input record, whatever
                    // LastNameMode chose for the last name.
                    requestArray.Record[x].Company = QuadeVik.LormeLix.Encode(InputRecords[x].aCompany);
                    requestArray.Record[x].AddressLine1 = QuadeVik.LormeLix.Encode(InputRecords[x].aAddress);
                    requestArray.Record[x].AddressLine2 = QuadeVik.LormeLix.Encode(InputRecords[x].aAddress2);
                    requestArray.Record[x].Suite = QuadeVik.LormeLix.Encode(InputRecords[x].aSuite);
                    requestArray.Record[x].Urbanization = QuadeVik.LormeLix.Encode(InputRecords[x].aUrbanization);
                    requestArray.Record[x].City = QuadeVik.LormeLix.Encode(InputRecords[x].aCity);
                    requestArray.Record[x].State = QuadeVik.LormeLix.Encode(InputRecords[x].aState);
                    requestArray.Record[x].Zip = QuadeVik.LormeLix.Encode(InputRecords[x].aZip);
                    requestArray.Record[x].Country = QuadeVik.LormeLix.Encode(InputRecords[x].aCountry);
                    requestArray.Record[x].Plus4 = QuadeVik.LormeLix.Encode(InputRecords[x].aPlus4);
                }

                return requestArray;
            }

            /// <summary>
            /// Writes the proxy address answer into OutputRecords, one record per position,
            /// stopping at the shorter of RecordCount and the returned record count.
            /// </summary>
            public void HandleAddressReponse(rensaVik.ResponseArray response_)
            {
                for (int x = 0; x < RecordCount && x < response_.Record.Length; ++x)
                {
                    // Nested parts such as Urbanization.Name, City.Name or Parsed.Direction.Pre
                    // are read directly, so each of those nested objects must be present in every
                    // returned record or the loop throws partway through the batch.
                    OutputRecords[x].aAddress = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Address1).Trim();
                    OutputRecords[x].aAddress2 = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Address2).Trim();
                    OutputRecords[x].aSuite = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Suite).Trim();
                    OutputRecords[x].aUrbanization = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Urbanization.Name).Trim();
                    OutputRecords[x].aCity = QuadeVik.LormeLix.Decode(response_.Record[x].Address.City.Name).Trim();
                    OutputRecords[x].aState = QuadeVik.LormeLix.Decode(response_.Record[x].Address.State.Abbreviation).Trim();
                    OutputRecords[x].aZip = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Zip).Trim();
                    OutputRecords[x].aPlus4 = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Plus4).Trim();
                    OutputRecords[x].aDP = QuadeVik.LormeLix.Decode(response_.Record[x].Address.DeliveryPointCode).Trim();
                    OutputRecords[x].aDPCD = QuadeVik.LormeLix.Decode(response_.Record[x].Address.DeliveryPointCheckDigit).Trim();
                    OutputRecords[x].aPrivateMailbox = QuadeVik.LormeLix.Decode(response_.Record[x].Address.PrivateMailBox).Trim();
                    OutputRecords[x].aCountryCode = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Country.Abbreviation).Trim();
                    OutputRecords[x].aAddressKey = QuadeVik.LormeLix.Decode(response_.Record[x].Address.AddressKey).Trim();
                    OutputRecords[x].aAddressType = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Type.Address.Code).Trim();
                    OutputRecords[x].aAddressTypeString = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Type.Address.Description).Trim();
                    OutputRecords[x].aZipType = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Type.Zip.Code).Trim();
                    OutputRecords[x].aCRRT = QuadeVik.LormeLix.Decode(response_.Record[x].Address.CarrierRoute).Trim();
                    // These output fields are cleared to "" on every handled record rather than
                    // filled from the response, so any value they held before is lost.
                    OutputRecords[x].aCMRA = "";
                    OutputRecords[x].aELotNo = "";
                    OutputRecords[x].aELotOrder = "";
                    OutputRecords[x].aCityAbbreviation = QuadeVik.LormeLix.Decode(response_.Record[x].Address.City.Abbreviation).Trim();
                    OutputRecords[x].aCounty = "";
                    OutputRecords[x].aCountyFIPS = "";
                    OutputRecords[x].aCongressionalDistrict = QuadeVik.LormeLix.Decode(response_.Record[x].Address.CongressionalDistrict).Trim();
                    OutputRecords[x].aTimeZone = "";
                    OutputRecords[x].aTimeZoneCode = "";
                    // The parsed fields are read whatever OptAddressParsed was set to in the
                    // request.
                    OutputRecords[x].aParsedRange = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.AddressRange).Trim();
                    OutputRecords[x].aParsedPreDir = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Direction.Pre).Trim();
                    OutputRecords[x].aParsedName = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.StreetName).Trim();
                    OutputRecords[x].aParsedSuffix = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Suffix).Trim();
                    OutputRecords[x].aParsedPostDir = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Direction.Post).Trim();
                    OutputRecords[x].aParsedSuiteName = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Suite.Name).Trim();
                    OutputRecords[x].aParsedSuiteRange = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Suite.Range).Trim();
                    OutputRecords[x].aParsedPrivateMailboxName = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.PrivateMailbox.Name).Trim();
                    OutputRecords[x].aParsedPrivateMailboxRange = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.PrivateMailbox.Range).Trim();
                    OutputRecords[x].aParsedRouteService = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.RouteService).Trim();
                    OutputRecords[x].aParsedLockBox = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.LockBox).Trim();
                    OutputRecords[x].aParsedDeliveryInstallation = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.DeliveryInstallation).Trim();
                    OutputRecords[x].aParsedGarbage = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Garbage).Trim();

                    // aResult is stored only after the address parts, because the check below
                    // reads those freshly written fields.
                    OutputRecords[x].aResult = QuadeVik.LormeLix.Decode(response_.Record[x].Results).Trim();

                    // For example, a record with result "AS01" and empty address, address2, suite,
                    // city, state and zip gets aResult set to "". If any one of those six fields
                    // holds text, "AS01" is kept.
                    if (OutputRecords[x].aResult == "AS01" // No address returned, treat like "Unprocessable"
                            && OutputRecords[x].aAddress == "" && OutputRecords[x].aAddress2 == "" && OutputRecords[x].aSuite == ""
                            && OutputRecords[x].aCity == "" && OutputRecords[x].aState == "" && OutputRecords[x].aZip == "")
                        OutputRecords[x].aResult = "";
                }
            }

            /// <summary>
            /// Does the same job as SubmitAddresses but posts JSON with AddressServiceWebData. When
            /// no response comes back it returns an error string instead of throwing.
            /// </summary>
            public string SubmitAddress()
            {
                // Uses the same input field gate as SubmitAddresses; when it fails the result is
                // "" and no request is posted.
                if (Parent == null || Parent.Address.InputFields[2].FieldName != "" || Parent.Address.InputFields[3].FieldName != ""
                 || Parent.Address.InputFields[6].FieldName != "" || Parent.Address.InputFields[7].FieldName != "" || Parent.Address.InputFields[8].FieldName != "")
                {
                    AddressCheckService.AddressRequest requestArray = PrepAddressPOSTRequest();
                    AddressCheckService.AddressResponse response = GetServiceWebResponse<AddressCheckService.AddressRequest,
                        AddressCheckService.AddressResponse>(requestArray, AddressServiceWebData);

                    // A null response is what GetServiceWebResponse returns after it catches any
                    // exception, such as a timeout, an HTTP error status or a JSON that cannot be
                    // deserialized. In that case OutputRecords and Version are left as they were.
                    if (response != null)
                    {
                        HandleAddressPOSTReponse(response);
                        Version = response.Version.Trim();

                        return response.Results.Trim();
                    }
                    else
                        return String.Format("Error Submitting records to ValneTro {0}", "AddressCheck");
                }
                else
                    return "";
            }

            /// <summary>
            /// Builds the POST request record by record, with the same gate on output fields 28
            /// through 40, the same last-name choice and the same encoding as PrepAddressRequest.
            /// The only difference is that it fills the AddressCheckService types that get
            /// serialized to JSON.
            /// </summary>
            public AddressCheckService.AddressRequest PrepAddressPOSTRequest()
            {
                AddressCheckService.AddressRequest requestArray = new AddressCheckService.AddressRequest();

                requestArray.CustomerID = CustomerId.ToString();
                requestArray.TransmissionReference = TransmissionRefStr;
                // With no Parent, OptAddressParsed is "True", matching the proxy version.
                if (Parent == null || Parent.Address.OutputFields[28].FieldName != ""
                 || Parent.Address.OutputFields[29].FieldName != "" || Parent.Address.OutputFields[30].FieldName != ""
                 || Parent.Address.OutputFields[31].FieldName != "" || Parent.Address.OutputFields[32].FieldName != ""
                 || Parent.Address.OutputFields[33].FieldName != "" || Parent.Address.OutputFields[34].FieldName != ""
                 || Parent.Address.OutputFields[35].FieldName != "" || Parent.Address.OutputFields[36].FieldName != ""
                 || Parent.Address.OutputFields[37].FieldName != "" || Parent.Address.OutputFields[38].FieldName != ""
                 || Parent.Address.OutputFields[39].FieldName != "" || Parent.Address.OutputFields[40].FieldName != "")
                {
                    requestArray.OptAddressParsed = true.ToString();
                }
                else
                    requestArray.OptAddressParsed = false.ToString();

                // One RequestRecord per input record; RecordCount of 0 sends an empty Record
                // array.
                requestArray.Record = new AddressCheckService.RequestRecord[RecordCount];

                for (int x = 0; x < RecordCount; ++x)
                {
                    requestArray.Record[x] = new AddressCheckService.RequestRecord();
                    requestArray.Record[x].RecordID = InputRecords[x].Id.ToString();

                    // Reading nLastName or nLastName2 here depends on the name results having been
                    // handled earlier in the same batch.
                    if (Parent != null && Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject1) // Use last name from name object1
                        requestArray.Record[x].LastName = QuadeVik.LormeLix.Encode(OutputRecords[x].nLastName);
                    else if (Parent != null && Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject2) // Use last name from name object2
                        requestArray.Record[x].LastName = QuadeVik.LormeLix.Encode(OutputRecords[x].nLastName2);
                    else
                        requestArray.Record[x].LastName = QuadeVik.LormeLix.Encode(InputRecords[x].aLastName);

                    requestArray.Record[x].Company = QuadeVik.LormeLix.Encode(InputRecords[x].aCompany);
                    requestArray.Record[x].AddressLine1 = QuadeVik.LormeLix.Encode(InputRecords[x].aAddress);
                    requestArray.Record[x].AddressLine2 = QuadeVik.LormeLix.Encode(InputRecords[x].aAddress2);
                    requestArray.Record[x].Suite = QuadeVik.LormeLix.Encode(InputRecords[x].aSuite);
                    requestArray.Record[x].Urbanization = QuadeVik.LormeLix.Encode(InputRecords[x].aUrbanization);
                    requestArray.Record[x].City = QuadeVik.LormeLix.Encode(InputRecords[x].aCity);
                    requestArray.Record[x].State = QuadeVik.LormeLix.Encode(InputRecords[x].aState);
                    requestArray.Record[x].Zip = QuadeVik.LormeLix.Encode(InputRecords[x].aZip);
                    requestArray.Record[x].Country = QuadeVik.LormeLix.Encode(InputRecords[x].aCountry);
                    requestArray.Record[x].Plus4 = QuadeVik.LormeLix.Encode(InputRecords[x].aPlus4);
                }

                return requestArray;
            }

            /// <summary> POST verion of request/response. Used by the File Object. </summary>
            private TResponse GetServiceWebResponse<TRequest, TResponse>(TRequest serviceRequest, SettingsWebData settingsWebData)
            {
                // Declared outside the try so it exists for the whole call. Every failure inside
                // the try, including a failed cast or a network error, ends in the empty catch and
                // then in the default return below.
                System.Net.HttpWebRequest webRequest = null;

                try
                {
                    // The as cast yields null when Create returns something other than an
                    // HttpWebRequest, for example for a non-HTTP URL. The next property access
                    // then throws, and the catch turns that into a default return.
                    webRequest = System.Net.HttpWebRequest.Create(settingsWebData.URL) as System.Net.HttpWebRequest;

                    // The request body is JSON, and Accept asks for a JSON reply because the reply
                    // is parsed with JavaScriptSerializer below.
                    webRequest.Method = "POST";
                    webRequest.Accept = "application/json";
                    // TimeOut is held in seconds and HttpWebRequest.Timeout takes milliseconds;
                    // for example, a TimeOut of 30 becomes 30000.
                    webRequest.Timeout = settingsWebData.TimeOut * 1000; // In milliseconds

                    // The second WebProxy argument bypasses the proxy for local addresses.
                    if (settingsWebData.IsProxy)
                    {
                        webRequest.Proxy = new System.Net.WebProxy(settingsWebData.ProxyURL, true);

                        // Credentials are attached when either the user or the password is
                        // non-empty, so a user with a blank password still sends credentials.
                        if (settingsWebData.ProxyUser != "" || settingsWebData.ProxyPassword != "")
                            webRequest.Proxy.Credentials = new System.Net.NetworkCredential(settingsWebData.ProxyUser, settingsWebData.ProxyPassword);
                    }

                    // Disposing the writer at the end of this block flushes the JSON and closes
                    // the request stream, which must happen before GetResponse is called.
                    using (System.IO.StreamWriter strmwrtr = new System.IO.StreamWriter(webRequest.GetRequestStream()))
                    {
                        System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                        // Public properties of the request object become JSON members under the
                        // same names, so property names on the request types must match what the
                        // service expects.
                        string jsonTest = serializer.Serialize(serviceRequest);

                        strmwrtr.Write(jsonTest);
                    }

                    // GetResponse throws a WebException for non-success HTTP status codes, so an
                    // error reply never reaches the deserializer and ends in the catch instead.
                    System.Net.HttpWebResponse webResponse = (webRequest.GetResponse() as System.Net.HttpWebResponse);

                    string strResult = null;

                    // The whole reply body is read into memory as one string before parsing.
                    using (System.IO.StreamReader readr = new System.IO.StreamReader(webResponse.GetResponseStream()))
                    {
                        strResult = readr.ReadToEnd();
                    }

                    System.Web.Script.Serialization.JavaScriptSerializer serializer_2 = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // Only JSON members that match property names on TResponse are filled; other
                    // members are ignored, and properties with no matching member keep their
                    // default values.
                    TResponse Response = serializer_2.Deserialize<TResponse>(strResult);

                    return Response;
                }
                catch (Exception)
                {
                }

                // For the class response types used here the default is null, which is the value
                // callers test to detect a failed call.
                return default(TResponse);
            }

            /// <summary>
            /// Does the same field mapping as HandleAddressReponse, but for the POST response
            /// types. A change to one mapping usually has to be made in the other as well, or the
            /// two paths will fill OutputRecords differently.
            /// </summary>
            public void HandleAddressPOSTReponse(AddressCheckService.AddressResponse response_)
            {
                // Matches by position and stops at the shorter of RecordCount and the returned
                // record count.
                for (int x = 0; x < RecordCount && x < response_.Record.Length; ++x)
                {
                    OutputRecords[x].aAddress = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Address1).Trim();
                    OutputRecords[x].aAddress2 = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Address2).Trim();
                    OutputRecords[x].aSuite = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Suite).Trim();
                    OutputRecords[x].aUrbanization = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Urbanization.Name).Trim();
                    OutputRecords[x].aCity = QuadeVik.LormeLix.Decode(response_.Record[x].Address.City.Name).Trim();
                    OutputRecords[x].aState = QuadeVik.LormeLix.Decode(response_.Record[x].Address.State.Abbreviation).Trim();
                    OutputRecords[x].aZip = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Zip).Trim();
                    OutputRecords[x].aPlus4 = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Plus4).Trim();
                    OutputRecords[x].aDP = QuadeVik.LormeLix.Decode(response_.Record[x].Address.DeliveryPointCode).Trim();
                    OutputRecords[x].aDPCD = QuadeVik.LormeLix.Decode(response_.Record[x].Address.DeliveryPointCheckDigit).Trim();
                    OutputRecords[x].aPrivateMailbox = QuadeVik.LormeLix.Decode(response_.Record[x].Address.PrivateMailBox).Trim();
                    OutputRecords[x].aCountryCode = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Country.Abbreviation).Trim();
                    OutputRecords[x].aAddressKey = QuadeVik.LormeLix.Decode(response_.Record[x].Address.AddressKey).Trim();
                    OutputRecords[x].aAddressType = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Type.Address.Code).Trim();
                    OutputRecords[x].aAddressTypeString = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Type.Address.Description).Trim();
                    OutputRecords[x].aZipType = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Type.Zip.Code).Trim();
                    OutputRecords[x].aCRRT = QuadeVik.LormeLix.Decode(response_.Record[x].Address.CarrierRoute).Trim();
                    // As in the proxy handler, these fields are always reset to "".
                    OutputRecords[x].aCMRA = "";
                    OutputRecords[x].aELotNo = "";
                    OutputRecords[x].aELotOrder = "";
                    OutputRecords[x].aCityAbbreviation = QuadeVik.LormeLix.Decode(response_.Record[x].Address.City.Abbreviation).Trim();
                    OutputRecords[x].aCounty = "";
                    OutputRecords[x].aCountyFIPS = "";
                    OutputRecords[x].aCongressionalDistrict = QuadeVik.LormeLix.Decode(response_.Record[x].Address.CongressionalDistrict).Trim();
                    OutputRecords[x].aTimeZone = "";
                    OutputRecords[x].aTimeZoneCode = "";
                    OutputRecords[x].aParsedRange = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.AddressRange).Trim();
                    OutputRecords[x].aParsedPreDir = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Direction.Pre).Trim();
                    OutputRecords[x].aParsedName = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.StreetName).Trim();
                    OutputRecords[x].aParsedSuffix = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Suffix).Trim();
                    OutputRecords[x].aParsedPostDir = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Direction.Post).Trim();
                    OutputRecords[x].aParsedSuiteName = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Suite.Name).Trim();
                    OutputRecords[x].aParsedSuiteRange = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Suite.Range).Trim();
                    OutputRecords[x].aParsedPrivateMailboxName = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.PrivateMailbox.Name).Trim();
                    OutputRecords[x].aParsedPrivateMailboxRange = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.PrivateMailbox.Range).Trim();
                    OutputRecords[x].aParsedRouteService = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.RouteService).Trim();
                    OutputRecords[x].aParsedLockBox = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.LockBox).Trim();
                    OutputRecords[x].aParsedDeliveryInstallation = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.DeliveryInstallation).Trim();
                    OutputRecords[x].aParsedGarbage = QuadeVik.LormeLix.Decode(response_.Record[x].Address.Parsed.Garbage).Trim();

                    // aResult is set after the address fields so that the "AS01" test below reads
                    // this response's values.
                    OutputRecords[x].aResult = QuadeVik.LormeLix.Decode(response_.Record[x].Results).Trim();

                    // The "AS01" code is cleared only when all six of address, address2, suite,
                    // city, state and zip came back empty.
                    if (OutputRecords[x].aResult == "AS01" // No address returned, treat like "Unprocessable"
                            && OutputRecords[x].aAddress == "" && OutputRecords[x].aAddress2 == "" && OutputRecords[x].aSuite == ""
                            && OutputRecords[x].aCity == "" && OutputRecords[x].aState == "" && OutputRecords[x].aZip == "")
                        OutputRecords[x].aResult = "";
                }
            }

            /// <summary>
            /// Looks up RBDI through the RBDIService proxy, using the address keys already stored
            /// in OutputRecords. SubmitAddresses or SubmitAddress must therefore run first in the
            /// same batch.
            /// </summary>
            public string SubmitRBDIs()
            {
                // && binds tighter than ||, so this reads as Parent is null, or else (an address
                // input field is mapped and RBDI is on and output field 21 has a FieldName). All
                // three conditions are needed when a Parent exists.
                if (Parent == null || (Parent.Address.InputFields[2].FieldName != "" || Parent.Address.InputFields[3].FieldName != ""
                 || Parent.Address.InputFields[6].FieldName != "" || Parent.Address.InputFields[7].FieldName != "" || Parent.Address.InputFields[8].FieldName != "")
                 && (Parent.Address.RBDI == true && Parent.Address.OutputFields[21].FieldName != ""))
                {
                    // Each record's aAddressKey is sent as it stands; a record that got no key
                    // from the address step sends an encoded empty or stale key.
                    sylaFen.RequestArray requestArray = PrepRBDIRequest();
                    sylaFen.ResponseArray response = RBDIService.doRBDI(requestArray);
                    HandleRBDIResponse(response);
                    // As with the address call, Version is replaced with this service's version.
                    Version = response.Version.Trim();

                    return response.Results.Trim();
                }
                else
                    return "";
            }

            /// <summary>
            /// Sends only the record Id and the encoded address key for each record; no address
            /// text is included.
            /// </summary>
            public sylaFen.RequestArray PrepRBDIRequest()
            {
                sylaFen.RequestArray requestArray = new sylaFen.RequestArray();

                requestArray.CustomerID = CustomerId.ToString();
                requestArray.TransmissionReference = TransmissionRefStr;

                requestArray.Record = new sylaFen.RequestArrayRecord[RecordCount];

                for (int x = 0; x < RecordCount; ++x)
                {
                    requestArray.Record[x] = new sylaFen.RequestArrayRecord();
                    requestArray.Record[x].RecordID = InputRecords[x].Id.ToString();
                    // aAddressKey was stored decoded by the address handler, so it is encoded
                    // again here before sending.
                    requestArray.Record[x].AddressKey = QuadeVik.LormeLix.Encode(OutputRecords[x].aAddressKey);
                }

                return requestArray;
            }

            /// <summary>
            /// Maps the RBDI result codes to a single letter in rRBDI for each returned record.
            /// </summary>
            public void HandleRBDIResponse(sylaFen.ResponseArray response_)
            {
                // Records beyond the returned count keep their previous rRBDI value.
                for (int x = 0; x < RecordCount && x < response_.Record.Length; ++x)
                {
                    // The codes are tested in order and the first match wins. For example, Results
                    // containing both "DS01" and "DS03" gives "R". "DS03" and any unmatched result
                    // both give "U".
                    if (response_.Record[x].Address.Results.Contains("DS01"))
                        OutputRecords[x].rRBDI = "R";
                    else if (response_.Record[x].Address.Results.Contains("DS02"))
                        OutputRecords[x].rRBDI = "B";
                    else if (response_.Record[x].Address.Results.Contains("DS03"))
                        OutputRecords[x].rRBDI = "U";
                    else
                        OutputRecords[x].rRBDI = "U";
                }
            }

            /// <summary>
            /// Does the same job as SubmitRBDIs but posts JSON with RBDIServiceWebData and the same
            /// configuration gate. It returns an error string when no response arrives.
            /// </summary>
            public string SubmitRBDI()
            {
                // The same precedence applies as in SubmitRBDIs: with a Parent, an address input
                // must be mapped, RBDI must be true and output field 21 must be mapped.
                if (Parent == null || (Parent.Address.InputFields[2].FieldName != "" || Parent.Address.InputFields[3].FieldName != ""
                 || Parent.Address.InputFields[6].FieldName != "" || Parent.Address.InputFields[7].FieldName != "" || Parent.Address.InputFields[8].FieldName != "")
                 && (Parent.Address.RBDI == true && Parent.Address.OutputFields[21].FieldName != ""))
                {
                    RBDICheckService.RBDIRequest requestArray = PrepRBDIPOSTRequest();
                    RBDICheckService.RBDIResponse response = GetServiceWebResponse<RBDICheckService.RBDIRequest,
                        RBDICheckService.RBDIResponse>(requestArray, RBDIServiceWebData);

                    // Two exit cases share this branch. A null response returns the error string.
                    // A non-empty batch Results string is returned as is, without handling records
                    // or updating Version, so rRBDI keeps its earlier values.
                    if (response == null || !string.IsNullOrEmpty(response.Results.Trim()))
                    {
                        if (response == null)
                            return String.Format("Error Submitting records to ValneTro {0}", "RBDI");

                        return response.Results.Trim();
                    }
                    else
                    {
                        // Reached only when Results is empty after trimming, so the value returned
                        // below is always "".
                        HandleRBDIPOSTResponse(response);
                        Version = response.Version.Trim();

                        return response.Results.Trim();
                    }
                }
                else
                    return "";
            }

            /// <summary>
            /// Builds the POST RBDI request from record Ids and re-encoded address keys. The key
            /// has to come from an earlier address call that wrote OutputRecords.
            /// </summary>
            public RBDICheckService.RBDIRequest PrepRBDIPOSTRequest()
            {
                RBDICheckService.RBDIRequest requestArray = new RBDICheckService.RBDIRequest();

                requestArray.CustomerID = CustomerId.ToString();
                requestArray.TransmissionReference = TransmissionRefStr;

                requestArray.Record = new RBDICheckService.RBDIRequestRecord[RecordCount];

                for (int x = 0; x < RecordCount; ++x)
                {
                    requestArray.Record[x] = new RBDICheckService.RBDIRequestRecord();
                    requestArray.Record[x].RecordID = InputRecords[x].Id.ToString();
                    // Each key is encoded exactly as in PrepRBDIRequest, so the proxy and POST
                    // requests carry the same values.
                    requestArray.Record[x].AddressKey = QuadeVik.LormeLix.Encode(OutputRecords[x].aAddressKey);
                }

                return requestArray;
            }

            /// <summary>
            /// Does the same code-to-letter mapping as HandleRBDIResponse, for the POST response
            /// type.
            /// </summary>
            public void HandleRBDIPOSTResponse(RBDICheckService.RBDIResponse response_)
            {
                for (int x = 0; x < RecordCount && x < response_.Record.Length; ++x)
                {
                    // First match wins in the order DS01, DS02, DS03. Everything else, including
                    // DS03, ends as "U".
                    if (response_.Record[x].Address.Results.Contains("DS01"))
                        OutputRecords[x].rRBDI = "R";
                    else if (response_.Record[x].Address.Results.Contains("DS02"))
                        OutputRecords[x].rRBDI = "B";
                    else if (response_.Record[x].Address.Results.Contains("DS03"))
                        OutputRecords[x].rRBDI = "U";
                    else
                        OutputRecords[x].rRBDI = "U";
                }
            }

            /// <summary>
            /// Geocodes the batch. It first makes sure each input record has a gAddressKey, either
            /// from a separate address check on the g fields or by copying the key from the address
            /// results, and then calls GeoCodeService. It returns the trimmed Results of whichever
            /// call ends the run.
            /// </summary>
            public string SubmitGeoCodes()
            {
                // Any AddressSource other than NoGeoCode enables geocoding; a null Parent enables
                // it too.
                if (Parent == null || Parent.GeoCode.AddressSource != GeoCodeObject.eAddressSource.NoGeoCode)
                {

                    // SpecifiedFields runs an address check on the gAddress, gAddress2, gCity,
                    // gState and gZip fields only, to obtain address keys. If that check returns a
                    // non-empty batch Results, it is returned at once and the geocode call is
                    // skipped.
                    if (Parent != null && Parent.GeoCode.AddressSource == GeoCodeObject.eAddressSource.SpecifiedFields)
                    {
                        rensaVik.RequestArray requestArray = PrepGeoCodeAddressRequest();
                        rensaVik.ResponseArray response = AddressService.doAddressCheck(requestArray);
                        HandleGeoCodeAddressResponse(response);

                        if (response.Results.Trim() != "")
                            return response.Results.Trim();
                    }
                    else if (Parent == null || Parent.GeoCode.AddressSource == GeoCodeObject.eAddressSource.AddressObject)
                    {
                        // With AddressSource set to AddressObject, or with no Parent, the key
                        // comes from the address step's OutputRecords. SubmitAddresses or
                        // SubmitAddress must therefore have run first.
                        for (int x = 0; x < RecordCount; ++x)
                        {
                            InputRecords[x].gAddressKey = OutputRecords[x].aAddressKey;
                        }
                    }
                    else
                    {
                        // For any other source, gAddressKey keeps the value already present on the
                        // input record.
                        for (int x = 0; x < RecordCount; ++x)
                        {
                            InputRecords[x].gAddressKey = InputRecords[x].gAddressKey;
                        }
                    }

                    // Runs after gAddressKey has been settled by whichever branch above applied,
                    // so the geocode request is built from those keys.
                    privaNor.RequestArray requestArray2 = PrepGeoCodeRequest();
                    privaNor.ResponseArray response2 = GeoCodeService.doGeoCode(requestArray2);
                    HandleGeoCodeRequest(response2);

                    // Version and Results come from the geocode call, not from the optional
                    // address pre-check.
                    Version = response2.Version.Trim();
                    return response2.Results.Trim();
                }
                else
                    return "";
            }

            /// <summary>
            /// Builds the address check used only to obtain keys for geocoding. It fills the
            /// address lines, city, state and zip from the g fields of each input record.
            /// </summary>
            private rensaVik.RequestArray PrepGeoCodeAddressRequest()
            {
                rensaVik.RequestArray requestArray = new rensaVik.RequestArray();

                requestArray.CustomerID = CustomerId.ToString();
                // Parsing is always off here, because only the address key is read back from this
                // response.
                requestArray.OptAddressParsed = false.ToString();
                requestArray.TransmissionReference = TransmissionRefStr;

                requestArray.Record = new rensaVik.RequestArrayRecord[RecordCount];

                for (int x = 0; x < RecordCount; ++x)
                {
                    requestArray.Record[x] = new rensaVik.RequestArrayRecord();
                    requestArray.Record[x].RecordID = InputRecords[x].Id.ToString();

                    requestArray.Record[x].AddressLine1 = QuadeVik.LormeLix.Encode(InputRecords[x].gAddress);
                    requestArray.Record[x].AddressLine2 = QuadeVik.LormeLix.Encode(InputRecords[x].gAddress2);
                    requestArray.Record[x].City = QuadeVik.LormeLix.Encode(InputRecords[x].gCity);
                    requestArray.Record[x].State = QuadeVik.LormeLix.Encode(InputRecords[x].gState);
                    requestArray.Record[x].Zip = QuadeVik.LormeLix.Encode(InputRecords[x].gZip);
                }

                return requestArray;
            }

            /// <summary>
            /// Stores the returned address key on InputRecords as gAddressKey and leaves
            /// OutputRecords untouched. The geocode input therefore does not change the address
            /// results.
            /// </summary>
            private void HandleGeoCodeAddressResponse(rensaVik.ResponseArray response_)
            {
                for (int x = 0; x < RecordCount && x < response_.Record.Length; ++x)
                {
                    // Records beyond the returned count keep their earlier gAddressKey. Unlike the
                    // other handlers, this value is stored without Trim.
                    InputRecords[x].gAddressKey = QuadeVik.LormeLix.Decode(response_.Record[x].Address.AddressKey);
                }
            }
        }
    }
}
