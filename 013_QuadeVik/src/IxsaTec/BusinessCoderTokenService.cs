/*
 * Asks a remote token server over HTTP GET which of two packages a license key may use, and turns
 * the JSON reply into a package flag set and a result enum. QueryCustomerInfo and
 * GetCustomerPackages both send the same request through GetCustomerInfoResponse and retry up to
 * settings.WSRetries times. The first reports the server's result code and the last exception
 * message. The second ignores failures and falls back to None. GetAvailableCustomerPackages reads
 * the package records, and PackageAvailableInfo and HasFullPackage interpret the resulting flags.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace IxsaTec
{
    public class BusinessCoderTokenService
    {
        public enum eTokenServerResult
        {
            NoError = 0,
            Connectivity = 1,
            InternalError = 2,
            MissingCustomerId = 3,
            InvalidCustomerId = 4,
            /// <summary>
            /// Has no explicit value, so it follows InvalidCustomerId as 5; settings start with
            /// this value until a query has run.
            /// </summary>
            Unknown,
        }

        /// <summary>
        /// A blank license returns MissingCustomerId without any network call; License must be
        /// non-null because Trim is called on it. Each attempt that throws stores the exception's
        /// message in errorMsg, or the inner exception's message if there is one, and the loop
        /// tries again. The first attempt that completes returns at once. If every attempt throws,
        /// or WSRetries is zero or less, the result is Connectivity and pkgInfo stays None.
        /// </summary>
        public static BusinessCoderTokenService.eTokenServerResult QueryCustomerInfo(BusinessCoderSettings settings, out BusinessCoderData.eAction pkgInfo, ref string errorMsg)
        {
            pkgInfo = BusinessCoderData.eAction.None;
            if (settings.License.Trim() == "")
            {
                return eTokenServerResult.MissingCustomerId;
            }
            TokenServerJson.QueryCustomerInfoResponse queryResponse = null;
            string packages = "pkgBusinessCoder,pkgBusinessCoderContacts";
            for (int i = 0; i < settings.WSRetries; i++)
            {
                try
                {
                    queryResponse = GetCustomerInfoResponse(settings, "BusinessCoder", packages);                    
                    pkgInfo = GetAvailableCustomerPackages(queryResponse);
                    // errorMsg is not cleared here, so a message from an earlier failed attempt is
                    // still returned alongside a later success.
                    return ConvertToResultEnum(queryResponse.Result);
                }
                catch (Exception ex)
                {
                    errorMsg = ex.Message;
                    if (ex.InnerException != null)
                    {
                        errorMsg = ex.InnerException.Message;
                    }
                }
            }
            return BusinessCoderTokenService.eTokenServerResult.Connectivity;
        }

        /// <summary>
        /// Sends one GET request and deserializes the body; network errors, HTTP error statuses and
        /// parse failures all surface as exceptions for the caller's retry loop. Only the license
        /// is URL-encoded, so products and packages must already be safe to place in a query
        /// string.
        /// </summary>
        private static TokenServerJson.QueryCustomerInfoResponse GetCustomerInfoResponse(BusinessCoderSettings settings_, string products, string packages)
        {
            TokenServerJson.QueryCustomerInfoRequest queryRequest = new TokenServerJson.QueryCustomerInfoRequest();
            queryRequest.License = settings_.License;
            queryRequest.Packages = packages;
            queryRequest.Products = products;

            HttpWebRequest request = null;

            // In tester mode the JSON URL on the shared settings object is overwritten, so the
            // change outlives this call and is what later requests use.
            string tester = Environment.GetEnvironmentVariable("SSIS_TESTER");
            if (!string.IsNullOrEmpty(tester) && tester == "1")
            {
                settings_.TokenServerJsonURL = settings_.TokenServerURL;
            }

            string uri = string.Format("{0}/QueryCustomerInfo/?L={1}&P={2}&K={3}",
                                                                    settings_.TokenServerJsonURL,
                                                                    WebUtility.UrlEncode(settings_.License),
                                                                    products,
                                                                    packages);

            // These ServicePointManager settings are process-wide, so they affect every later
            // request in the process and not only this one.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            request = WebRequest.Create(uri) as HttpWebRequest;

            request.Method = "GET";
            request.Accept = "application/json";

            if (settings_.WSProxy && !string.IsNullOrEmpty(settings_.WSProxyUrl))
            {
                request.Proxy = new WebProxy(settings_.WSProxyUrl, true);
                // Credentials are attached when either the user or the password is non-empty.
                if (settings_.WSProxyUser != String.Empty || settings_.WSProxyPassword != String.Empty)
                {
                    request.Proxy.Credentials = new System.Net.NetworkCredential(settings_.WSProxyUser, settings_.WSProxyPassword);
                }
            }
            // The 30-second timeout is fixed and does not use the WSTimeOut setting.
            request.Timeout = 30000;

            // GetResponse throws a WebException for non-success status codes, so only successful
            // bodies reach the reader below.
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;

            string responseString = null;

            using (StreamReader readerStream = new System.IO.StreamReader(response.GetResponseStream()))
            {
                responseString = readerStream.ReadToEnd();
            }

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            TokenServerJson.QueryCustomerInfoResponse queryResponse = deserializer.Deserialize<TokenServerJson.QueryCustomerInfoResponse>(responseString);

            return queryResponse;
        }

        /// <summary>
        /// Sends the same request as QueryCustomerInfo but swallows every exception and ignores the
        /// server result code. It stops at the first attempt that completes and returns None for a
        /// blank license or when every attempt fails.
        /// </summary>
        public static BusinessCoderData.eAction GetCustomerPackages(BusinessCoderSettings settings)
        {
            BusinessCoderData.eAction pkgInfo = BusinessCoderData.eAction.None;
            if (settings.License.Trim() == "")
            {
                return pkgInfo;
            }
            string packages = "pkgBusinessCoder,pkgBusinessCoderContacts";
            for (int i = 0; i < settings.WSRetries; i++)
            {
                try
                {
                    TokenServerJson.QueryCustomerInfoResponse queryResponse = GetCustomerInfoResponse(settings, "BusinessCoder", packages);
                    pkgInfo = BusinessCoderTokenService.GetAvailableCustomerPackages(queryResponse);
                    break;
                }
                catch { }
            }
            return pkgInfo;
        }

        /// <summary>
        /// Positions 0 and 1 are read by fixed index, so the server must return the two packages in
        /// the order they were requested. A package counts only when both its name matches and its
        /// status equals "TS01". For example, records [pkgBusinessCoder/TS01,
        /// pkgBusinessCoderContacts/other status] yield Enabled only.
        /// </summary>
        private static BusinessCoderData.eAction GetAvailableCustomerPackages(TokenServerJson.QueryCustomerInfoResponse queryResponse)
        {
            BusinessCoderData.eAction pkgInfo = BusinessCoderData.eAction.None;
            if (queryResponse.TotalPackageRecords > 0)
            {
                if (queryResponse.PackageRecord[0].Package == "pkgBusinessCoder" && queryResponse.PackageRecord[0].Status == "TS01")
                {
                    pkgInfo |= BusinessCoderData.eAction.Enabled;
                }
                if (queryResponse.PackageRecord[1].Package == "pkgBusinessCoderContacts" && queryResponse.PackageRecord[1].Status == "TS01")
                {
                    pkgInfo |= BusinessCoderData.eAction.Contacts;
                }
            }
            return pkgInfo;
        }

        /// <summary>
        /// Only three codes map to errors; any other string, including null, falls to the default
        /// and counts as NoError.
        /// </summary>
        public static eTokenServerResult ConvertToResultEnum(string result)
        {
            switch (result)
            {
                case "SE01":
                    return eTokenServerResult.InternalError;
                case "TE01":
                    return eTokenServerResult.MissingCustomerId;
                case "TE02":
                    return eTokenServerResult.InvalidCustomerId;
                default:
                    return eTokenServerResult.NoError;
            }
        }

        /// <summary>
        /// Returns the "advInvalidLicense3" text when no flag is set. With Contacts alone it
        /// returns "advInvalidLicense5" with "Simple, or Detail" inserted. Whenever Enabled is set
        /// it returns null, so a null result means the full package is available.
        /// </summary>
        public static string PackageAvailableInfo(BusinessCoderData.eAction pkgInfo)
        {
            QuadeVik.MDForm.SingleAssemblyComponentResourceManager localizedResources = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.BusinessCoderLoc));

            bool enabled = Convert.ToBoolean(pkgInfo & BusinessCoderData.eAction.Enabled);

            if (pkgInfo == BusinessCoderData.eAction.None)
            {
                return localizedResources.GetString("advInvalidLicense3");
            }
            else if (!enabled)
            {
                return string.Format(localizedResources.GetString("advInvalidLicense5"), "Simple, or Detail");
            }

            return null;
        }

        /// <summary>
        /// Only the Enabled bit matters; Contacts alone gives false.
        /// </summary>
        public static bool HasFullPackage(BusinessCoderData.eAction pkgInfo)
        {
            return Convert.ToBoolean(pkgInfo & BusinessCoderData.eAction.Enabled);
        }
    }
}
