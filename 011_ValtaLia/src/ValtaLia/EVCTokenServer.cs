/*
 * Asks a token server which packages a license holds, and turns the reply into eMailboxOption
 * flags and a result code. QueryCustomerInfo builds the package list from the enum names and calls
 * GetCustomerInfoResponse, which sends a GET and deserializes the JSON reply. It then passes that
 * reply to GetAvailableCustomerPackages for the flags and to ConvertToResultEnum for the status,
 * retrying up to settings.Retries times when an attempt throws. PackageAvailableInfo is a separate
 * check on those flags that returns a message when MailboxValidation is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using QuadeVik;

namespace ValtaLia
{
    public class EVCTokenServer
    {
        /// <summary>
        /// QueryCustomerInfo returns Connectivity when every attempt threw, or when Retries allowed
        /// no attempt at all.
        /// </summary>
        public enum eTokenServerResult: int
        {
            NoError = 0,
            Connectivity = 1,
            InternalError = 2,
            MissingCustomerId = 3,
            InvalidCustomerId = 4,
            Unknown = 5,
        }

        public static eTokenServerResult QueryCustomerInfo( EVCSettings settings, out EVCData.Options.eMailboxOption pkgInfo, ref string errorMsg )
        {
            // Set first, so every early return and every failed attempt leaves the caller with no
            // packages.
            pkgInfo = EVCData.Options.eMailboxOption.None;

            string customerId = settings.License.Trim();
            // A non-empty VariableLicense replaces the trimmed License; the variable value itself
            // is not trimmed.
            if ( !String.IsNullOrEmpty( settings.VariableLicense ) )
            {
                customerId = settings.VariableLicense;
            }

            if ( customerId == "" )
                return eTokenServerResult.MissingCustomerId;

            TokenServerJson.QueryCustomerInfoResponse queryResponse = null;
            string pkgCode = "";
            string[] enumNames = Enum.GetNames( typeof( EVCData.Options.eMailboxOption ) );
            // Every enum name except None becomes a package code. For example, names None, A and B
            // give "pkgIntA,pkgIntB" once the trailing comma is removed below.
            foreach ( string eachName in enumNames )
            {
                if ( !eachName.Equals( "None" ) )
                {
                    pkgCode = pkgCode + "pkgInt" + eachName + ",";
                }
            }
            // remove last comma
            pkgCode = pkgCode.TrimEnd( ',' );

            // If Retries is zero or negative the loop never runs, and the method returns
            // Connectivity without a request.
            for ( int loop = 0; loop < settings.Retries; loop++ )
            {
                try
                {
                    queryResponse = GetCustomerInfoResponse( settings, "GlobalEmail", pkgCode );
                    pkgInfo = GetAvailableCustomerPackages(queryResponse);
                    
                    // Returns on the first attempt that does not throw, even when the server's
                    // result maps to an error value.
                    return ConvertToResultEnum( queryResponse.Result );
                }
                catch ( Exception ex )
                {
                    // Keeps only the last attempt's message, and prefers the inner exception's
                    // message when there is one.
                    errorMsg = ex.Message;
                    if ( ex.InnerException != null )
                    {
                        errorMsg = ex.InnerException.Message;
                    }
                    continue;
                }
            }

            return eTokenServerResult.Connectivity;
        }

        static TokenServerJson.QueryCustomerInfoResponse GetCustomerInfoResponse( EVCSettings settings_, string products, string packages )
        {
            System.Net.HttpWebRequest request = null;
            // With SSIS_TESTER set to "1", TokenServerJsonURL on the shared settings object is
            // overwritten, so the change also holds for later calls.
            string tester = Environment.GetEnvironmentVariable( "SSIS_TESTER" );
            if ( !String.IsNullOrEmpty( tester ) && tester == "1" )
            {
                settings_.TokenServerJsonURL = settings_.TokenServerURL;
            }

            // The L query value is settings_.License. The P and K values are the product name and
            // the comma-joined package codes.
            string url = String.Format( "{0}/QueryCustomerInfo/?L={1}&P={2}&K={3}", settings_.TokenServerJsonURL, settings_.License, products, packages );

            // These ServicePointManager settings are process-wide, so they also apply to other
            // HTTP calls in the same process.
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            request = System.Net.WebRequest.Create( url ) as System.Net.HttpWebRequest;

            request.Method = "GET";
            request.Accept = "application/json";
            // A proxy is used only when WSProxy is set and a URL is given, and local addresses
            // bypass it. Credentials are attached when either the user name or the password is
            // non-empty.
            if ( settings_.WSProxy && !String.IsNullOrEmpty( settings_.WSProxyUrl ) )
            {
                request.Proxy = new WebProxy( settings_.WSProxyUrl, true );
                if ( settings_.WSProxyUser != String.Empty || settings_.WSProxyPassword != String.Empty )
                {
                    request.Proxy.Credentials = new NetworkCredential( settings_.WSProxyUser, settings_.WSProxyPassword );
                }
            }
            // The timeout is 30 seconds, in milliseconds.
            request.Timeout = 30 * 1000;

            // GetResponse throws a WebException on a timeout or an error status, and
            // QueryCustomerInfo's retry loop catches it.
            System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse;
            string requestResult = null;
            using ( StreamReader streamReader = new StreamReader( response.GetResponseStream() ) )
            {
                requestResult = streamReader.ReadToEnd();
            }

            System.Web.Script.Serialization.JavaScriptSerializer deserializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            return deserializer.Deserialize<TokenServerJson.QueryCustomerInfoResponse>( requestResult );
        }

        /// <summary>
        /// Determine if MailboxValidation is available
        /// </summary>
        /// <param name="pkgInfo"> 
        /// Available packages as flags.
        /// </param>
        /// <returns>
        /// A string which indicates that MailboxValidation is unavailable. 
        /// If null is returned, MailboxValidation is available
        /// </returns>
        public static string PackageAvailableInfo( EVCData.Options.eMailboxOption pkgInfo )
        {
            MDForm.SingleAssemblyComponentResourceManager resources = new MDForm.SingleAssemblyComponentResourceManager( typeof( TalriRex.Resources.QuadeVikLoc ) );

            // True when the MailboxValidation bit is set in the flags.
            bool bMailboxValidation = Convert.ToBoolean( pkgInfo & EVCData.Options.eMailboxOption.MailboxValidation );

            // The no-packages case is tested first, so an empty flag set gets the more general
            // message rather than the MailboxValidation one.
            if ( (int)pkgInfo == 0 )
            {
                return String.Format( "The specified License Key is invalid." +
                   "There are no package(s) available within this License Key.  " +
                   "You need packages in order to use MailboxValidation." );
            }
            else if ( !bMailboxValidation )
            {
                return String.Format( "The specified License Key is invalid." +
                      "{0} is required.", "MailboxValidation" );
            }

            return null;
        }

        static EVCData.Options.eMailboxOption GetAvailableCustomerPackages( TokenServerJson.QueryCustomerInfoResponse queryResponse )
        {
            EVCData.Options.eMailboxOption pkgInfo = EVCData.Options.eMailboxOption.None;

            // Maps package codes to statuses
            Dictionary<string, string> Map = new Dictionary<string, string>();
            // TotalPackageRecords is used as the record count. Two records whose codes are the
            // same after stripping make Map.Add throw, and QueryCustomerInfo treats that as a
            // failed attempt.
            for ( int index = 0; index < queryResponse.TotalPackageRecords; ++index )
            {
                // Removing the prefix makes the keys match enum names, so "pkgIntX" is stored
                // under "X".
                Map.Add( queryResponse.PackageRecord[index].Package.Replace( "pkgInt", "" ), queryResponse.PackageRecord[index].Status );
            }

            // Loop through each EVC Package Option and check if the package code 
            // is returned by QueryCustomerInfo with status TS01.  If yes, then the 
            // package is active and available for use
            string[] enumNames = Enum.GetNames( typeof( EVCData.Options.eMailboxOption ) );
            foreach ( string eachName in enumNames )
            {
                if ( !eachName.Equals( "None" ) )
                {
                    // Check if package is in mapping.  If it is, then it is returned by token server
                    foreach ( KeyValuePair<string, string> pair in Map )
                    {
                        // Only status TS01 sets the flag; a package returned with any other status
                        // stays clear, as does one not returned at all.
                        if ( pair.Key.Equals( eachName ) )
                        {
                            // Check status.  If TS01 then it is active
                            if ( pair.Value.Equals( "TS01" ) )
                            {
                                pkgInfo = pkgInfo | (EVCData.Options.eMailboxOption)Enum.Parse( typeof( EVCData.Options.eMailboxOption ), eachName );
                            }

                            // no need to search anymore
                            break;
                        }
                    }
                }
            }

            return pkgInfo;
        }

        public static eTokenServerResult ConvertToResultEnum( string result )
        {
            // A null result or any code not listed here maps to NoError.
            switch ( result )
            {
                case "SE01":
                    return eTokenServerResult.InternalError;
                case "TE01":
                    return eTokenServerResult.MissingCustomerId;
                case "TE02":
                    return eTokenServerResult.InvalidCustomerId;
            }
            return eTokenServerResult.NoError;
        }
    }
}
