/*
 * Looks up the credit balance for a license from a web service and reports it. GetCreditInfo
 * appends the URL-encoded license to the service address, downloads the JSON and deserializes it
 * into a ChargeCreditsResponse. It then fills ResultDescription from the errorCodes table, or with
 * an exception message on any failure. CreditAvailable turns that response into a display string,
 * and ShowCreditAvailableInProcess reports it to an SSIS component as an information or warning
 * event. An empty ResultDescription is the shared signal of success.
 */
using System;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

// Verify Token Credit by License
namespace QuadeVik
{
    public class CheckCreditInfo
    {
        public string CreditAvailable(string license_)
        {
            string ccAvailable = string.Empty;
            ChargeCreditsResponse response = GetCreditInfo(license_);
            // An empty description means the call succeeded with no result code, so the credit
            // count is returned, e.g. "250". A mapped code gives "TE05: The customer does not have
            // enough credits.", and a failure before any code arrived gives the bare exception
            // message.
            if (string.IsNullOrEmpty(response.ResultDescription))
            {
                ccAvailable = (response.TotalCredits).ToString();
            }
            else if (!string.IsNullOrEmpty(response.Result))
            {
                ccAvailable = string.Format("{0}: {1}", response.Result, response.ResultDescription);
            }
            else
            {
                ccAvailable = response.ResultDescription;
            }

            return ccAvailable;
        }

        public void ShowCreditAvailableInProcess(IDTSComponentMetaData100 componentMetaData_, string license_)
        {
            bool fireAgain = true;
            string infoMsg = string.Empty;
            ChargeCreditsResponse response = GetCreditInfo(license_);

            if (string.IsNullOrEmpty(response.ResultDescription))
            {
                // A negative credit total raises no event at all.
                if (string.IsNullOrEmpty(response.Result) && response.TotalCredits >= 0)
                {
                    infoMsg = string.Format("Available Credits:  {0}", response.TotalCredits);
                    componentMetaData_.FireInformation(0, componentMetaData_.Name, infoMsg, "", 0, ref fireAgain);
                }
            }
            else
            {
                // After a network or parsing failure Result is null, which string.Format renders
                // as empty, so the warning reads ": " followed by the exception message.
                infoMsg = string.Format("{0}: {1}", response.Result, response.ResultDescription);
                componentMetaData_.FireWarning(0, componentMetaData_.Name, infoMsg, "", 0);
            }
        }

        /// <summary>
        /// The license is URL-encoded and appended after L=, so this value must end with the query
        /// parameter name.
        /// </summary>
        public static String ChargeCreditTokenSrv_URI = "https://token.norviradata.net/v3/json/service.svc/QueryCustomerInfo/?L=";

        /// <summary>
        /// Maps service result codes to text; lookup is by exact, case-sensitive key.
        /// </summary>
        private readonly Dictionary<string, string> errorCodes = new Dictionary<string, string>
            {
	            { "SE01", "Cloud Service Internal Error\tThe cloud service experienced an internal error." },
	            { "GE01", "Invalid or missing input parameter." },
	            { "TE01", "Missing customer Id. The license is invalid or does not contain a customer Id." },
	            { "TE02", "Missing customer Id. The license is invalid or does not contain a customer Id." },
	            { "TE03", "Customer not found. The customer Id is not in our database." },
	            { "TE04", "Unauthorized package.The customer is not subscribed to the specified package." },
	            { "TE05", "The customer does not have enough credits." },
	            { "TE06", "The specified product Id is invalid." },
	            { "TE07", "The customer does not have a PAF on file with us (pkgSmartMover and pkgCCOASmartMover only)." },
	            { "TE08", "The customer's PAF is expired (pkgSmartMover and pkgCCOASmartMover only)." },
	            { "TE09", "The customer's PAF is unconfirmed (pkgSmartMover and pkgCCOASmartMover only)." },
	            { "TE10", "The customer has multiple PAFs on file(pkgSmartMover and pkgCCOASmartMover only)." },
	            { "TS01", "Customer is using subscription for specified package." },
	            { "TS02", "Customer is using credits for specified package." },
            };
    
        private ChargeCreditsResponse GetCreditInfo(string license_)
        {
            // Created before the try so the catch can still return it, with TotalCredits left at 0
            // when the download or parse fails.
            ChargeCreditsResponse responseObj = new ChargeCreditsResponse();
            try
            {
                string url = ChargeCreditTokenSrv_URI + HttpUtility.UrlEncode(license_);

                WebClient wc = new WebClient();
                string jsonResult = wc.DownloadString(url);

                var serializer = new JavaScriptSerializer();

                responseObj = serializer.Deserialize<ChargeCreditsResponse>(jsonResult);
                if (string.IsNullOrEmpty(responseObj.Result))
                {
                    responseObj.ResultDescription = string.Empty;
                }
                else
                {
                    // A code missing from the table makes the indexer throw KeyNotFoundException;
                    // the catch then stores that message while Result keeps the code.
                    responseObj.ResultDescription = errorCodes[responseObj.Result];
                }
            }
            catch (Exception ex)
            {
                responseObj.ResultDescription = ex.Message;
            }
            return responseObj;
        }
    }

    /// <summary>
    /// Filled by JavaScriptSerializer matching JSON names to property names; any ResultDescription
    /// in the JSON is overwritten by GetCreditInfo.
    /// </summary>
    public class ChargeCreditsResponse
    {
        public string Result { get; set; }
        public string CustomerId { get; set; }
        public int TotalCredits { get; set; }
        public int TotalProductRecords { get; set; }
        public int TotalPackageRecords { get; set; }
        public string ResultDescription { get; set; }
    }

    public class ProductRecord
    {
        public string Product { get; set; }
        public string Description { get; set; }
        public double Price { get; set; }
        public double Cost { get; set; }
        public double ProbabilityOfSuccess { get; set; }
    }

    public class PackageRecord
    {
        public string Package { get; set; }
        public string Status { get; set; }
    }

}
