/*
 * Configures and drives batched calls from WebServiceObject to the name, address, delivery
 * indicator, geocode, phone and email services, with failover between an appliance and the
 * valnetro. SetServiceSettings picks the batch size, retry count, abort policy, proxy, endpoint
 * URL, compression and timeout for whichever mode FailOverMode holds. SubmitTransaction reads
 * which input fields are mapped, groups the service calls into chains, runs each chain on its own
 * thread and waits on one event per thread. Each call goes through TryTransaction, which retries
 * it and turns its result into a pass or fail. The name parser methods build a request from
 * InputRecords[0..RecordCount) and write the parsed fields back to OutputRecords at the same
 * positions.
 */
using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class WebServiceObject
        {

            #region ValneTro Setup

            /// <summary>
            /// Picks batch size, retry count, abort policy, proxy and endpoints for the mode given.
            /// Both branches must stay in step, since SubmitTransaction calls this again on every
            /// switch between appliance and valnetro.
            /// </summary>
            private void SetServiceSettings(eFailOverMode mode_, EVCSettings settings_)
            {
                // A mapping counts as present when the FieldName of the listed InputFields slot is
                // non-empty. For the address, any one of slots 2, 3, 6, 7 or 8 is enough.
                bool haveName = Parent.Name.InputFields[0].FieldName != "";
                bool haveAddress = (Parent.Address.InputFields[2].FieldName != "" ||
                                    Parent.Address.InputFields[3].FieldName != "" ||
                                    Parent.Address.InputFields[6].FieldName != "" ||
                                    Parent.Address.InputFields[7].FieldName != "" ||
                                    Parent.Address.InputFields[8].FieldName != "");
                bool havePhone = Parent.Phone.InputFields[0].FieldName != "";
                bool haveEmail = Parent.Email.InputFields[0].FieldName != "";

                // FailOverMode is a flags value, so this tests one bit. Any mode without
                // UsingWebService, including one with no mode bit set at all, takes the WA* branch
                // below.
                if ((mode_ & eFailOverMode.UsingWebService) > 0)
                {
                    // A mapped email fixes the batch at 10 records and 5 retries, whatever else is
                    // mapped. For example, name plus email gives 10 per batch, while name plus
                    // phone gives 100. Only when name, address, phone and email are all unmapped
                    // do the configured WS values apply. Geocode is not part of this test, so a
                    // geocode-only mapping uses the settings.
                    if (haveEmail)
                    {
                        RecordsPerTransmission = 10;
                        Retries = 5;
                    }
                    else if ((haveName || haveAddress || havePhone) && !haveEmail)
                    {
                        RecordsPerTransmission = 100;
                        Retries = 5;
                    }
                    else
                    {
                        RecordsPerTransmission = settings_.WSRecordsPerTransmission;
                        Retries = settings_.WSRetries;
                    }

                    // AbortOnFailure is read by TryTransaction to decide whether an exhausted or
                    // show-stopping service call fails the whole submission.
                    AbortOnFailure = settings_.WSAbortOnFailure;

                    // The three proxy fields are assigned only when WSProxy is set. Otherwise they
                    // keep whatever values they already held on this object before the call.
                    if (settings_.WSProxy)
                    {
                        ProxyUrl = settings_.WSProxyUrl;
                        ProxyUser = settings_.WSProxyUser;
                        ProxyPassword = settings_.WSProxyPassword;
                    }

                    // An empty ProxyUrl leaves the service's Proxy as it was. The true argument
                    // makes the proxy bypass local addresses. Credentials are attached only when a
                    // user or a password is given.
                    if (ProxyUrl != "")
                    {
                        NameService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            NameService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    // The same four steps repeat for each of the six services: proxy, URL,
                    // decompression and timeout. Only the URL setting differs from service to
                    // service.
                    NameService.Url = settings_.WSNameUrl;
                    NameService.EnableDecompression = settings_.WSCompression;
                    // Timeout is in milliseconds, while the setting is multiplied up from seconds.
                    // For example, WSTimeOut = 30 gives 30000.
                    NameService.Timeout = settings_.WSTimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        RBDIService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            RBDIService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    RBDIService.Url = settings_.WSRBDIUrl;
                    RBDIService.EnableDecompression = settings_.WSCompression;
                    RBDIService.Timeout = settings_.WSTimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        GeoCodeService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            GeoCodeService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    GeoCodeService.Url = settings_.WSGeoCodeUrl;
                    GeoCodeService.EnableDecompression = settings_.WSCompression;
                    GeoCodeService.Timeout = settings_.WSTimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        PhoneService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            PhoneService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    PhoneService.Url = settings_.WSPhoneUrl;
                    PhoneService.EnableDecompression = settings_.WSCompression;
                    PhoneService.Timeout = settings_.WSTimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        AddressService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            AddressService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    AddressService.Url = settings_.WSAddressUrl;
                    AddressService.EnableDecompression = settings_.WSCompression;
                    AddressService.Timeout = settings_.WSTimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        EmailService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            EmailService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    // In this mode the email endpoint comes from GlobalEmailV4Url rather than from
                    // a WS-prefixed key, unlike the other five services.
                    EmailService.Url = settings_.GlobalEmailV4Url;
                    EmailService.EnableDecompression = settings_.WSCompression;
                    EmailService.Timeout = settings_.WSTimeOut * 1000;
                }
                else
                {
                    // The appliance branch applies the same batch-size and retry rules as the web
                    // service branch. The fallback values come from the WA* settings instead.
                    if (haveEmail)
                    {
                        RecordsPerTransmission = 10;
                        Retries = 5;
                    }
                    else if ((haveName || haveAddress || havePhone) && !haveEmail)
                    {
                        RecordsPerTransmission = 100;
                        Retries = 5;
                    }
                    else
                    {
                        RecordsPerTransmission = settings_.WARecordsPerTransmission;
                        Retries = settings_.WARetries;
                    }

                    AbortOnFailure = settings_.WAAbortOnFailure;

                    // As in the other branch, the proxy fields change only when WAProxy is set. A
                    // switch of mode can therefore carry over a proxy that was set earlier.
                    if (settings_.WAProxy)
                    {
                        ProxyUrl = settings_.WAProxyUrl;
                        ProxyUser = settings_.WAProxyUser;
                        ProxyPassword = settings_.WAProxyPassword;
                    }

                    // This applies the same proxy rule as before: no proxy is assigned when
                    // ProxyUrl is empty, and credentials are added only if a user or a password is
                    // present.
                    if (ProxyUrl != "")
                    {
                        NameService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            NameService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    // The appliance endpoints, compression flag and timeout all come from the WA*
                    // settings. WATimeOut is likewise converted from seconds to milliseconds.
                    NameService.Url = settings_.WANameUrl;
                    NameService.EnableDecompression = settings_.WACompression;
                    NameService.Timeout = settings_.WATimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        RBDIService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            RBDIService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    RBDIService.Url = settings_.WARBDIUrl;
                    RBDIService.EnableDecompression = settings_.WACompression;
                    RBDIService.Timeout = settings_.WATimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        GeoCodeService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            GeoCodeService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    GeoCodeService.Url = settings_.WAGeoCodeUrl;
                    GeoCodeService.EnableDecompression = settings_.WACompression;
                    GeoCodeService.Timeout = settings_.WATimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        PhoneService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            PhoneService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    PhoneService.Url = settings_.WAPhoneUrl;
                    PhoneService.EnableDecompression = settings_.WACompression;
                    PhoneService.Timeout = settings_.WATimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        AddressService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            AddressService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    AddressService.Url = settings_.WAAddressUrl;
                    AddressService.EnableDecompression = settings_.WACompression;
                    AddressService.Timeout = settings_.WATimeOut * 1000;

                    if (ProxyUrl != "")
                    {
                        EmailService.Proxy = new WebProxy(ProxyUrl, true);
                        if (ProxyUser != "" || ProxyPassword != "")
                        {
                            EmailService.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                        }
                    }

                    // The email endpoint here comes from WAEmailUrl, which follows the same naming
                    // as the other appliance URLs.
                    EmailService.Url = settings_.WAEmailUrl;
                    EmailService.EnableDecompression = settings_.WACompression;
                    EmailService.Timeout = settings_.WATimeOut * 1000;
                }
            }

            #endregion

            #region Submission and Batching

            /// <summary>
            /// Sends the current batch to every mapped service, each chain on its own thread, and
            /// waits for all of them. It returns true only when every TryTransaction reports
            /// success. After a failure, with TryFailOver set while on the appliance, it switches
            /// to the valnetro and submits once more.
            /// </summary>
            public bool SubmitTransaction(IDTSComponentMetaData100 componentMetaData_)
            {
                // These mapping flags are computed the same way as in SetServiceSettings. The
                // added haveGeocode is true for any AddressSource other than NoGeoCode.
                bool haveName = Parent.Name.InputFields[0].FieldName != "";
                bool haveAddress = (Parent.Address.InputFields[2].FieldName != "" ||
                                    Parent.Address.InputFields[3].FieldName != "" ||
                                    Parent.Address.InputFields[6].FieldName != "" ||
                                    Parent.Address.InputFields[7].FieldName != "" ||
                                    Parent.Address.InputFields[8].FieldName != "");
                bool haveGeocode = Parent.GeoCode.AddressSource != GeoCodeObject.eAddressSource.NoGeoCode;
                bool havePhone = Parent.Phone.InputFields[0].FieldName != "";
                bool haveEmail = Parent.Email.InputFields[0].FieldName != "";
                // These two flags record which combined chains have already been started, so that
                // the later blocks do not send the same service a second time.
                bool nameAddressRBDIGeoCode = false;
                bool nameAddressRBDI = false;
                bool retestPrimary = false;

                // The service threads only ever clear success, so one thread's pass cannot
                // overwrite another's failure.
                bool success = true;
                // The same local variable is passed by ref to every FireInformation call in this
                // method.
                bool supress = true;

                // While running on the valnetro with RetryPrimary set, and once
                // ApplianceRetryDelay has passed since the last try, this batch goes back to the
                // appliance as a probe.
                if ((this.FailOverMode & eFailOverMode.UsingWebService) > 0 &&
                    (this.FailOverMode & eFailOverMode.RetryPrimary) > 0 &&
                    DateTime.Now - LastApplianceRetry > ApplianceRetryDelay)
                {
                    // This clears the web service bit and sets the appliance bit, then reapplies
                    // the settings before any thread starts. The probe batch therefore uses the
                    // appliance batch size, retries and endpoints.
                    this.FailOverMode &= ~eFailOverMode.UsingWebService;
                    this.FailOverMode |= eFailOverMode.UsingAppliance;
                    SetServiceSettings(this.FailOverMode, Settings);
                    // Resetting the timestamp means the next probe waits a full
                    // ApplianceRetryDelay from now, whether this probe succeeds or fails.
                    LastApplianceRetry = DateTime.Now;
                    // retestPrimary only changes the message logged on success. If the probe
                    // fails, the failover branch below moves processing back to the valnetro.
                    retestPrimary = true;

                    componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        $"FAILOVER: Checking to see if Appliance is back on-line", "", 0, ref supress);
                }

                // SubmissionResult stays false until the final assignment. On the failover path it
                // holds whatever the nested call set.
                SubmissionResult = false;

                // Each started thread gets one ManualReset event, which it sets as its last act.
                // WaitAll then returns only when every chain has finished.
                List<WaitHandle> expectedEvents = new List<WaitHandle>();
                componentMetaData_.FireInformation(0, componentMetaData_.Name,
                    $"Sending {RecordCount} records to web services", "", 0, ref supress);
                DateTime preOperationStart = DateTime.Now;

                // Name, address, delivery indicator and geocode run as one chain only when the
                // address takes its last name from the name object and the geocoder reads from the
                // AddressObject. Inside a chain the calls run in order on one thread, so each call
                // starts only after the one before it has returned.
                if (haveName && haveAddress && haveGeocode)
                {
                    if (Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject1 ||
                        Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject2)
                    {
                        if (Parent.GeoCode.AddressSource == GeoCodeObject.eAddressSource.AddressObject)
                        {
                            EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                            Thread newThread;
                            // In WebAppliance mode the chains call the Submit*s methods, such as
                            // SubmitNames, which send a request array. Other modes call the
                            // single-word POST methods, such as SubmitName.
                            if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                            {
                                newThread = new Thread(() =>
                                {
                                    // A failed step does not stop the chain. Every later call in
                                    // the same thread still runs, and the failure is only recorded
                                    // in success.
                                    if (!TryTransaction(componentMetaData_, SubmitNames, "Name Parser")) success = false;
                                    if (!TryTransaction(componentMetaData_, SubmitAddresses, "Address Verifier")) success = false;
                                    if (!TryTransaction(componentMetaData_, SubmitRBDIs, "Delivery Indicator")) success = false;
                                    if (!TryTransaction(componentMetaData_, SubmitGeoCodes, "GeoCoder")) success = false;
                                    // This Set must come after the last call in the chain. If it
                                    // came earlier, WaitAll could return while that call was still
                                    // running, and if it were missing, WaitAll would never return.
                                    ev.Set();
                                });
                            }
                            else
                            {
                                newThread = new Thread(() =>
                                {
                                    if (!TryTransaction(componentMetaData_, SubmitName, "Name Parser")) success = false;
                                    if (!TryTransaction(componentMetaData_, SubmitAddress, "Address Verifier")) success = false;
                                    if (!TryTransaction(componentMetaData_, SubmitRBDI, "Delivery Indicator")) success = false;
                                    if (!TryTransaction(componentMetaData_, SubmitGeoCode, "GeoCoder")) success = false;
                                    ev.Set();
                                });
                            }

                            expectedEvents.Add(ev);
                            newThread.Start();
                            // Setting both flags makes the name+address, name-only, address and
                            // standalone geocode blocks below skip this batch.
                            nameAddressRBDIGeoCode = nameAddressRBDI = true;
                        }
                    }
                }

                // This is reached when geocode is unmapped, or when the geocoder reads from
                // something other than the AddressObject. It still requires the last name to come
                // from the name object.
                if (haveName && haveAddress && !nameAddressRBDI)
                {
                    if (Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject1 ||
                        Parent.Address.LastNameMode == AddressObject.eLastNameModes.LastNameFromNameObject2)
                    {
                        EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                        Thread newThread;
                        if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                        {
                            newThread = new Thread(() =>
                            {
                                if (!TryTransaction(componentMetaData_, SubmitNames, "Name Parser")) success = false;
                                if (!TryTransaction(componentMetaData_, SubmitAddresses, "Address Verifier")) success = false;
                                if (!TryTransaction(componentMetaData_, SubmitRBDIs, "Delivery Indicator")) success = false;
                                ev.Set();
                            });
                        }
                        else
                        {
                            newThread = new Thread(() =>
                            {
                                if (!TryTransaction(componentMetaData_, SubmitName, "Name Parser")) success = false;
                                if (!TryTransaction(componentMetaData_, SubmitAddress, "Address Verifier")) success = false;
                                if (!TryTransaction(componentMetaData_, SubmitRBDI, "Delivery Indicator")) success = false;
                                ev.Set();
                            });
                        }

                        expectedEvents.Add(ev);
                        newThread.Start();
                        nameAddressRBDI = true;
                    }
                }

                // The name parser runs alone when no combined chain took it. For example, if name
                // and address are mapped but LastNameMode does not draw on the name object, the
                // name runs here and the address runs in its own thread below.
                if (haveName && !nameAddressRBDI)
                {
                    EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                    Thread newThread;
                    if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitNames, "Name Parser")) success = false;
                            ev.Set();
                        });
                    }
                    else
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitName, "Name Parser")) success = false;
                            ev.Set();
                        });
                    }

                    expectedEvents.Add(ev);
                    newThread.Start();
                }

                // When the geocoder reads from the AddressObject, it is chained after the address
                // and delivery indicator calls. This happens only if no earlier chain already
                // included the address.
                if (haveAddress && haveGeocode && !nameAddressRBDI && !nameAddressRBDIGeoCode &&
                    Parent.GeoCode.AddressSource == GeoCodeObject.eAddressSource.AddressObject)
                {
                    EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                    Thread newThread;
                    if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitAddresses, "Address Verifier")) success = false;
                            if (!TryTransaction(componentMetaData_, SubmitRBDIs, "Delivery Indicator")) success = false;
                            if (!TryTransaction(componentMetaData_, SubmitGeoCodes, "GeoCoder")) success = false;
                            ev.Set();
                        });
                    }
                    else
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitAddress, "Address Verifier")) success = false;
                            if (!TryTransaction(componentMetaData_, SubmitRBDI, "Delivery Indicator")) success = false;
                            if (!TryTransaction(componentMetaData_, SubmitGeoCode, "GeoCoder")) success = false;
                            ev.Set();
                        });
                    }

                    expectedEvents.Add(ev);
                    newThread.Start();
                    nameAddressRBDIGeoCode = nameAddressRBDI = true;
                }
                else if (haveAddress && !nameAddressRBDI)
                {
                    // Without a geocode on the AddressObject, the address runs with only the
                    // delivery indicator after it.
                    EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                    Thread newThread;
                    if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitAddresses, "Address Verifier")) success = false;
                            if (!TryTransaction(componentMetaData_, SubmitRBDIs, "Delivery Indicator")) success = false;
                            ev.Set();
                        });
                    }
                    else
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitAddress, "Address Verifier")) success = false;
                            if (!TryTransaction(componentMetaData_, SubmitRBDI, "Delivery Indicator")) success = false;
                            ev.Set();
                        });
                    }

                    expectedEvents.Add(ev);
                    newThread.Start();
                }

                // The geocoder runs alone when no chain took it. For example, this happens for an
                // AddressSource that is neither NoGeoCode nor AddressObject.
                if (haveGeocode && !nameAddressRBDIGeoCode)
                {
                    EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                    Thread newThread;
                    if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitGeoCodes, "GeoCoder")) success = false;
                            ev.Set();
                        });
                    }
                    else
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitGeoCode, "GeoCoder")) success = false;
                            ev.Set();
                        });
                    }

                    expectedEvents.Add(ev);
                    newThread.Start();
                }

                // Phone and email never join a chain, so they always get their own threads when
                // they are mapped.
                if (havePhone)
                {
                    EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                    Thread newThread;
                    if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitPhones, "Phone Verifier")) success = false;
                            ev.Set();
                        });
                    }
                    else
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitPhone, "Phone Verifier")) success = false;
                            ev.Set();
                        });
                    }

                    expectedEvents.Add(ev);
                    newThread.Start();
                }

                // Both processing modes call the same SubmitEmail here.
                if (haveEmail)
                {
                    EventWaitHandle ev = new EventWaitHandle(false, EventResetMode.ManualReset);
                    Thread newThread;
                    if (ProcessingMode == EVCSettings.eProcessingMode.WebAppliance)
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitEmail, "Email Verifier")) success = false;
                            ev.Set();
                        });
                    }
                    else
                    {
                        newThread = new Thread(() =>
                        {
                            if (!TryTransaction(componentMetaData_, SubmitEmail, "Email Verifier")) success = false;
                            ev.Set();
                        });
                    }

                    expectedEvents.Add(ev);
                    newThread.Start();
                }


                // This blocks the caller until every started chain has set its event.
                WaitHandle.WaitAll(expectedEvents.ToArray());

                if (success)
                {
                    // The elapsed time covers the whole batch, measured from before the first
                    // thread started.
                    double elapsedTime = (DateTime.Now - preOperationStart).TotalSeconds;
                    componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        $"Completed in {elapsedTime} s", "", 0, ref supress);

                    // This message is logged only when the batch was the appliance probe started
                    // at the top of this method.
                    if (retestPrimary)
                    {
                        componentMetaData_.FireInformation(0, componentMetaData_.Name,
                            $"FAILOVER: Appliance back on line, processing moved back to Appliance", "", 0, ref supress);
                    }
                }
                else if ((this.FailOverMode & eFailOverMode.UsingAppliance) > 0 &&
                         (this.FailOverMode & eFailOverMode.TryFailOver) > 0)
                {
                    // After a failure on the appliance with TryFailOver set, the mode bits are
                    // swapped to the web service and the settings are reapplied.
                    // LastApplianceRetry is reset so that a later RetryPrimary probe waits a full
                    // ApplianceRetryDelay.
                    this.FailOverMode &= ~eFailOverMode.UsingAppliance;
                    this.FailOverMode |= eFailOverMode.UsingWebService;
                    SetServiceSettings(this.FailOverMode, Settings);
                    LastApplianceRetry = DateTime.Now;

                    componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        $"FAILOVER: Appliance off-line, attempting Norvira Data Cloud Server", "", 0, ref supress);

                    // The whole batch is resent to the valnetro, including services that
                    // already succeeded on the appliance.
                    bool returnVal = SubmitTransaction(componentMetaData_);

                    // The nested call runs with UsingAppliance cleared, so its own failover branch
                    // cannot fire. Its return value becomes this call's result.
                    if (returnVal)
                    {
                        componentMetaData_.FireInformation(0, componentMetaData_.Name,
                            $"FAILOVER: Processing moved to Norvira Data Cloud Servers", "", 0, ref supress);
                    }

                    return returnVal;
                }

                // This line is reached on success, or on a failure where no failover to the web
                // service applies.
                SubmissionResult = success;
                return SubmissionResult;
            }

            /// <summary>
            /// Calls the service up to Retries + 1 times. For example, Retries = 5 allows tries n =
            /// 0 to 5. It stops at the first result that IsRetryableFault rejects. n ends above
            /// Retries only when every try threw an exception or returned a retryable fault.
            /// Returning true means the caller treats the service as passed.
            /// </summary>
            private bool TryTransaction(IDTSComponentMetaData100 componentMetaData_,
                WebServiceFunction serviceFunction_, string serviceName_)
            {
                bool supress = true;
                int n;
                string strResults = "";
                string status = "";
                // A retry follows straight away, with no delay between tries.
                for (n = 0; n <= Retries; n++)
                {
                    try
                    {
                        DateTime webStart = DateTime.Now;
                        strResults = serviceFunction_();
                        double webElapsed = (DateTime.Now - webStart).TotalSeconds;
                        // A retryable fault goes on to the next try. Any other result, including a
                        // show-stopping one, ends the loop so that it can be judged below.
                        if (IsRetryableFault(strResults))
                            continue;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The exception message is kept for the report, while strResults keeps the
                        // result of the last try that returned a value.
                        status = ex.Message;
                        continue;
                    }
                }

                // The last returned result is checked first. A show-stopping fault fails the
                // service only when AbortOnFailure is set. Without it, the fault passes unless all
                // the tries were used up.
                if (IsShowStoppingFault(strResults) && AbortOnFailure)
                {
                    componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        $"{serviceName_} returned with error \"{GetLastFaultDescription(strResults)}\".", "", 0,
                        ref supress);
                    return false;
                }
                else if (n > Retries && !AbortOnFailure)
                {
                    // With AbortOnFailure off, exhausting the retries is only logged, and the
                    // method still returns true.
                    componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        $"{serviceName_} returned with error \"{status}\".", "", 0, ref supress);
                }
                else if (n > Retries)
                {
                    // With AbortOnFailure on, exhausting the retries is logged and fails the
                    // service.
                    componentMetaData_.FireInformation(0, componentMetaData_.Name,
                        $"{serviceName_} returned with error \"{status}\".", "", 0, ref supress);
                    return false;
                }

                // This is reached when the loop ended early on a result that is not show-stopping
                // with AbortOnFailure set, or when all tries were used up but AbortOnFailure is
                // off.
                return true;
            }

            #endregion // Submission and Batching

            #region Name Parser

            /// <summary>
            /// Sends the batch to NameService only when Parent is null or the first name field is
            /// mapped. Otherwise it returns an empty string and makes no call.
            /// </summary>
            public string SubmitNames()
            {
                if (Parent == null || Parent.Name.InputFields[0].FieldName != "")
                {
                    var m_requestArray = PrepNameRequest();
                    // The URL, proxy, compression and timeout for this call come from the last
                    // SetServiceSettings call.
                    var m_responseArray = NameService.doNameCheck(m_requestArray);
                    HandleNameResponse(m_responseArray);
                    // Version is overwritten by every name call that gets a response.
                    Version = m_responseArray.Version.Trim();
                    // The trimmed Results string is what TryTransaction passes to its fault
                    // checks.
                    return m_responseArray.Results.Trim();
                }
                else return "";
            }

            /// <summary>
            /// Builds the request-array form of the name request. The options come from
            /// Parent.Name, or from fixed values when Parent is null. Enum options are sent as
            /// their integer values in text.
            /// </summary>
            public mireDor.RequestArray PrepNameRequest()
            {
                mireDor.RequestArray m_requestArray = new mireDor.RequestArray();
                m_requestArray.CustomerID = CustomerId.ToString();
                m_requestArray.TransmissionReference = TransmissionRefStr;

                if (Parent != null)
                {
                    m_requestArray.OptNameHint = ((int)Parent.Name.NameOrderHint).ToString();
                    m_requestArray.OptGenderAggression = ((int)Parent.Name.GenderAggression).ToString();
                    m_requestArray.OptGenderPopulation = ((int)Parent.Name.GenderPopulation).ToString();
                    m_requestArray.OptCorrectSpelling = Parent.Name.FirstNameCorrection.ToString();
                    m_requestArray.OptSalutationPrefix = LormeLix.Encode(Parent.Name.SalutationPrefix);
                    m_requestArray.OptSalutationSuffix = LormeLix.Encode(Parent.Name.SalutationSuffix);
                    m_requestArray.OptSalutationSlug = LormeLix.Encode(Parent.Name.SalutationSlug);
                }
                else
                {
                    // These literals are the options used when Parent is null. PrepNamePOSTRequest
                    // repeats the same values, so the two methods must stay in step.
                    m_requestArray.OptNameHint = ((int)4).ToString();
                    m_requestArray.OptGenderAggression = ((int)2).ToString();
                    m_requestArray.OptGenderPopulation = ((int)2).ToString();
                    m_requestArray.OptCorrectSpelling = true.ToString();
                    m_requestArray.OptSalutationPrefix = "Dear";
                    m_requestArray.OptSalutationSuffix = ":";
                    m_requestArray.OptSalutationSlug = "Dear Customer";
                }

                // The record array has RecordCount entries, and InputRecords must hold at least
                // that many. Each request record carries the Id of the input record at the same
                // index.
                m_requestArray.Record = new mireDor.RequestArrayRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    m_requestArray.Record[i] = new mireDor.RequestArrayRecord();
                    m_requestArray.Record[i].RecordID = InputRecords[i].Id.ToString();
                    m_requestArray.Record[i].FullName = LormeLix.Encode(InputRecords[i].nFullName);
                }

                return m_requestArray;
            }

            public void HandleNameResponse(mireDor.ResponseArray response_)
            {
                // Response records are matched to OutputRecords by position, not by RecordID. The
                // loop stops at the shorter of RecordCount and the response length, so if the
                // response is short, the trailing output records are left unchanged.
                for (int i = 0; i < RecordCount && i < response_.Record.Length; i++)
                {
                    // Every returned field is passed through LormeLix.Decode and trimmed before it
                    // is stored.
                    OutputRecords[i].nPrefix = LormeLix.Decode(response_.Record[i].Name.Prefix).Trim();
                    OutputRecords[i].nFirstName = LormeLix.Decode(response_.Record[i].Name.First).Trim();
                    OutputRecords[i].nMiddleName = LormeLix.Decode(response_.Record[i].Name.Middle).Trim();
                    OutputRecords[i].nLastName = LormeLix.Decode(response_.Record[i].Name.Last).Trim();
                    OutputRecords[i].nSuffix = LormeLix.Decode(response_.Record[i].Name.Suffix).Trim();
                    OutputRecords[i].nGender = LormeLix.Decode(response_.Record[i].Name.Gender).Trim();
                    OutputRecords[i].nPrefix2 = LormeLix.Decode(response_.Record[i].Name.Prefix2).Trim();
                    OutputRecords[i].nFirstName2 = LormeLix.Decode(response_.Record[i].Name.First2).Trim();
                    OutputRecords[i].nMiddleName2 = LormeLix.Decode(response_.Record[i].Name.Middle2).Trim();
                    OutputRecords[i].nLastName2 = LormeLix.Decode(response_.Record[i].Name.Last2).Trim();
                    OutputRecords[i].nSuffix2 = LormeLix.Decode(response_.Record[i].Name.Suffix2).Trim();
                    OutputRecords[i].nGender2 = LormeLix.Decode(response_.Record[i].Name.Gender2).Trim();
                    OutputRecords[i].nSalutation = LormeLix.Decode(response_.Record[i].Name.Salutation).Trim();
                    OutputRecords[i].nResult = LormeLix.Decode(response_.Record[i].Results).Trim();
                    // A "DE" result becomes "NS01" when Parent.Opts.EmptyResults is set. Otherwise
                    // it becomes an empty string, which includes every case where Parent is null.
                    if (Parent != null && OutputRecords[i].nResult == "DE" && Parent.Opts.EmptyResults)
                        OutputRecords[i].nResult = "NS01";
                    else if (OutputRecords[i].nResult == "DE")
                        OutputRecords[i].nResult = "";
                }
            }

            #endregion

            #region Name Parser POST

            /// <summary>
            /// This is the POST form of SubmitNames, used by SubmitTransaction outside WebAppliance
            /// mode. It runs under the same rule about Parent and the mapped name field.
            /// </summary>
            public string SubmitName()
            {
                if (Parent == null || Parent.Name.InputFields[0].FieldName != "")
                {
                    var m_request = PrepNamePOSTRequest();
                    // GetServiceWebResponse sends the request using NameServiceWebData, and its
                    // result is cast to the name response type.
                    var m_responseJSON = (NameCheckService.NameResponse)GetServiceWebResponse<NameCheckService.NameRequest, NameCheckService.NameResponse>(m_request, NameServiceWebData);
                    // A non-empty Results value is returned as it is, without writing any output
                    // records. A null response returns a fixed error message instead, which
                    // TryTransaction then checks like any other result.
                    if (m_responseJSON == null || !string.IsNullOrEmpty(m_responseJSON.Results))
                    {
                        if (m_responseJSON != null)
                            return m_responseJSON.Results.Trim();
                        return $"Error Submitting records to ValneTro {"AddressCheck"}";
                    }
                    else
                    {
                        // The output records and Version are updated only when Results is null or
                        // empty.
                        HandleNamePOSTResponse(m_responseJSON);
                        Version = m_responseJSON.Version.Trim();
                    }

                    // A null Results value is returned as an empty string.
                    return (m_responseJSON.Results ?? "").Trim();
                }
                else return "";
            }

            /// <summary>
            /// Builds the POST request with the same options, defaults and per-record Id and
            /// FullName as PrepNameRequest, but using the NameCheckService types.
            /// </summary>
            public NameCheckService.NameRequest PrepNamePOSTRequest()
            {
                NameCheckService.NameRequest m_requestarray = new NameCheckService.NameRequest();
                m_requestarray.CustomerID = CustomerId.ToString();
                m_requestarray.TransmissionReference = TransmissionRefStr;
                if (Parent != null)
                {
                    m_requestarray.OptNameHint = ((int)Parent.Name.NameOrderHint).ToString();
                    m_requestarray.OptGenderAggression = ((int)Parent.Name.GenderAggression).ToString();
                    m_requestarray.OptGenderPopulation = ((int)Parent.Name.GenderPopulation).ToString();
                    m_requestarray.OptCorrectSpelling = Parent.Name.FirstNameCorrection.ToString();
                    m_requestarray.OptSalutationPrefix = LormeLix.Encode(Parent.Name.SalutationPrefix);
                    m_requestarray.OptSalutationSuffix = LormeLix.Encode(Parent.Name.SalutationSuffix);
                    m_requestarray.OptSalutationSlug = LormeLix.Encode(Parent.Name.SalutationSlug);
                }
                else
                {
                    m_requestarray.OptNameHint = ((int)4).ToString();
                    m_requestarray.OptGenderAggression = ((int)2).ToString();
                    m_requestarray.OptGenderPopulation = ((int)2).ToString();
                    m_requestarray.OptCorrectSpelling = true.ToString();
                    m_requestarray.OptSalutationPrefix = "Dear";
                    m_requestarray.OptSalutationSuffix = ":";
                    m_requestarray.OptSalutationSlug = "Dear Customer";
                }

                // This is sized by RecordCount exactly as in PrepNameRequest, so InputRecords must
                // again hold at least RecordCount entries.
                m_requestarray.Record = new NameCheckService.NameRequestRecord[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                {
                    m_requestarray.Record[i] = new NameCheckService.NameRequestRecord();
                    m_requestarray.Record[i].RecordID = InputRecords[i].Id.ToString();
                    m_requestarray.Record[i].FullName = LormeLix.Encode(InputRecords[i].nFullName);
                }

                return m_requestarray;
            }

            #endregion
        }
    }
}
