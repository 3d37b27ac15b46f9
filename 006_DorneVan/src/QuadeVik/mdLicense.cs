/********* ********** *********/
/********* MAIN CLASS *********/
/********* ********** *********/

namespace QuadeVik
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;

    /*
     *	This class is broken into four sections: Imports - hold the DLL imports, Properties - contain the abstracted versions of the C functions,
     *  Flags - hold the flags used with the C functions and the Transaction - checks to see if the current data is valid
     */

    /// <summary>
    /// This class wraps the library of DLL calls to allow ease of usage.  The librarys are broken into four sections: Imports, Properties,
    /// Flags and Transactions.  Imports - the DLL calls, Properties - the abstraction of the exported DLL functions, Flags - the flags used by the
    /// function calls and the Transactions - to check to see if the current Product has not Expired.
    /// </summary>
    public class mdLicense : IDisposable
    {

        /********* *********** *********/
        /********* PRODUCTS    *********/
        /********* *********** *********/

        /// <summary>
        /// Marks the license string for a global address verification license.
        /// </summary>
        public const string prodAddressObject = "P1";

        /// <summary>
        /// Marks the license string for the Canadian Address Verification library.
        /// </summary>
        public const string prodCanadianAddon = "P2";

        /// <summary>
        /// Marks the license string for the RBDI addon.
        /// </summary>
        public const string prodRBDIAddon = "P3";

        /// <summary>
        /// Marks the license string for the PhoneObject.
        /// </summary>
        public const string prodPhoneObject = "P5";

        /// <summary>
        /// Marks the license string for the NameObject.
        /// </summary>
        public const string prodNameObject = "P6";

        /// <summary>
        /// Marks the license string for the EmailObject.
        /// </summary>
        public const string prodEmailObject = "P7";

        /// <summary>
        /// Marks the license string for the GeoCoder library.
        /// </summary>
        public const string prodGeoCoder = "P8";

        /// <summary>
        /// Marks the license string for the GeoPoint library.  
        /// </summary>
		/// <remarks>Note: Discontinued</remarks>
        public const string prodGeoPoint = "P9";

        /// <summary>
        /// Marks the license string for the PreSortObject.
        /// </summary>
        public const string prodPresortObject = "P10";

        /// <summary>
        /// Marks the license string for the MatchUpObject.  
        /// </summary>
 		/// <remarks>Note: Discontinued</remarks>
        public const string prodMatchUpObject = "P11";

        /// <summary>
        /// Marks the license string for the MatchUpObject GUI component.  
        /// </summary>
		/// <remarks>Note: Discontinued</remarks>
        public const string prodMatchUpGUI = "P12";

        /// <summary>
        /// Marks the license string for the StyleListObject.
        /// </summary>
        public const string prodStyleListObject = "P13";

        /// <summary>
        /// Marks the license string for the IPLocatorObject.
        /// </summary>
        public const string prodIpLocatorObject = "P14";

        /// <summary>
        /// Marks the license string for the TelcoObject.
        /// </summary>
        public const string prodTelcoObject = "P15";

        /// <summary>
        /// Marks the license string for the RightFielder!Web Service.  
        /// </summary>
		/// <remarks>Note: Discontinued</remarks>
        public const string prodRightFielderObject = "P16";

        /// <summary>
        /// Marks the license string for the SalesTax library.
        /// </summary>
        public const string prodSalesTaxObject = "P17";

        /// <summary>
        /// Marks the license string for the MailersPlus suites, includes MailersPlus, MailersPlus Pro, and MailersPlus Standard
		/// <para>Note: If licensed for MailersPlus Pro or Standard, this license string will not allow use of 
		/// MailersPlus, MailersPlus Pro, or MailersPlus Standard.  Use prodMailersPro or prodMailersStd.</para>
        /// </summary>
        public const string prodMailers = "P18";

        /// <summary>
        /// Marks the license string for the SSIS Tier 1 download.  
        /// </summary>
		/// <remarks>Note: Discontinued</remarks>
        public const string prodSSISTier1 = "P19";

        /// <summary>
        /// Marks the license string for the SSIS Tier 2 download.  
        /// </summary>
		/// <remarks>Note: Discontinued</remarks>
        public const string prodSSISTier2 = "P20";

        /// <summary>
        /// Marks the license string for the Canadian GeoCoder library.  
        /// </summary>
		/// <remarks>Note: Discontinued</remarks>
        public const string prodCanadianGeoCoder = "P21";

        /// <summary>
        /// Marks the license string for the SSIS GVC product.  
        /// </summary>
		/// <remarks>Note: Discontinued</remarks>
        public const string prodSSISGVC = "P22";

        /// <summary>
        /// Marks the license string for the SSIS SmartMover product.
        /// </summary>
        public const string prodSmartMover = "P23";

        /// <summary>
        /// Marks the license string for the Global Phone object.
        /// </summary>
        public const string prodGlobalPhoneObject = "P24";

        /// <summary>
        /// Marks the license string for the Matchup Lite.
        /// </summary>
        public const string prodMatchUpLite = "P25";

        /// <summary>
        /// Marks the license string for the Personator.
        /// </summary>
        public const string prodPersonator = "P26";

        /// <summary>
        /// Marks the license string for the ID Only.
        /// </summary>
        public const string prodIdOnly = "P28";
		
		/// <summary>
        /// Marks the license string for the MailersPlus Pro suites.
        /// </summary>
        public const string prodMailersPro = "P29";

        /// <summary>
        /// Marks the license string for the MailersPlus Standard suites.
        /// </summary>
        public const string prodMailersStd = "P30";

        /// <summary>
        /// Marks the license string for the Profiler.
        /// </summary>
        public const string prodProfilerObject = "P31";

        /// <summary>
        /// Marks the license string for the Reverse GeoCoder.
        /// </summary>
        public const string prodReverseGeoObject = "P32";

        /// <summary>
        /// Marks the license string for the ExpressEntry Desktop.
        /// </summary>
        public const string prodExpressEntryDesktop = "P33";

        /// <summary>
        /// Marks the license string for the Property.
        /// </summary
        public const string prodProperty = "P34";

        /// <summary>
        /// Marks the license string for the International Matchup.
        /// </summary
        public const string prodMatchUpObjectIntl = "P35";

        /// <summary>
        /// Marks the license string for the Matchup Pallets.
        /// </summary
        public const string prodPresortPallets = "P36";

        /// <summary>
        /// Marks the license string for the GeoPoint.
        /// </summary
        public const string prodGeoPointNew = "P37";

        /// <summary>
        /// Marks the license string for the Community Edition.
        /// </summary
        public const string prodCommunityEdition = "P38";

        /// <summary>
        /// Marks the license string for the Cleanser.
        /// </summary
        public const string prodCleanserObject = "P39";

        /// <summary>
        /// Marks the license string for the Business Coder.
        /// </summary
        public const string prodBusinessCoder = "P40";

        /// <summary>
        /// Marks the license string for the Integrated GeoCoder.
        /// </summary
        public const string prodGeoCoderNew = "P41";

        /// <summary>
        /// Marks the license string for the Integrated mDQ.
        /// </summary
        public const string prodmDQ = "P42";


        /// <summary>
        /// Marks the license string for any global address verification license.
        /// </summary>
        /// <remarks>Note: Discontinued</remarks>
        public const string prodAny = "P*";



        /********* ******** *********/
        /********* OPTIONS  *********/
        /********* ******** *********/

        /// <summary>
        /// Marks the license string to allow the use of a non-expiring database.
        /// </summary
        public const string optsNonExpiringDB = "O1";

        /// <summary>
        /// Marks the license string to allow the creation of an enterprise database.
        /// </summary
        public const string optsEnterprise = "O2";

        /// <summary>
        /// Marks the license string to allow the use of the Solaris implementation.
        /// </summary
        public const string optsSolaris = "O3";

        /// <summary>
        /// Marks the license string to allow the use of the AIX implementation.
        /// </summary
        public const string optsAIX = "O4";

        /// <summary>
        /// Marks the license string to allow the use of the HPUX implementation.
        /// </summary
        public const string optsHPUX = "O5";

        /// <summary>
        /// Marks the license string to turn off logging.
        /// </summary
        public const string optsNoLogging = "O6";

        /// <summary>
        /// Marks the license string to allow the use of the Credits model.
        /// </summary
        public const string optsUseCredits = "O7";

        /// <summary>
        /// Marks the license string for any option.
        /// </summary>
        /// <remarks>Note: Discontinued</remarks>
        public const string optsAny = "O*";



        /// <summary>
        /// This is the default environment variable to get the license from.
        /// </summary>
        private const string defEnvVar = "MD_LICENSE";

        /// <summary>
        /// This is the default demo environment variable to test in.
        /// </summary>
        private const string defEnvVarDemo = "MD_LICENSE_DEMO";

        /// <summary>
        /// This holds the current pointer to the interface class used by the DLL imports.
        /// </summary>
        private IntPtr Interface = new IntPtr();

        /// <summary>
        /// The flag enumeration determines how the license expiration date is tested.
        /// </summary>
        public enum eExpirationPolicy
        {
            /// <summary>Use the nominal expiration date on the license</summary>
            NOMINAL_DATE,

            /// <summary>Use the first Tuesday not a holiday after nominal expiration date</summary>
            TUES_NO_HOLIDAYS,

            /// <summary>Use the last day of the month of the nominal expiration date</summary>
            END_OF_MONTH,

            /// <summary>Use the last day of the month of first Tuesday not a holiday after nominal expiration date</summary>
            EOM_TUES_NO_HOLIDAYS,
        }

        /// <summary>
        /// The Flag enumeration determines the result of the license test.
        /// </summary>
        [Flags]
        public enum eTestResults
        {
            /// <summary>No Error.</summary>
            NoError = 0x00,

            /// <summary>The license is invalid (didn't parse)</summary>
            InvalidLicense = 0x01,

            /// <summary>The license is invalid for the current product being tested</summary>
            InvalidProduct = 0x02,

            /// <summary>The license expiration date has passed</summary>
            LicenseExpired = 0x04,

            /// <summary>The database expiration date has passed</summary>
            DatabaseExpired = 0x08
        }

        /// <summary>
        /// The Flag enumeration determines the type of date used to set.
        /// </summary>
        public enum eDateFormat
        {
            /// <summary>The Date will be formated YYYYMMDD.</summary>
            dateYMD = 0,
            /// <summary>The Date will be formated MMDDYY.</summary>
            dateMDY = 1
        }

        /// <summary>
        /// The Flag enumeration determines the result of the Token test.
        /// </summary>
        [Flags]
        public enum eTestTokenResults
        {
            /// <summary>No Error.</summary>
            NoError = 0x00,

            /// <summary>The token is invalid (didn't parse)</summary>
            InvalidToken = 0x01,

            /// <summary>The token is invalid for the current product being tested</summary>
            InvalidProduct = 0x02,

            /// <summary>The token expiration date has passed</summary>
            TokenExpired = 0x04
        }


        /********* ******* *********/
        /******** DLL IMPORTS *******/
        /********* ******* *********/

        [DllImport("mdLicense", EntryPoint = "mdLicenseCreate")]
        private static extern IntPtr mdLicenseCreate();

        /// <summary>
        /// Releases the native object returned by mdLicenseCreate. Only Dispose calls this, and the
        /// handle is dead once it returns.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseDestroy")]
        private static extern void mdLicenseDestroy(IntPtr i_);

        /// <summary>
        /// Clears the in-memory license properties held by the native object. The handle itself
        /// stays usable.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseClearProperties")]
        private static extern void mdLicenseClearProperties(IntPtr i_);

        /// <summary>
        /// The policy arrives as a plain int, so the declaration order of eExpirationPolicy decides
        /// the number sent. NOMINAL_DATE is 0 and EOM_TUES_NO_HOLIDAYS is 3.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseSetExpirationPolicy")]
        private static extern void mdLicenseSetExpirationPolicy(IntPtr i_, int policy_);

        /// <summary>
        /// Returns an int status that the wrappers read as a boolean, where zero means failure and
        /// any other value means success.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseSetLicense")]
        private static extern int mdLicenseSetLicense(IntPtr i_, string license_, string environmentVariable_, string demoEnvironmentvariable_);

        /// <summary>
        /// Overrides the key data the native library uses for later license and token operations on
        /// this handle.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseSetKeyInfo")]
        private static extern void mdLicenseSetKeyInfo(IntPtr i_, string publicMod_, string publicKey_, string privateKey_);

        /// <summary>
        /// Returns a pointer to an ANSI string owned by the native side. The wrapper copies it and
        /// never frees it.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseGetLicense")]
        private static extern IntPtr mdLicenseGetLicense(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetSerialNumber")]
        private static extern IntPtr mdLicenseGetSerialNumber(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetProduct")]
        private static extern IntPtr mdLicenseGetProduct(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetProductOptions")]
        private static extern IntPtr mdLicenseGetProductOptions(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetCountry")]
        private static extern IntPtr mdLicenseGetCountry(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetCountryExtended")]
        private static extern IntPtr mdLicenseGetCountryExtended(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetApprovalNo")]
        private static extern IntPtr mdLicenseGetApprovalNo(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetCustomerCode")]
        private static extern IntPtr mdLicenseGetCustomerCode(IntPtr i_);

        /// <summary>
        /// Nonzero means the property was removed.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseRemoveProperty")]
        private static extern int mdLicenseRemoveProperty(IntPtr i_, string property_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetDecryptedLicense")]
        private static extern IntPtr mdLicenseGetDecryptedLicense(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetLicenseExpirationDate")]
        private static extern IntPtr mdLicenseGetLicenseExpirationDate(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetDatabaseDate")]
        private static extern IntPtr mdLicenseGetDatabaseDate(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseGetDatabaseExpirationDate")]
        private static extern IntPtr mdLicenseGetDatabaseExpirationDate(IntPtr i_);

        /// <summary>
        /// Returns a bit mask that maps onto eTestResults, not a single code.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseTestLicense")]
        private static extern int mdLicenseTestLicense(IntPtr i_, string product_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseIsProductOptionSet")]
        private static extern int mdLicenseIsProductOptionSet(IntPtr i_, string productOption_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseIsLicenseDateValid")]
        private static extern int mdLicenseIsLicenseDateValid(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseIsDatabaseDateValid")]
        private static extern int mdLicenseIsDatabaseDateValid(IntPtr i_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseIsDatabaseExpirationDateValid")]
        private static extern int mdLicenseIsDatabaseExpirationDateValid(IntPtr i_);

        /// <summary>
        /// format_ takes the int value of eDateFormat, where 0 means YYYYMMDD and 1 means MMDDYY.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseSetDatabaseDate")]
        private static extern int mdLicenseSetDatabaseDate(IntPtr i_, string databaseDate_, int format_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetDatabaseExpirationDate")]
        private static extern int mdLicenseSetDatabaseExpirationDate(IntPtr i_, string expirationDate_, int format_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetSerialNumber")]
        private static extern int mdLicenseSetSerialNumber(IntPtr i_, string serialNumber_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetProduct")]
        private static extern int mdLicenseSetProduct(IntPtr i_, string product_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetProductOptions")]
        private static extern int mdLicenseSetProductOptions(IntPtr i_, string productOptions_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetLicenseExpirationDate")]
        private static extern int mdLicenseSetLicenseExpirationDate(IntPtr i_, string expirationDate_, int format_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetCustomerCode")]
        private static extern int mdLicenseSetCustomerCode(IntPtr i_, string customerCode_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetCountry")]
        private static extern int mdLicenseSetCountry(IntPtr i_, string country_);

        [DllImport("mdLicense", EntryPoint = "mdLicenseSetCountryExtended")]
        private static extern int mdLicenseSetCountryExtended(IntPtr i_, string countryExtended_);

        /// <summary>
        /// The native side writes its result into the caller's StringBuilder, whose capacity sets
        /// the buffer size it receives.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseEncryptString")]
        private static extern void mdLicenseEncryptString(string decrypt_, StringBuilder encrypt_);

        /// <summary>
        /// The keyed variant uses the given modulus and private key in place of the built-in key
        /// data.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseEncryptStringWithKey")]
        private static extern void mdLicenseEncryptStringWithKey(string decrypt_, StringBuilder encrypt_, string publicMod_, string privateKey_);

        /// <summary>
        /// The decrypted text is written into the caller's StringBuilder.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseDecryptString")]
        private static extern void mdLicenseDecryptString(string encrypt_, StringBuilder decrypt_);

        /// <summary>
        /// Decrypts with the given modulus and public key.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseDecryptStringWithKey")]
        private static extern void mdLicenseDecryptStringWithKey(string encrypt_, StringBuilder decrypt_, string publicMod_, string publicKey_);

        /// <summary>
        /// Returns a bit mask that maps onto eTestTokenResults.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseTestToken")]
        private static extern int mdLicenseTestToken(IntPtr i_, string token_, string product_, string currentDateTime_);

        /// <summary>
        /// Nonzero means the token was created.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseCreateToken")]
        private static extern int mdLicenseCreateToken(IntPtr i_, string serialNumber_, string product_, string expireDateTime_, string approvalNo_);

        /// <summary>
        /// Returns a native-owned ANSI string, in the same way as the other Get imports.
        /// </summary>
        [DllImport("mdLicense", EntryPoint = "mdLicenseGetURLTransformedLicense")]
        private static extern IntPtr mdLicenseGetURLTransformedLicense(IntPtr i_);


        /********* ********** *********/
        /********* PROPERTIES *********/
        /********* ********** *********/

        /// <summary>
        /// This method creates the interface pointer used by the DLL calls.
        /// </summary>
        public mdLicense()
        {
            // Each instance owns exactly one native object. Every instance method passes this
            // handle as the first argument, so none of them may be called after Dispose has
            // destroyed it.
            Interface = mdLicenseCreate();
        }

        /// <summary>
        /// This method allows us to ensure to destroy the interface pointer during cleanup.
        /// </summary>
        ~mdLicense()
        {
            // The finalizer routes through Dispose, so a native object created by the constructor
            // is still released when a caller never disposes the instance.
            Dispose();
        }

        /// <summary>
        /// This method allows the interface class to dispose correct.
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose can be reached from user code and from the finalizer, which runs on its own
            // thread, so the native destroy call and the finalizer suppression happen under one
            // lock. After mdLicenseDestroy the Interface handle must not be passed to any other
            // import.
            lock (this)
            {
                /* You must delete the class in the destructor instead of the finalize
                 * because the GC call seems dispose of the DLL before it allows 
                 * the class to destroy itself. So when we call the destructure it
                 * can no longer call a method in the DLL, a very big no no.
                 */
                //Deletes the interface to the DLL
                mdLicenseDestroy(Interface);

                //Allows the GC memory to be relesed	
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// This method clears the current in memory properties.
        /// </summary>
        public void ClearProperties()
        {
            mdLicenseClearProperties(Interface);
        }

        /// <summary>
        /// This method set the current expirationPolicy flag - decides how to calculate the license expirations.
        /// </summary>
        /// <param name="policy_">A flag - see the Class eExpirationPolicy enum for options</param>
        public void SetExpirationPolicy(eExpirationPolicy policy_)
        {
            // The enum is cast to its underlying int, so reordering eExpirationPolicy members
            // would change the policy the native library applies.
            mdLicenseSetExpirationPolicy(Interface, (int)policy_);
        }

        /// <summary>
        /// This method sets the licenses via either the license string itself, or by an environment variable.
        /// </summary>
        /// <param name="license_">String holding the license string, leave it empty if you want to use the environmentvariable.</param>
        /// <param name="environmentVariable_">Environment variable to get the license from.</param>
        /// <param name="demoEnvironmentvariable_">Environment variable to get the demo license from.</param>
        /// <returns>true – if license is valid, false – if license in invlaid.</returns>
        public bool SetLicense(string license_, string environmentVariable_, string demoEnvironmentvariable_)
        {
            // The int result from the native side is folded into a boolean, where 0 is false and
            // any nonzero value is true.
            return mdLicenseSetLicense(Interface, license_, environmentVariable_, demoEnvironmentvariable_) == 0 ? false : true;
        }

        /// <summary>
        /// This method sets the licenses via either the license string itself, or by an environment variable.
        /// </summary>
        /// <param name="license_">String holding the license string, leave it empty if you want to use the environmentvariable.</param>
        /// <param name="environmentVariable_">Environment variable to get the license from.</param>
        /// <returns>true – if license is valid, false – if license in invlaid.</returns>
        public bool SetLicense(string license_, string environmentVariable_)
        {
            // When only one variable name is given, the demo license is read from the default
            // MD_LICENSE_DEMO variable.
            return mdLicenseSetLicense(Interface, license_, environmentVariable_, defEnvVarDemo) == 0 ? false : true;
        }

        /// <summary>
        /// This method sets the licenses via either the license string itself, or by an environment variable.
        /// </summary>
        /// <param name="license_">String holding the license string, leave it empty if you want to use the environmentvariable.</param>
        /// <returns>true – if license is valid, false – if license in invlaid.</returns>
        public bool SetLicense(string license_)
        {
            // Both variable names fall back to the defaults, MD_LICENSE and MD_LICENSE_DEMO.
            return mdLicenseSetLicense(Interface, license_, defEnvVar, defEnvVarDemo) == 0 ? false : true;
        }

        /// <summary>
        /// This method enables the ability to override the key data internally and allow complete control of the keys being used.
        /// </summary>
        /// <param name="publicMod_">The public module key for the online service</param>
        /// <param name="publicKey_">The public key for the online service</param>
        /// <param name="privateKey_">The private key for your product</param>
        public void SetKeyInfo(string publicMod_, string publicKey_, string privateKey_)
        {
            // Affects this handle only. The static Encrypt and Decrypt helpers take their keys as
            // parameters instead.
            mdLicenseSetKeyInfo(Interface, publicMod_, publicKey_, privateKey_);
        }

        /// <summary>
        /// This method gets the current license string.
        /// </summary>
        /// <returns>A string with the license.</returns>
        public string GetLicense()
        {
            // PtrToStringAnsi copies the native ANSI text into a managed string, and a null
            // pointer yields null. The native buffer stays owned by the library and is not freed
            // here.
            return Marshal.PtrToStringAnsi(mdLicenseGetLicense(Interface));
        }

        /// <summary>
        /// This method gets the serial number of the current license.
        /// </summary>
        /// <returns>A string with the serial number.</returns>
        public string GetSerialNumber()
        {
            // The result is copied from a native-owned pointer. Null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetSerialNumber(Interface));
        }

        /// <summary>
        /// This method gets the product of the current license.
        /// </summary>
        /// <returns>A string with the product.</returns>
        public string GetProduct()
        {
            // The result is copied from a native-owned pointer. Null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetProduct(Interface));
        }

        /// <summary>
        /// This method gets the product options of the current license.
        /// </summary>
        /// <returns>A string with the product options.</returns>
        public string GetProductOptions()
        {
            // The result is copied from a native-owned pointer. Null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetProductOptions(Interface));
        }

        /// <summary>
        /// This method gets the country of the current license.
        /// </summary>
        /// <returns>A string with the country.</returns>
        public string GetCountry()
        {
            // The result is copied from a native-owned pointer. Null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetCountry(Interface));
        }

        /// <summary>
        /// This method gets the extended country of the current license.
        /// </summary>
        /// <returns>A string with the extended country.</returns>
        public string GetCountryExtended()
        {
            // The result is copied from a native-owned pointer. Null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetCountryExtended(Interface));
        }

        /// <summary>
        /// This method gets the approval number of the current license.
        /// </summary>
        /// <returns>A string with the approval number.</returns>
        public string GetApprovalNo()
        {
            // The result is copied from a native-owned pointer. Null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetApprovalNo(Interface));
        }

        /// <summary>
        /// This method gets the customer code of the current license.
        /// </summary>
        /// <returns>A string with the customer code.</returns>
        public string GetCustomerCode()
        {
            // The result is copied from a native-owned pointer. Null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetCustomerCode(Interface));
        }

        /// <summary>
        /// This method removes a property from the current license.
        /// </summary>
        /// <param name="property_">Property to remove... PARAM=X where X is Product, Expire or Serial</param>
        /// <returns>true – if property removed, false – if property not removed</returns>
        public bool RemoveProperty(string property_)
        {
            // Zero from the native call means the property was not removed.
            return mdLicenseRemoveProperty(Interface, property_) == 0 ? false : true;
        }

        /// <summary>
        /// This method gets the decrypted license.
        /// </summary>
        /// <returns>A string of the decrypted license</returns>
        public string GetDecryptedLicense()
        {
            // The decrypted text is copied out of native memory, and the pointer is not freed
            // here.
            return Marshal.PtrToStringAnsi(mdLicenseGetDecryptedLicense(Interface));
        }

        /// <summary>
        /// This method gets the license expiration date.
        /// </summary>
        /// <returns>A string of the license expiration date.</returns>
        public string GetLicenseExpirationDate()
        {
            // The date is returned as text in whatever form the native library produces, and no
            // parsing happens here.
            return Marshal.PtrToStringAnsi(mdLicenseGetLicenseExpirationDate(Interface));
        }

        /// <summary>
        /// This method gets the current database date.
        /// </summary>
        /// <returns>A string with the current database date.</returns>
        public string GetDatabaseDate()
        {
            // The date is returned as native text with no conversion.
            return Marshal.PtrToStringAnsi(mdLicenseGetDatabaseDate(Interface));
        }

        /// <summary>
        /// This method gets the current database expiration date.
        /// </summary>
        /// <returns>A string with the current expiration date.</returns>
        public string GetDatabaseExpirationDate()
        {
            // The date is returned as native text with no conversion.
            return Marshal.PtrToStringAnsi(mdLicenseGetDatabaseExpirationDate(Interface));
        }

        /// <summary>
        /// This method test the current license.
        /// </summary>
        /// <param name="product_">The product code to test for, see the class.</param>
        /// <returns>return the error flag, returns NoError (0) If there are no errors</returns>
        public eTestResults TestLicense(string product_)
        {
            // The native result is a flags value, so several bits can be set at once. For example,
            // 0x04 | 0x08 = 12 means both the license and the database have expired. Test
            // individual bits, and compare by equality only against NoError.
            return (eTestResults)mdLicenseTestLicense(Interface, product_);
        }

        /// <summary>
        /// This method test if the passed productOption is set in the product options of the license
        /// </summary>
        /// <param name="productOption_">A product option code see the class for options.</param>
        /// <returns>True if it is set, false if not.</returns>
        public bool IsProductOptionSet(string productOption_)
        {
            // Any nonzero native result counts as set.
            return mdLicenseIsProductOptionSet(Interface, productOption_) == 0 ? false : true;
        }

        /// <summary>
        /// This method test the current license date.
        /// </summary>
        /// <returns>true - if the license date is valid, false - if the date is invalid</returns>
        public bool IsLicenseDateValid()
        {
            // Zero means the license date is invalid. The result depends on the policy set through
            // SetExpirationPolicy.
            return mdLicenseIsLicenseDateValid(Interface) == 0 ? false : true;
        }

        /// <summary>
        /// This method test the current database date.
        /// </summary>
        /// <returns>true - if the database date is valid, false - if the date is invalid</returns>
        public bool IsDatabaseDateValid()
        {
            // Zero means the database date is invalid.
            return mdLicenseIsDatabaseDateValid(Interface) == 0 ? false : true;
        }

        /// <summary>
        /// This method test the current database expiration date.
        /// </summary>
        /// <returns>true - if the database date is not expired, false - if the date is expired</returns>
        public bool IsDatabaseExpirationDateValid()
        {
            // Zero means the database expiration date has passed or is invalid.
            return mdLicenseIsDatabaseExpirationDateValid(Interface) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current database date
        /// </summary>
        /// <param name="databaseDate_">A string formatted with the date.</param>
        /// <param name="format_">The format the date is passed in 0 – YYYYMMDD or 1 – MMDDYY</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetDatabaseDate(string databaseDate_, eDateFormat format_)
        {
            // format_ goes across as its int value, so the string must match it. For example,
            // "20240131" with dateYMD or "013124" with dateMDY.
            return mdLicenseSetDatabaseDate(Interface, databaseDate_, (int)format_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current database expiration date
        /// </summary>
        /// <param name="expirationDate_">A string formatted with the expirationdate.</param>
        /// <param name="format_">The format the date is passed in 0 – YYYYMMDD or 1 – MMDDYY</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetDatabaseExpirationDate(string expirationDate_, eDateFormat format_)
        {
            // The string must match the chosen format in the same way as for SetDatabaseDate.
            return mdLicenseSetDatabaseExpirationDate(Interface, expirationDate_, (int)format_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current license serial number (used to track the license)
        /// </summary>
        /// <param name="serialNumber_">A string with the serial number to set.</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetSerialNumber(string serialNumber_)
        {
            // Zero from the native side means the value was not accepted.
            return mdLicenseSetSerialNumber(Interface, serialNumber_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current license product
        /// </summary>
        /// <param name="product_">The product to test for</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetProduct(string product_)
        {
            // Zero from the native side means the value was not accepted.
            return mdLicenseSetProduct(Interface, product_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current product options
        /// </summary>
        /// <param name="productOptions_">The list of product options to set, comma delimited.</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetProductOptions(string productOptions_)
        {
            // The options are passed as one comma-delimited string, such as "O1,O7".
            return mdLicenseSetProductOptions(Interface, productOptions_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current license expiration date
        /// </summary>
        /// <param name="expirationDate_">A string formatted with the expiration date.</param>
        /// <param name="format_">The format the date is passed in 0 – YYYYMMDD or 1 – MMDDYY</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetLicenseExpirationDate(string expirationDate_, eDateFormat format_)
        {
            // The string must match the chosen format, either YYYYMMDD or MMDDYY.
            return mdLicenseSetLicenseExpirationDate(Interface, expirationDate_, (int)format_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current license customer code
        /// </summary>
        /// <param name="customerCode_">A string formatted with the customer code</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetCustomerCode(string customerCode_)
        {
            // Zero from the native side means the value was not accepted.
            return mdLicenseSetCustomerCode(Interface, customerCode_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current license country
        /// </summary>
        /// <param name="country_">A string formatted with the country</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetCountry(string country_)
        {
            // Zero from the native side means the value was not accepted.
            return mdLicenseSetCountry(Interface, country_) == 0 ? false : true;
        }

        /// <summary>
        /// This method allows you to set the current license extended country
        /// </summary>
        /// <param name="countryExtended_">A string formatted with the extended country</param>
        /// <returns>true – if set, false – if not set.</returns>
        public bool SetCountryExtended(string countryExtended_)
        {
            // Zero from the native side means the value was not accepted.
            return mdLicenseSetCountryExtended(Interface, countryExtended_) == 0 ? false : true;
        }


        /********* ********* *********/
        /********* UTILITIES *********/
        /********* ********* *********/
        
        /// <summary>
        /// This method encrypts the given string.
        /// </summary>
        /// <param name="in_">String to encrypt</param>
        /// <returns>The encrypted string.</returns>
        public static string EncryptString(string in_)
        {
            // The marshaller hands the native call a buffer sized by this capacity, so the
            // encrypted result has to fit in 1024 characters.
            StringBuilder output = new StringBuilder(1024);

            // No handle is needed here because the static helpers use the library's own keys.
            mdLicenseEncryptString(in_, output);

            // The builder holds only what the native side wrote, up to its terminator.
            return output.ToString();
        }

        /// <summary>
        /// This method encrypts the given string with the given key.
        /// </summary>
        /// <param name="in_">String to encrypt</param>
        /// <returns>The encrypted string.</returns>
        public static string EncryptStringWithKey(string in_, string publicMod_, string privateKey_)
        {
            // Same 1024-character output buffer as EncryptString.
            StringBuilder output = new StringBuilder(1024);

            // The caller supplies the modulus and private key, so no instance state is involved.
            mdLicenseEncryptStringWithKey(in_, output, publicMod_, privateKey_);

            // Only the text the native side wrote comes back.
            return output.ToString();
        }

        /// <summary>
        /// This method decrypts the given string.
        /// </summary>
        /// <param name="in_">String to decrypt</param>
        /// <returns>The decrypted string.</returns>
        public static string DecryptString(string in_)
        {
            // The decrypted result must fit the 1024-character buffer.
            StringBuilder output = new StringBuilder(1024);

            // Uses the library's built-in key data.
            mdLicenseDecryptString(in_, output);

            // Only the text the native side wrote comes back.
            return output.ToString();
        }

        /// <summary>
        /// This method decrypts the given string with the given key.
        /// </summary>
        /// <param name="in_">String to decrypt</param>
        /// <returns>The decrypted string.</returns>
        public static string DecryptStringWithKey(string in_, string publicMod_, string publicKey_)
        {
            // Same 1024-character limit as the other helpers.
            StringBuilder output = new StringBuilder(1024);
            
            // Decrypts with the caller's modulus and public key.
            mdLicenseDecryptStringWithKey(in_, output, publicMod_, publicKey_);

            // Only the text the native side wrote comes back.
            return output.ToString();
        }

        /********* ******** *********/
        /******** TOKEN STUFF *******/
        /********* ******** *********/

        /// <summary>
        /// This method tests a token vs. another license.
        /// </summary>
        /// <param name="token_">A string of the token to test.</param>
        /// <param name="product_">Product to test the token against.</param>
        /// <param name="currentDateTime_">Current time to test against i.e. 20070125142059 > 25 Jan 2007 2:21pm</param>
        /// <returns>Returns error flag for token.  Zero is no error.</returns>
        public eTestTokenResults TestToken(string token_, string product_, string currentDateTime_)
        {
            // This is a flags value like the one from TestLicense. For example, 0x02 | 0x04 = 6
            // means the token is for another product and has also expired.
            return (eTestTokenResults)mdLicenseTestToken(Interface, token_, product_, currentDateTime_);
        }

        /// <summary>
        /// This method creates a token for the given serial number, product, expiration and approval number.
        /// </summary>
        /// <param name="serialNumber_">A string with the serial number for the token.</param>
        /// <returns>true – if created, false – if not created.</returns>
        public bool CreateToken(string serialNumber_, string product_, string expireDateTime_, string approvalNo_)
        {
            // Any nonzero native result means the token was created.
            return mdLicenseCreateToken(Interface, serialNumber_, product_, expireDateTime_, approvalNo_) == 0 ? false : true;
        }

        /// <summary>
        /// This method gets the URL modified Encrypted license.
        /// </summary>
        /// <returns>A string of the URL modified Encrypted license</returns>
        public string GetURLTransformedLicense()
        {
            // The returned text is copied from native memory, and null comes back when the pointer
            // is zero.
            return Marshal.PtrToStringAnsi(mdLicenseGetURLTransformedLicense(Interface));
        }

    }

}
