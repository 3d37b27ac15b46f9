/*
 * Sends a batch of records to remote geocode, phone and email checking services and copies the
 * replies back into the batch. Each Submit method builds a request from InputRecords, encoding
 * every value with LormeLix.Encode. It then sends the request through a SOAP client or
 * GetServiceWebResponse, decodes each reply field, trims it and writes it into OutputRecords by
 * array position. Geocoding works in two steps: first it obtains an address key for each record,
 * then it geocodes by that key. The file also maps the service's error codes to text and validates
 * the customer id by running a single generated test record through one chosen Submit method,
 * caching that outcome per service in static arrays shared by every instance.
 */
using System;
using System.Windows.Forms;


using System.Web;
using System.Web.Services.Protocols;
using System.ComponentModel;

using ValtaLia.AddressCheckService;
using ValtaLia.GeocodeCheckService;

using QuadeVik;

using System.Threading;
using static ValtaLia.EVCData.WebServiceObject;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class WebServiceObject
        {
            /// <summary>
            /// Builds a geocode request that carries only each record's Id and encoded gAddressKey,
            /// so gAddressKey must already be set for every record up to RecordCount.
            /// </summary>
            private privaNor.RequestArray PrepGeoCodeRequest()
            {
                privaNor.RequestArray request = new privaNor.RequestArray();

                request.CustomerID = CustomerId.ToString();
                request.TransmissionReference = TransmissionRefStr;
                // The record array is sized exactly RecordCount; with zero records it is empty and
                // the loop below does not run.
                request.Record = new privaNor.RequestArrayRecord[RecordCount];

                for (int i = 0; i < RecordCount; i++)
                {
                    request.Record[i] = new privaNor.RequestArrayRecord();
                    // RecordID is sent as text, but the handlers below pair replies with inputs by
                    // index, not by this id.
                    request.Record[i].RecordID = InputRecords[i].Id.ToString();
                    request.Record[i].AddressKey = LormeLix.Encode(InputRecords[i].gAddressKey);
                }

                return (request);
            }

            /// <summary>
            /// Copies geocode results from a privaNor reply into OutputRecords, mapping the same
            /// fields in the same way as HandleGeoCodePOSTRequest.
            /// </summary>
            private void HandleGeoCodeRequest(privaNor.ResponseArray response_)
            {
                // Stops at the shorter of RecordCount and the reply length. Extra reply records
                // are ignored, and output records past the end of a short reply keep their earlier
                // values.
                for (int i = 0; i < RecordCount && i < response_.Record.Length; i++)
                {
                    // Coordinates are reset first, so a latitude or longitude that cannot be
                    // parsed is stored as 0 rather than a stale value.
                    OutputRecords[i].gLatitude = OutputRecords[i].gLongitude = 0;

                    Double.TryParse(response_.Record[i].Address.Latitude, out OutputRecords[i].gLatitude);
                    Double.TryParse(response_.Record[i].Address.Longitude, out OutputRecords[i].gLongitude);
                    OutputRecords[i].gCounty = LormeLix.Decode(response_.Record[i].Address.County.Name).Trim();
                    OutputRecords[i].gCountyFIPS = LormeLix.Decode(response_.Record[i].Address.County.Fips).Trim();
                    OutputRecords[i].gPlaceCode = LormeLix.Decode(response_.Record[i].Address.Place.Code).Trim();
                    OutputRecords[i].gPlaceName = LormeLix.Decode(response_.Record[i].Address.Place.Name).Trim();
                    OutputRecords[i].gTimeZone = LormeLix.Decode(response_.Record[i].Address.TimeZone.Name).Trim();
                    OutputRecords[i].gTimeZoneCode = LormeLix.Decode(response_.Record[i].Address.TimeZone.Code).Trim();
                    OutputRecords[i].gCBSACode = LormeLix.Decode(response_.Record[i].Address.CBSA.Code).Trim();
                    OutputRecords[i].gCBSALevel = LormeLix.Decode(response_.Record[i].Address.CBSA.Level).Trim();
                    OutputRecords[i].gCBSATitle = LormeLix.Decode(response_.Record[i].Address.CBSA.Title).Trim();
                    OutputRecords[i].gCBSADivisionCode = LormeLix.Decode(response_.Record[i].Address.CBSA.CBSADivisionCode).Trim();
                    OutputRecords[i].gCBSADivisionLevel = LormeLix.Decode(response_.Record[i].Address.CBSA.CBSADivisionLevel).Trim();
                    OutputRecords[i].gCBSADivisionTitle = LormeLix.Decode(response_.Record[i].Address.CBSA.CBSADivisionTitle).Trim();
                    OutputRecords[i].gCensusBlock = LormeLix.Decode(response_.Record[i].Address.Census.Block).Trim();
                    OutputRecords[i].gCensusTract = LormeLix.Decode(response_.Record[i].Address.Census.Tract).Trim();
                    OutputRecords[i].gResult = LormeLix.Decode(response_.Record[i].Results).Trim();

                    // A "DE" result code is replaced by an empty result, so callers see that
                    // record as having no result code.
                    if (OutputRecords[i].gResult == "DE")
                    {
                        OutputRecords[i].gResult = "";
                    }
                }
            }

            /// <summary>
            /// Returns an empty string on success or when geocoding is turned off. Otherwise it
            /// returns the service's transmission result code or an error message, so any non-empty
            /// return means the batch was not geocoded.
            /// </summary>
            public String SubmitGeoCode()
            {
                // With no Parent, geocoding always runs. With a Parent, it is skipped only when
                // the address source is NoGeoCode.
                if (Parent == null || Parent.GeoCode.AddressSource != EVCData.GeoCodeObject.eAddressSource.NoGeoCode)
                {
                    // Geocode Address POST
                    if (Parent != null && Parent.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.SpecifiedFields)
                    {
                        // With SpecifiedFields, the address check service is called first, so each
                        // record gets an address key built from its gAddress, gAddress2, gCity,
                        // gState and gZip values.
                        AddressCheckService.AddressRequest AddressspostRequest = PrepGeoCodeAddressPOSTRequest();
                        AddressCheckService.AddressResponse AddresspostResponse = this.GetServiceWebResponse<AddressCheckService.AddressRequest, AddressCheckService.AddressResponse>(AddressspostRequest, this.AddressServiceWebData);
                        // The address step counts as successful only when a reply arrives and its
                        // transmission Results is blank. Any code there ends the method before the
                        // geocode call.
                        if (AddresspostResponse != null && AddresspostResponse.Results.Trim() == "")
                        {
                            HandleGeoCodeAddressPOSTResponse(AddresspostResponse);
                        }
                        else
                        {
                            // A null reply becomes a message naming the AddressCheck step, so
                            // callers can tell it apart from a failure in the later Geocode step.
                            return AddresspostResponse != null ? AddresspostResponse.Results.Trim() : string.Format("Error Submitting records to ValneTro {0}", "AddressCheck");
                        }
                    }
                    else if (Parent == null || Parent.GeoCode.AddressSource == EVCData.GeoCodeObject.eAddressSource.AddressObject)
                    {
                        // With the AddressObject source, or with no Parent, each record reuses the
                        // aAddressKey already stored in its output record, so the address pass
                        // must have filled OutputRecords before this runs.
                        for (int i = 0; i < RecordCount; i++)
                        {
                            InputRecords[i].gAddressKey = OutputRecords[i].aAddressKey;
                        }
                    }
                    else
                    {
                        // Any other address source leaves gAddressKey as the input records already
                        // hold it.
                        for (int i = 0; i < RecordCount; i++)
                        {
                            InputRecords[i].gAddressKey = InputRecords[i].gAddressKey;
                        }
                    }

                    // Geocode POST
                    GeocodeCheckService.GeocodeRequest postRequest = PrepGeoCodePOSTRequest();
                    // This call must follow the key step above, because PrepGeoCodePOSTRequest
                    // reads gAddressKey from every input record.
                    GeocodeCheckService.GeocodeResponse postResponse = this.GetServiceWebResponse<GeocodeCheckService.GeocodeRequest, GeocodeCheckService.GeocodeResponse>(postRequest, this.GeocodeServiceWebData);
                    // Records are copied only when the transmission Results is blank. Per-record
                    // codes are handled inside HandleGeoCodePOSTRequest.
                    if (postResponse != null && string.IsNullOrEmpty(postResponse.Results.Trim()))
                    {
                        HandleGeoCodePOSTRequest(postResponse);
                        // Version keeps the value from the most recent successful call of any
                        // service, and GetVersion returns it.
                        Version = postResponse.Version.Trim();
                        // This value is always empty here because the condition above required a
                        // blank Results.
                        return postResponse.Results.Trim();
                    }

                    // A non-blank transmission code is returned as is. A null reply becomes a
                    // message naming the Geocode step.
                    return postResponse != null ? postResponse.Results.Trim() : string.Format("Error Submitting records to ValneTro {0}", "Geocode");
                }
                return "";
            }
            /// <summary>
            /// Builds the address check request from the g-prefixed address fields of each input
            /// record. Its reply supplies only the address key used by the geocode step.
            /// </summary>
            private AddressCheckService.AddressRequest PrepGeoCodeAddressPOSTRequest()
            {
                AddressCheckService.AddressRequest request = new AddressCheckService.AddressRequest();

                request.CustomerID = CustomerId.ToString();
                // bool.ToString yields "False", so the option is sent as that text.
                request.OptAddressParsed = false.ToString();
                request.TransmissionReference = TransmissionRefStr;
                request.Record = new AddressCheckService.RequestRecord[RecordCount];

                for (int i = 0; i < RecordCount; i++)
                {
                    request.Record[i] = new AddressCheckService.RequestRecord();
                    request.Record[i].RecordID = InputRecords[i].Id.ToString();
                    request.Record[i].AddressLine1 = LormeLix.Encode(InputRecords[i].gAddress);
                    request.Record[i].AddressLine2 = LormeLix.Encode(InputRecords[i].gAddress2);
                    request.Record[i].City = LormeLix.Encode(InputRecords[i].gCity);
                    request.Record[i].State = LormeLix.Encode(InputRecords[i].gState);
                    request.Record[i].Zip = LormeLix.Encode(InputRecords[i].gZip);
                }
                return (request);
            }

            /// <summary>
            /// Stores each returned address key, decoded, back into the matching input record by
            /// index, not into OutputRecords, so the geocode request can read it.
            /// </summary>
            private void HandleGeoCodeAddressPOSTResponse(AddressCheckService.AddressResponse response_)
            {
                // Bounded by both RecordCount and the reply length, so a short reply leaves the
                // remaining records with their previous keys.
                for (int I = 0; I < RecordCount && I < response_.Record.Length; I++)
                {
                    var rec = response_.Record[I];

                    InputRecords[I].gAddressKey = LormeLix.Decode(rec.Address.AddressKey);
                }
            }
            /// <summary>
            /// Same shape as PrepGeoCodeRequest but uses the GeocodeCheckService types sent through
            /// GetServiceWebResponse.
            /// </summary>
            private GeocodeCheckService.GeocodeRequest PrepGeoCodePOSTRequest()
            {
                GeocodeCheckService.GeocodeRequest request = new GeocodeCheckService.GeocodeRequest();

                request.CustomerID = CustomerId.ToString();
                request.TransmissionReference = TransmissionRefStr;
                request.Record = new GeocodeCheckService.RequestRecord[RecordCount];

                for (int i = 0; i < RecordCount; i++)
                {
                    request.Record[i] = new GeocodeCheckService.RequestRecord();
                    request.Record[i].RecordID = InputRecords[i].Id.ToString();
                    request.Record[i].AddressKey = LormeLix.Encode(InputRecords[i].gAddressKey);
                }

                return (request);
            }
            /// <summary>
            /// Decodes and trims every geocode field into OutputRecords by index. Latitude and
            /// longitude are parsed as doubles, and an empty or non-numeric value leaves 0.
            /// </summary>
            private void HandleGeoCodePOSTRequest(GeocodeCheckService.GeocodeResponse response_)
            {
                for (int i = 0; i < RecordCount && i < response_.Record.Length; i++)
                {
                    OutputRecords[i].gLatitude = OutputRecords[i].gLongitude = 0;

                    Double.TryParse(response_.Record[i].Address.Latitude, out OutputRecords[i].gLatitude);
                    Double.TryParse(response_.Record[i].Address.Longitude, out OutputRecords[i].gLongitude);
                    OutputRecords[i].gCounty = LormeLix.Decode(response_.Record[i].Address.County.Name).Trim();
                    OutputRecords[i].gCountyFIPS = LormeLix.Decode(response_.Record[i].Address.County.Fips).Trim();
                    OutputRecords[i].gPlaceCode = LormeLix.Decode(response_.Record[i].Address.Place.Code).Trim();
                    OutputRecords[i].gPlaceName = LormeLix.Decode(response_.Record[i].Address.Place.Name).Trim();
                    OutputRecords[i].gTimeZone = LormeLix.Decode(response_.Record[i].Address.TimeZone.Name).Trim();
                    OutputRecords[i].gTimeZoneCode = LormeLix.Decode(response_.Record[i].Address.TimeZone.Code).Trim();
                    OutputRecords[i].gCBSACode = LormeLix.Decode(response_.Record[i].Address.CBSA.Code).Trim();
                    OutputRecords[i].gCBSALevel = LormeLix.Decode(response_.Record[i].Address.CBSA.Level).Trim();
                    OutputRecords[i].gCBSATitle = LormeLix.Decode(response_.Record[i].Address.CBSA.Title).Trim();
                    OutputRecords[i].gCBSADivisionCode = LormeLix.Decode(response_.Record[i].Address.CBSA.CBSADivisionCode).Trim();
                    OutputRecords[i].gCBSADivisionLevel = LormeLix.Decode(response_.Record[i].Address.CBSA.CBSADivisionLevel).Trim();
                    OutputRecords[i].gCBSADivisionTitle = LormeLix.Decode(response_.Record[i].Address.CBSA.CBSADivisionTitle).Trim();
                    OutputRecords[i].gCensusBlock = LormeLix.Decode(response_.Record[i].Address.Census.Block).Trim();
                    OutputRecords[i].gCensusTract = LormeLix.Decode(response_.Record[i].Address.Census.Tract).Trim();
                    OutputRecords[i].gResult = LormeLix.Decode(response_.Record[i].Results).Trim();

                    // "DE" is cleared to an empty result, matching HandleGeoCodeRequest.
                    if (OutputRecords[i].gResult == "DE")
                    {
                        OutputRecords[i].gResult = "";
                    }
                }
            }

            /// <summary>
            /// Phone check over the calteRel SOAP client. The whole batch is sent in one call and
            /// the transmission Results is returned trimmed, with an empty string meaning no
            /// transmission error.
            /// </summary>
            public String SubmitPhones()
            {
                // Runs when there is no Parent, or when the first phone input field has been given
                // a field name. Otherwise it returns an empty string without calling the service.
                if (Parent == null || (Parent.Phone.InputFields[0].FieldName != ""))
                {
                    calteRel.RequestArray request = PrepPhoneRequest();
                    calteRel.ResponseArray response = PhoneService.doPhoneCheck(request);

                    // Records are copied before the transmission Results is examined, unlike the
                    // POST variant, which copies only when Results is blank.
                    HandlePhoneResponse(response);
                    Version = response.Version.Trim();

                    return response.Results.Trim();
                }
                return "";
            }
            /// <summary>
            /// Sends only the record Id and the encoded pPhone value of each input record.
            /// </summary>
            private calteRel.RequestArray PrepPhoneRequest()
            {
                calteRel.RequestArray request = new calteRel.RequestArray();

                request.CustomerID = CustomerId.ToString();
                request.TransmissionReference = TransmissionRefStr;
                request.Record = new calteRel.RequestArrayRecord[RecordCount];

                for (int i = 0; i < RecordCount; i++)
                {
                    request.Record[i] = new calteRel.RequestArrayRecord();
                    request.Record[i].RecordID = InputRecords[i].Id.ToString();
                    request.Record[i].Phone = LormeLix.Encode(InputRecords[i].pPhone);
                }

                return (request);
            }

            /// <summary>
            /// Decodes and trims the phone parts, location and time zone into OutputRecords by
            /// index, bounded by both RecordCount and the reply length.
            /// </summary>
            private void HandlePhoneResponse(calteRel.ResponseArray response_)
            {
                for (int i = 0; i < RecordCount && i < response_.Record.Length; i++)
                {
                    OutputRecords[i].pAreaCode = LormeLix.Decode(response_.Record[i].Phone.AreaCode).Trim();
                    OutputRecords[i].pNewAreaCode = LormeLix.Decode(response_.Record[i].Phone.NewAreaCode).Trim();
                    OutputRecords[i].pPrefix = LormeLix.Decode(response_.Record[i].Phone.Prefix).Trim();
                    OutputRecords[i].pSuffix = LormeLix.Decode(response_.Record[i].Phone.Suffix).Trim();
                    OutputRecords[i].pExtension = LormeLix.Decode(response_.Record[i].Phone.Extension).Trim();
                    OutputRecords[i].pCity = LormeLix.Decode(response_.Record[i].Phone.City).Trim();
                    OutputRecords[i].pState = LormeLix.Decode(response_.Record[i].Phone.State).Trim();
                    // County and county FIPS are always set empty for phone results, since this
                    // reply is not read for them.
                    OutputRecords[i].pCounty = "";
                    OutputRecords[i].pCountyFIPS = "";
                    OutputRecords[i].pCountryCode = LormeLix.Decode(response_.Record[i].Phone.Country.Abbreviation).Trim();
                    OutputRecords[i].pTimeZone = LormeLix.Decode(response_.Record[i].Phone.TimeZone.Name).Trim();
                    OutputRecords[i].pTimeZoneCode = LormeLix.Decode(response_.Record[i].Phone.TimeZone.Code).Trim();
                    OutputRecords[i].pResult = LormeLix.Decode(response_.Record[i].Results).Trim();

                    // With a Parent and EmptyResults off, a "PE02" result whose area code, prefix
                    // and suffix are all empty is cleared. Example: pResult "PE02", pAreaCode "",
                    // pPrefix "", pSuffix "" gives pResult "". Any non-empty part keeps "PE02".
                    if (Parent != null && !Parent.Opts.EmptyResults && OutputRecords[i].pResult == "PE02" &&
                        OutputRecords[i].pAreaCode == "" && OutputRecords[i].pPrefix == "" && OutputRecords[i].pSuffix == "")
                    {
                        OutputRecords[i].pResult = "";
                    }
                }
            }



            /// <summary>
            /// Phone check through GetServiceWebResponse. On success it returns an empty string;
            /// otherwise it returns the transmission code or an error message naming Phone.
            /// </summary>
            public String SubmitPhone()
            {
                if (Parent == null || (Parent.Phone.InputFields[0].FieldName != ""))
                {
                    PhoneCheckService.PhoneRequest request = PrepPhonePOSTRequest();
                    PhoneCheckService.PhoneResponse response = this.GetServiceWebResponse<PhoneCheckService.PhoneRequest, PhoneCheckService.PhoneResponse>(request, this.PhoneServiceWebData);

                    // A null reply or a non-blank transmission Results skips copying entirely, so
                    // OutputRecords keep their earlier phone values.
                    if (response != null && string.IsNullOrEmpty(response.Results.Trim()))
                    {
                        HandlePhonePOSTResponse(response);
                        Version = response.Version.Trim();
                        return response.Results.Trim();
                    }

                    return response != null ? response.Results.Trim() : string.Format("Error Submitting records to ValneTro {0}", "Phone");
                }
                return "";
            }
            private PhoneCheckService.PhoneRequest PrepPhonePOSTRequest()
            {
                PhoneCheckService.PhoneRequest request = new PhoneCheckService.PhoneRequest();

                request.CustomerID = CustomerId.ToString();
                request.TransmissionReference = TransmissionRefStr;
                request.Record = new PhoneCheckService.PhoneRequestRecord[RecordCount];

                for (int i = 0; i < RecordCount; i++)
                {
                    request.Record[i] = new PhoneCheckService.PhoneRequestRecord();
                    request.Record[i].RecordID = InputRecords[i].Id.ToString();
                    request.Record[i].Phone = LormeLix.Encode(InputRecords[i].pPhone);
                }

                return (request);
            }

            /// <summary>
            /// Same mapping as HandlePhoneResponse, but reads the time zone from the Timezone
            /// member of the POST reply type.
            /// </summary>
            private void HandlePhonePOSTResponse(PhoneCheckService.PhoneResponse response_)
            {
                for (int I = 0; I < RecordCount && I < response_.Record.Length; I++)
                {
                    OutputRecords[I].pAreaCode = LormeLix.Decode(response_.Record[I].Phone.AreaCode).Trim();
                    OutputRecords[I].pNewAreaCode = LormeLix.Decode(response_.Record[I].Phone.NewAreaCode).Trim();
                    OutputRecords[I].pPrefix = LormeLix.Decode(response_.Record[I].Phone.Prefix).Trim();
                    OutputRecords[I].pSuffix = LormeLix.Decode(response_.Record[I].Phone.Suffix).Trim();
                    OutputRecords[I].pExtension = LormeLix.Decode(response_.Record[I].Phone.Extension).Trim();
                    OutputRecords[I].pCity = LormeLix.Decode(response_.Record[I].Phone.City).Trim();
                    OutputRecords[I].pState = LormeLix.Decode(response_.Record[I].Phone.State).Trim();
                    OutputRecords[I].pCounty = "";
                    OutputRecords[I].pCountyFIPS = "";
                    OutputRecords[I].pCountryCode = LormeLix.Decode(response_.Record[I].Phone.Country.Abbreviation).Trim();
                    OutputRecords[I].pTimeZone = LormeLix.Decode(response_.Record[I].Phone.Timezone.Name).Trim();
                    OutputRecords[I].pTimeZoneCode = LormeLix.Decode(response_.Record[I].Phone.Timezone.Code).Trim();
                    OutputRecords[I].pResult = LormeLix.Decode(response_.Record[I].Results).Trim();

                    // Applies the same "PE02" clearing rule as HandlePhoneResponse: it needs a
                    // Parent, EmptyResults off, and empty area code, prefix and suffix.
                    if (Parent != null && !Parent.Opts.EmptyResults && OutputRecords[I].pResult == "PE02" && OutputRecords[I].pAreaCode == "" && OutputRecords[I].pPrefix == "" && OutputRecords[I].pSuffix == "")
                    {
                        OutputRecords[I].pResult = "";
                    }
                }
            }

            /// <summary>
            /// Email check through GetServiceWebResponse. It returns TransmissionResults, which may
            /// be non-empty even after the records were copied.
            /// </summary>
            public String SubmitEmail()
            {
                // Runs when there is no Parent, or when the first email input field has a field
                // name.
                if (Parent == null || (Parent.Email.InputFields[0].FieldName != ""))
                {
                    GlobalEmailService.GlobalEmailJsonRequest request = PrepareEmailPOSTRequest();
                    GlobalEmailService.GlobalEmailJsonResponse response = this.GetServiceWebResponse<GlobalEmailService.GlobalEmailJsonRequest, GlobalEmailService.GlobalEmailJsonResponse>(request, this.EmailServiceWebData);
                    // Only a null reply is treated as failure here. Unlike the geocode and phone
                    // paths, records are copied even when the transmission reports a code.
                    if (response != null)
                    {
                        ProcessEmailPOSTResponse(response);
                        Version = response.Version.Trim();
                        return response.TransmissionResults.Trim();
                    }
                    // Reached only when no reply was returned.
                    return string.Format("Error Submitting records to ValneTro {0}", "EMAIL");
                }
                else return "";
            }
            /// <summary>
            /// Builds the JSON email request. Unlike the other services it identifies the caller by
            /// License instead of CustomerId.
            /// </summary>
            public GlobalEmailService.GlobalEmailJsonRequest PrepareEmailPOSTRequest()
            {
                GlobalEmailService.GlobalEmailJsonRequest request = new GlobalEmailService.GlobalEmailJsonRequest();

                request.CustomerID = License;
                request.TransmissionReference = TransmissionRefStr;
                request.Format = "Accept: application/json";

                // Mailbox verification is "Off" when MailboxLookupMode equals "None" ignoring
                // case; any other mode is passed through unchanged. Example: mode "none" and
                // EmailTimeToWait 25 give "VERIFYMAILBOX:Off,TimeToWait:25"; mode "Express" gives
                // "VERIFYMAILBOX:Express,TimeToWait:25".
                request.Options = string.Format("VERIFYMAILBOX:{0},TimeToWait:{1}", string.Compare(MailboxLookupMode, "None", true) == 0 ? "Off" : MailboxLookupMode, EmailTimeToWait);

                request.Records = new GlobalEmailService.GlobalEmailJsonRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    request.Records[i] = new GlobalEmailService.GlobalEmailJsonRequestRecord();
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();
                    request.Records[i].Email = LormeLix.Encode(InputRecords[i].eEmail);
                }

                return request;
            }

            /// <summary>
            /// Copies the decoded, trimmed email parts and check date into OutputRecords by index,
            /// bounded by both RecordCount and the reply length. It overwrites eEmail with the
            /// address as the service returned it.
            /// </summary>
            private void ProcessEmailPOSTResponse(GlobalEmailService.GlobalEmailJsonResponse response_)
            {
                for (int I = 0; I < RecordCount && I < response_.Records.Length; I++)
                {
                    OutputRecords[I].eEmail = LormeLix.Decode(response_.Records[I].EmailAddress).Trim();
                    OutputRecords[I].eMailBox = LormeLix.Decode(response_.Records[I].MailboxName).Trim();
                    OutputRecords[I].eDomain = LormeLix.Decode(response_.Records[I].DomainName).Trim();
                    OutputRecords[I].eTopLevelDomain = LormeLix.Decode(response_.Records[I].TopLevelDomainName).Trim();
                    OutputRecords[I].eTopLevelDomainDesc = LormeLix.Decode(response_.Records[I].TopLevelDomain).Trim();
                    OutputRecords[I].eTopLevelDomainDesc = LormeLix.Decode(response_.Records[I].TopLevelDomain).Trim();
                    OutputRecords[I].eDateChecked = LormeLix.Decode(response_.Records[I].DateChecked).Trim();
                    OutputRecords[I].eResult = LormeLix.Decode(response_.Records[I].Results).Trim();

                    // A "DE" result becomes "EE01,ES02" only when a Parent exists and its
                    // EmptyResults option is on.
                    if (Parent != null && OutputRecords[I].eResult == "DE" && Parent.Opts.EmptyResults)
                    {
                        OutputRecords[I].eResult = "EE01,ES02";
                    }
                    else if (OutputRecords[I].eResult == "DE")
                    {
                        // In every other "DE" case, including when there is no Parent, the result
                        // is cleared to empty.
                        OutputRecords[I].eResult = "";
                    }
                }
            }

            /// <summary>
            /// Email check over the zaltaTra SOAP client. Records are copied before
            /// TransmissionResults is returned, with no check on the reply first.
            /// </summary>
            public String SubmitEmails()
            {
                if (Parent == null || (Parent.Email.InputFields[0].FieldName != ""))
                {
                    zaltaTra.Request request = PrepEmailRequest();
                    // The whole batch goes out in one doGlobalEmail call.
                    zaltaTra.Response response = EmailService.doGlobalEmail(request);
                    HandleEmailResponse(response);
                    Version = response.Version.Trim();

                    return response.TransmissionResults.Trim();
                }
                else return "";
            }

            /// <summary>
            /// Builds the SOAP email request with License as the customer id and the same options
            /// format as PrepareEmailPOSTRequest.
            /// </summary>
            public zaltaTra.Request PrepEmailRequest()
            {
                zaltaTra.Request request = new zaltaTra.Request();

                request.CustomerID = License;
                request.TransmissionReference = TransmissionRefStr;
                request.Records = new zaltaTra.RequestRecord[RecordCount];

                for (int i = 0; i < RecordCount; i++)
                {
                    request.Records[i] = new zaltaTra.RequestRecord();
                    request.Records[i].RecordID = InputRecords[i].Id.ToString();
                    request.Records[i].Email = LormeLix.Encode(InputRecords[i].eEmail);
                    request.Records[i].Email = LormeLix.Encode(InputRecords[i].eEmail);
                    request.Options = string.Format("VERIFYMAILBOX:{0},TimeToWait:{1}", string.Compare(MailboxLookupMode, "None", true) == 0 ? "Off" : MailboxLookupMode, EmailTimeToWait);
                }

                return (request);
            }

            /// <summary>
            /// Same field mapping and "DE" handling as ProcessEmailPOSTResponse, applied to the
            /// zaltaTra reply type.
            /// </summary>
            private void HandleEmailResponse(zaltaTra.Response response_)
            {
                for (int I = 0; I < RecordCount && I < response_.Records.Length; I++)
                {
                    OutputRecords[I].eEmail = LormeLix.Decode(response_.Records[I].EmailAddress).Trim();
                    OutputRecords[I].eMailBox = LormeLix.Decode(response_.Records[I].MailboxName).Trim();
                    OutputRecords[I].eDomain = LormeLix.Decode(response_.Records[I].DomainName).Trim();
                    OutputRecords[I].eTopLevelDomain = LormeLix.Decode(response_.Records[I].TopLevelDomainName).Trim();
                    OutputRecords[I].eTopLevelDomainDesc = LormeLix.Decode(response_.Records[I].TopLevelDomain).Trim();
                    OutputRecords[I].eDateChecked = LormeLix.Decode(response_.Records[I].DateChecked).Trim();
                    OutputRecords[I].eResult = LormeLix.Decode(response_.Records[I].Results).Trim();

                    // With a Parent and EmptyResults on, "DE" becomes "EE01,ES02"; otherwise "DE"
                    // becomes empty.
                    if (Parent != null && OutputRecords[I].eResult == "DE" && Parent.Opts.EmptyResults)
                    {
                        OutputRecords[I].eResult = "EE01,ES02";
                    }
                    else if (OutputRecords[I].eResult == "DE")
                    {
                        OutputRecords[I].eResult = "";
                    }
                }
            }

            /// <summary>
            /// Fault codes known to GetLastFaultDescription. A code not listed here has no
            /// description and yields an empty string.
            /// </summary>
            private static readonly ErrorCode[] ErrorCodes = {
                new ErrorCode("SE01", "ValneTro internal error."),
                new ErrorCode("GE01", "General Error - Empty XML request structure."),
                new ErrorCode("GE02", "General Error - Empty XML request record structure."),
                new ErrorCode("GE03", "General Error - Records sent exceed allowed per request."),
                new ErrorCode("GE04", "General Error - Customer Id is empty."),
                new ErrorCode("GE05", "General Error - Customer Id is invalid."),
                new ErrorCode("GE06", "General Error - Customer Id is disabled."),
                new ErrorCode("GE07", "General Error - XML request is invalid.")
            };

            /// <summary>
            /// Pairs a fault code with the text shown for it.
            /// </summary>
            private struct ErrorCode
            {
                public string Code;
                public string Description;

                public ErrorCode(string code_, string description_)
                {
                    Code = code_;
                    Description = description_;
                }
            }

            /// <summary>
            /// Only "SE01" is retried by CheckCustomerId; every other code ends the retry loop at
            /// once.
            /// </summary>
            public bool IsRetryableFault(string fault_)
            {
                return ((fault_ == "SE01") ? true : false);
            }

            /// <summary>
            /// Any non-empty fault code counts as show-stopping, including "SE01".
            /// </summary>
            public bool IsShowStoppingFault(string fault_)
            {
                return (fault_ != "" ? true : false);
            }

            /// <summary>
            /// Returns the SubmissionResult field as it stands; nothing in these methods assigns
            /// it.
            /// </summary>
            public bool GetSubmissionResult()
            {
                return (SubmissionResult);
            }

            /// <summary>
            /// Linear search of ErrorCodes. The first matching code wins, and an unknown or empty
            /// code returns an empty string.
            /// </summary>
            public string GetLastFaultDescription(string fault_)
            {
                for (int i = 0; i < ErrorCodes.Length; i++)
                {
                    if (ErrorCodes[i].Code == fault_)
                    {
                        return ErrorCodes[i].Description;
                    }
                }

                return "";
            }

            /// <summary>
            /// Returns the version recorded by the most recent successful submit on this instance.
            /// </summary>
            public string GetVersion()
            {
                return Version;
            }

            /// <summary>
            /// Six-slot caches indexed by the service value cast to byte, one slot per entry in the
            /// testFunctions and webservices arrays. Being static, they are shared by every
            /// WebServiceObject in the process.
            /// </summary>
            private static eCustomerStatus[] LastCheck = new eCustomerStatus[6];
            private static DateTime[] LastChecked = new DateTime[6];
            private static int[] LastCustomerId = new int[6];
            private static string[] LastProxyUrl = new string[6];
            private static string[] LastProxyUser = new string[6];
            private static string[] LastProxyPassword = new string[6];
            private static string[] LastResult = new string[6];
            

            private static bool RetryAppliance = true;
            /// <summary>
            /// TimeSpan(0, 10, 0) is ten minutes.
            /// </summary>
            private static TimeSpan ApplianceRetryDelay = new TimeSpan(0, 10, 0);

            /// <summary>
            /// Validates the customer id for one service and caches the outcome. The cache is
            /// refreshed when the customer id or any proxy setting differs from the cached one, or
            /// when the cached time has run out. A Valid result lasts CUSTOMER_CHECK_SUCCESS_RETRY
            /// and any other result lasts CUSTOMER_CHECK_FAIL_RETRY. Otherwise the cached status
            /// and text are returned.
            /// </summary>
            public eCustomerStatus CheckService(eServices service_, out string result_)
            {
                // The order here must match the service value's byte index: name, address, RBDI,
                // geocode, phone, email. The same index selects the SOAP client below and the
                // cache slots.
                CustomerIdTestFunction[] testFunctions = { new CustomerIdTestFunction(this.SubmitName), new CustomerIdTestFunction(this.SubmitAddress), new CustomerIdTestFunction(this.SubmitRBDI), new CustomerIdTestFunction(this.SubmitGeoCode), new CustomerIdTestFunction(this.SubmitPhone), new CustomerIdTestFunction(this.SubmitEmail) };
                SoapHttpClientProtocol[] webservices = { NameService, AddressService, RBDIService, GeoCodeService, PhoneService, EmailService };

                // Check if Customer ID is valid
                if (CustomerId == 0)
                {
                    // A zero id returns NoId before any test data is generated or any cache slot
                    // is touched.
                    result_ = "Customer Id is empty.";
                    return eCustomerStatus.NoId;
                }

                // Generate Test Data
                GenerateTestData();

                // Customer ID not checked or Failed to Validate
                if ((LastCustomerId[(byte)service_] != CustomerId) || (LastProxyUrl[(byte)service_] != ProxyUrl) || (LastProxyUser[(byte)service_] != ProxyUser) || (LastProxyPassword[(byte)service_] != ProxyPassword) ||
                    ((LastCheck[(byte)service_] == eCustomerStatus.Valid) && ((DateTime.Now - LastChecked[(byte)service_]) >= CUSTOMER_CHECK_SUCCESS_RETRY)) ||
                    ((LastCheck[(byte)service_] != eCustomerStatus.Valid) && ((DateTime.Now - LastChecked[(byte)service_]) >= CUSTOMER_CHECK_FAIL_RETRY)))
                {
                    // Before the check, the SOAP client for this service gets a 30 000 ms (30
                    // second) timeout.
                    webservices[(byte)service_].Timeout = 30000;
                    // On a first call for a slot, the cached id is still 0 while CustomerId is
                    // non-zero, so a real check always runs.
                    LastCheck[(byte)service_] = CheckCustomerId(testFunctions[(byte)service_], out LastResult[(byte)service_]);

                    // Update Last Checked Time
                    LastChecked[(byte)service_] = DateTime.Now;

                    // The proxy settings and id are saved only after the check, so later calls
                    // with the same settings reuse the result until it expires.
                    LastProxyUrl[(byte)service_] = ProxyUrl;
                    LastProxyUser[(byte)service_] = ProxyUser;
                    LastProxyPassword[(byte)service_] = ProxyPassword;
                    LastCustomerId[(byte)service_] = CustomerId;
                }

                // Returns the cached text and status whether or not a check ran on this call.
                result_ = LastResult[(byte)service_];
                return LastCheck[(byte)service_];
            }

            /// <summary>
            /// Runs the validation without caching, without the zero-id check and without changing
            /// any timeout. It uses the plural Submit methods for the first five services and
            /// SubmitEmail for email.
            /// </summary>
            public eCustomerStatus CheckAppliance(eServices service_, out string result_)

            {
                // Indexed by the same byte value of service_ as in CheckService, so the order must
                // stay name, address, RBDI, geocode, phone, email.
                CustomerIdTestFunction[] testFunctions = { new CustomerIdTestFunction(this.SubmitNames), new CustomerIdTestFunction(this.SubmitAddresses), new CustomerIdTestFunction(this.SubmitRBDIs), new CustomerIdTestFunction(this.SubmitGeoCodes), new CustomerIdTestFunction(this.SubmitPhones), new CustomerIdTestFunction(this.SubmitEmail) };
                SoapHttpClientProtocol[] webservices = { NameService, AddressService, RBDIService, GeoCodeService, PhoneService, EmailService };

                // Generate Test Data
                GenerateTestData();

                // Check Customer ID
                return CheckCustomerId(testFunctions[(byte)service_], out result_);
            }

            /// <summary>
            /// Resets CurrentRecord, RecordCount and nRecs to zero, then adds one fixed record
            /// through PutRecord. Any batch already loaded in this instance is discarded, so
            /// calling either check method during a batch loses its records.
            /// </summary>
            private void GenerateTestData()
            {
                // Clear Test Records
                CurrentRecord = RecordCount = nRecs = 0;

                // Create a new test record
                InputRecord record = new InputRecord();

                record.nFullName = "Alex Sample";
                record.aCompany = "Sample Company";
                record.aAddress = "100 Sample Street";
                record.aCity = "Springfield";
                record.aState = "CA";
                record.aZip = "90000";
                record.pPhone = "555-555-0100";
                record.eEmail = "test@sample.example";

                // Only the name, address, phone and email fields are set; every other field keeps
                // its InputRecord default.
                PutRecord(record);
            }

            /// <summary>
            /// Calls the test function up to four times, for attempt values 0 to 3. It retries when
            /// the function throws or returns "SE01", then maps the final fault code to a customer
            /// status.
            /// </summary>
            private eCustomerStatus CheckCustomerId(CustomerIdTestFunction testFunction_, out string result_)
            {
                int attempt;
                string faultCode = "";

                result_ = "";
                // If every attempt retries, the loop ends with attempt equal to 4, which blocks
                // the Valid result below.
                for (attempt = 0; attempt <= 3; attempt++)
                {
                    try
                    {
                        faultCode = testFunction_();
                        // Only "SE01" leads to another try; any other code, including an empty
                        // one, leaves the loop through the break.
                        if (IsRetryableFault(faultCode))
                        {
                            continue;
                        }
                    }
                    catch (Exception o)
                    {
                        // The exception text is kept as the result, so if all four attempts throw,
                        // the status is Connectivity with that message.
                        result_ = o.Message;
                        continue;
                    }

                    // Reached when the test function returned without throwing and with a code
                    // other than "SE01".
                    break;
                }

                // Valid requires both an early exit from the loop and an empty fault code.
                if ((attempt <= 3) && (faultCode == ""))
                {
                    return eCustomerStatus.Valid;
                }
                else if (faultCode == "GE04")
                {
                    // "GE04", "GE05" and "GE06" each map to their own status with a fixed message.
                    // Example: a first attempt returning "GE05" gives Invalid with "Customer ID is
                    // Invalid.".
                    result_ = "Customer ID is Missing or 0.";
                    return eCustomerStatus.NoId;
                }
                else if (faultCode == "GE05")
                {
                    result_ = "Customer ID is Invalid.";
                    return eCustomerStatus.Invalid;
                }
                else if (faultCode == "GE06")
                {
                    result_ = "Customer is not subscribed to this service.";
                    return eCustomerStatus.NoPackage;
                }
                else if (faultCode != "")
                {
                    // Any other code, including "SE01" after four retries, becomes Connectivity
                    // with text such as "SE01: " followed by its table description. An unlisted
                    // code is followed by nothing.
                    result_ = faultCode + ": " + GetLastFaultDescription(faultCode);
                    return eCustomerStatus.Connectivity;
                }

                // Reached when every attempt threw and no code was ever returned.
                return (eCustomerStatus.Connectivity);
            }

            /// <summary>
            /// The signature shared by the Submit methods: no arguments, returning a fault or
            /// result code that is empty on success.
            /// </summary>
            private delegate string CustomerIdTestFunction();

        }
    }
}
