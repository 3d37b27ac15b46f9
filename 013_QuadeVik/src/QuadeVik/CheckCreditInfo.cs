/*
 * Queries a remote credit service with a license key and turns its JSON reply into either a credit
 * count or a readable message. GetCreditInfo builds the request URL, downloads the reply,
 * deserializes it into a ChargeCreditsResponse and maps its Result code to text through the
 * errorCodes table. If an exception is thrown, its message goes into ResultDescription instead.
 * CreditAvailable returns the outcome as a string, and ShowCreditAvailableInProcess reports it as
 * an SSIS information or warning event. Both treat an empty ResultDescription as meaning the reply
 * had no result code and no exception occurred.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
    public class CheckCreditInfo
    {
        

        /// <summary>
        /// Maps the service's Result codes to descriptions. A code missing from this table makes
        /// the lookup in GetCreditInfo throw, so its exception message becomes the description.
        /// </summary>
        private readonly Dictionary<string, string> errorCodes = new Dictionary<string, string>
        {
            {"SE01","Cloud Service Internal Error\tThe cloud service experienced an internal error."},
            {"GE01","Invalid or missing input parameter."},
            {"TE01","Missing customer Id. The license is invalid or does not contain a customer Id."},
            {"TE02","Missing customer Id. The license is invalid or does not contain a customer Id."},
            {"TE03","Customer not found. The customer Id is not in our database."},
            {"TE04","Unauthorized package.The customer is not subscribed to the specified package."},
            {"TE05","The customer does not have enough credits."},
            {"TE06","The specified product Id is invalid."},
            {"TE07","The customer does not have a PAF on file with us (pkgSmartMover and pkgCCOASmartMover only)."},
            {"TE08","The customer's PAF is expired (pkgSmartMover and pkgCCOASmartMover only)."},
            {"TE09","The customer's PAF is unconfirmed (pkgSmartMover and pkgCCOASmartMover only)."},
            {"TE10","The customer has multiple PAFs on file(pkgSmartMover and pkgCCOASmartMover only)."},
            {"TS01","Customer is using subscription for specified package."},
            {"TS02","Customer is using credits for specified package."}
        };

        public static string ChargeCreditTokenSrv_URI = @"https://token.creditservice.example/v3/json/service.svc/QueryCustomerInfo/?L=";

        public string CreditAvailable(string license_)
        {
            string strAvailableCredits = string.Empty;

            var chargeResponse = GetCreditInfo(license_);

            // An empty description means the reply carried no Result code, so the credit count is
            // returned.
            if (string.IsNullOrEmpty(chargeResponse.ResultDescription))
            {
                strAvailableCredits = chargeResponse.TotalCredits.ToString();
            }
            else if (!string.IsNullOrEmpty(chargeResponse.Result))
            strAvailableCredits = $"{chargeResponse.Result}: {chargeResponse.ResultDescription}";
            else
                strAvailableCredits = chargeResponse.ResultDescription;
            
            return strAvailableCredits;
        }

        public void ShowCreditAvailableInProcess(IDTSComponentMetaData100 componentMetaData_, string license_)
        {
            // Passed by reference to FireInformation, as that call requires.
            bool bCancel = true;
            string sMessage = string.Empty;
            ChargeCreditsResponse chargeResponse = GetCreditInfo(license_);

            //return credit info
            if (string.IsNullOrEmpty(chargeResponse.ResultDescription))
            {
                // Credits are reported only when there is no Result code and the total is not
                // negative. Otherwise nothing is fired.
                if(string.IsNullOrEmpty(chargeResponse.Result) && chargeResponse.TotalCredits >= 0)
                {
                    sMessage = $"Available Credits:  { chargeResponse.TotalCredits}";
                    componentMetaData_.FireInformation(0, componentMetaData_.Name, sMessage, "", 0, ref bCancel);
                }
            }
            else//show info
            {
                // Covers both mapped result codes, including the TS01/TS02 subscription notes, and
                // exception messages. All of them are raised as warnings.
                sMessage = $"{chargeResponse.Result}: {chargeResponse.ResultDescription}";
                componentMetaData_.FireWarning(0, componentMetaData_.Name, sMessage, "", 0);
            }
        }

        private ChargeCreditsResponse GetCreditInfo(string license_)
        {
            ChargeCreditsResponse chargeResponse = new ChargeCreditsResponse();

            try
            {
                // The license is URL-encoded because it is appended directly to the query string.
                var finalURL = ChargeCreditTokenSrv_URI + HttpUtility.UrlEncode(license_);

                WebClient wc = new WebClient();
                var response = wc.DownloadString(finalURL);

                // JavaScriptSerializer fills properties whose names match the JSON keys.
                // ResultDescription is set afterwards in this method.
                chargeResponse = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<ChargeCreditsResponse>(response);
                
                if(string.IsNullOrEmpty(chargeResponse.Result))
                {
                    // Clears any description value so that an empty description reliably signals a
                    // reply with no result code.
                    chargeResponse.ResultDescription = string.Empty;
                }
                else
                {
                    chargeResponse.ResultDescription = errorCodes[chargeResponse.Result];

                }
                
            }
            catch (Exception ex)
            {
                // Download, parse and lookup failures all end up here. Result keeps whatever value
                // was parsed before the failure.
                chargeResponse.ResultDescription = ex.Message;
            }

            return chargeResponse;
        }


    }

    /// <summary>
    /// Carries the parsed service reply plus ResultDescription, which GetCreditInfo fills from the
    /// code table or from an exception message.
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
