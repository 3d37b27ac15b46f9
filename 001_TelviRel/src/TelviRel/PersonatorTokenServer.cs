/*
 * Asks a remote token service which action packages a license key may use, and maps the service's
 * result codes onto eTokenServerResult. QueryCustomerInfo validates the settings, builds a client
 * through InitializeTokenService and sends the package list. On success,
 * GetAvailableCustomerPackages turns the returned records into flags and ConvertToResultEnum turns
 * the result code into an enum value. PackageAvailableInfo then turns those flags into a localized
 * error message, or null when a core package is present.
 */
namespace TelviRel
{
    using System;

    public class PersonatorTokenServer
    {
        /// <summary>
        /// Builds a new client on each call from the URL, the optional proxy and its credentials,
        /// and the compression setting, with a 30-second timeout.
        /// </summary>
        private static meldaVex.Service InitializeTokenService(PersonatorSettings settings_)
        {
            meldaVex.Service objTokenSrv = null;
            // Expect100Continue is a process-wide ServicePointManager setting, so turning it off
            // here affects every later HTTP request in the process, not just this client.
            System.Net.ServicePointManager.Expect100Continue = false;

            if (objTokenSrv == null)
            {
                objTokenSrv = new meldaVex.Service();

                objTokenSrv.Url = settings_.TokenServerURL;
                if (settings_.Proxy)
                {
                    objTokenSrv.Proxy = new System.Net.WebProxy(settings_.ProxyUrl, true);
                    // Credentials are attached only when the proxy user or password is non-empty.
                    // Otherwise the proxy is used without them.
                    if (settings_.ProxyUser != "" || settings_.ProxyPassword != "")
                    {
                        objTokenSrv.Proxy.Credentials = new System.Net.NetworkCredential(settings_.ProxyUser, settings_.ProxyPassword);
                    }
                }
                objTokenSrv.EnableDecompression = settings_.Compression;

                objTokenSrv.Timeout = 30000; //30 seconds
            }

            return objTokenSrv;
        }

        public enum eTokenServerResult
        {
            NoError = 0,
            Connectivity = 1,
            InternalError = 2,
            MissingCustomerId = 3,
            InvalidCustomerId = 4,
            Unknown = 5
        }

        public static eTokenServerResult QueryCustomerInfo(PersonatorSettings settings, out PersonatorData.ActionOpts.eAction pkgInfo, ref string errorMsg)
        {
            pkgInfo = PersonatorData.ActionOpts.eAction.None;

            // A blank or whitespace-only license fails at once, without any network call.
            if (settings.License.Trim() == "")
            {
                return eTokenServerResult.MissingCustomerId;
            }

            // In credit mode the service is never contacted, and only GeoCode and GeoPoint are
            // reported as available.
            if (settings.OptsUseCredits)
            {
                pkgInfo = PersonatorData.ActionOpts.eAction.GeoCode | PersonatorData.ActionOpts.eAction.GeoPoint;
                return eTokenServerResult.NoError;
            }

            meldaVex.Service objTokenSrv = InitializeTokenService(settings);

            meldaVex.QueryCustomerInfoResponse res = new meldaVex.QueryCustomerInfoResponse();

            string pkgBorgString = String.Empty;
            // Requests every package as pkgBorg plus its enum name, separated by commas. For names
            // A and B the string is "pkgBorgA,pkgBorgB" once the trailing comma is trimmed.
            foreach (string pkgInfoName in Enum.GetNames(typeof(PersonatorData.ActionOpts.eAction)))
            {
                if (!pkgInfoName.Equals("None"))
                {
                    pkgBorgString += "pkgBorg" + pkgInfoName + ",";
                }
            }
            pkgBorgString = pkgBorgString.TrimEnd(new char[] { ',' });

            // The first call that returns ends the loop. Each exception replaces errorMsg,
            // preferring the inner exception's message, so only the last failure is kept. If
            // Retries is zero or negative, no call is made and Connectivity is returned.
            for (int retries = 0; retries < settings.Retries; retries++)
            {
                try
                {
                    res = objTokenSrv.QueryCustomerInfo(settings.License, "Personator", pkgBorgString);
                    pkgInfo = GetAvailableCustomerPackages(res);

                    return ConvertToResultEnum(res.Result);
                }
                catch (Exception e)
                {
                    errorMsg = e.Message;
                    if (e.InnerException != null)
                    {
                        errorMsg = e.InnerException.Message;
                    }
                }
            }

            return eTokenServerResult.Connectivity;
        }

        /// <summary>
        /// Returns null when at least one of Check, Verify, Append or MoveUpdate is present. For
        /// example, the credit-mode result GeoCode | GeoPoint has none of them and gets the
        /// advInvalidLicense5 text, while None gets advInvalidLicense3.
        /// </summary>
        public static string PackageAvailableInfo(PersonatorData.ActionOpts.eAction pkgInfo)
        {
            QuadeVik.MDForm.SingleAssemblyComponentResourceManager localizationResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.PersonatorLoc));

            bool checkPkgAvailable = Convert.ToBoolean(pkgInfo & PersonatorData.ActionOpts.eAction.Check);
            bool verifyPkgAvailable = Convert.ToBoolean(pkgInfo & PersonatorData.ActionOpts.eAction.Verify);
            bool appendPkgAvailable = Convert.ToBoolean(pkgInfo & PersonatorData.ActionOpts.eAction.Append);
            bool moveUpdatePkgAvailable = Convert.ToBoolean(pkgInfo & PersonatorData.ActionOpts.eAction.MoveUpdate);

            if (pkgInfo == PersonatorData.ActionOpts.eAction.None)
            {
                return localizationResources.GetString("advInvalidLicense3");
            }
            else if (!checkPkgAvailable && !appendPkgAvailable && !verifyPkgAvailable && !moveUpdatePkgAvailable)
            {
                return String.Format(localizationResources.GetString("advInvalidLicense5"), "Check, Verify, MoveUpdate or Append");
            }

            return null;
        }

        private static PersonatorData.ActionOpts.eAction GetAvailableCustomerPackages(meldaVex.QueryCustomerInfoResponse queryResponse)
        {
            PersonatorData.ActionOpts.eAction custPkgAvail = PersonatorData.ActionOpts.eAction.None;

            System.Collections.Generic.Dictionary<string, string> tmpPackageCollection = new System.Collections.Generic.Dictionary<string, string>();
            //Strip the package prefix because the available packages may be free, but only one package name will be enumerated
            for (int i = 0; i < queryResponse.TotalPackageRecords; i++)
            {
                // The prefix is removed so that keys match enum names, e.g. "pkgBorgCheck" becomes
                // "Check". A duplicate package name makes Dictionary.Add throw, and
                // QueryCustomerInfo catches that as a failed attempt.
                tmpPackageCollection.Add(queryResponse.PackageRecord[i].Package.Replace("pkgBorg", ""), queryResponse.PackageRecord[i].Status);
            }

            foreach (string pkgInfoName in Enum.GetNames(typeof(PersonatorData.ActionOpts.eAction)))
            {
                if (!pkgInfoName.Equals("None"))
                {
                    foreach (System.Collections.Generic.KeyValuePair<string, string> cPkg in tmpPackageCollection)
                    {
                        // Only records whose status is exactly TS01 set a flag, and a name that
                        // matches no enum member is ignored.
                        if (cPkg.Key.Equals(pkgInfoName) && cPkg.Value.Equals("TS01"))
                        {
                            custPkgAvail |= (PersonatorData.ActionOpts.eAction)Enum.Parse(typeof(PersonatorData.ActionOpts.eAction), pkgInfoName);
                            break;
                        }
                    }
                }
            }

            return custPkgAvail;
        }

        public static eTokenServerResult ConvertToResultEnum(string result)
        {
            // Codes not listed here, including null, fall to default and count as NoError.
            switch (result)
            {
                case "SE01": return eTokenServerResult.InternalError;
                case "TE01": return eTokenServerResult.MissingCustomerId;
                case "TE02": return eTokenServerResult.InvalidCustomerId;
                default: return eTokenServerResult.NoError;
            }
        }
    }
}
