/*
 * Wraps one native license object in a managed class. The constructor obtains a native handle,
 * each instance method passes that handle and its arguments to a matching native entry point, and
 * Dispose or the finalizer releases it. Integer results become bools by testing for nonzero, or
 * are cast to flag enums, and returned string pointers are copied into managed strings. The Set
 * calls load or build license data inside the native object, and the Get, Is and Test calls read
 * the state left in that same object. The encrypt and decrypt helpers are static and need no
 * handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QuadeVik
{
    /// <summary>
    /// Each instance owns exactly one native object, from construction until Dispose, and every
    /// instance call goes through that one handle.
    /// </summary>
    public class mdLicense : IDisposable
    {
        /// <summary>
        /// The members are cast to int for the native date setters, so dateYMD is sent as 0 and
        /// dateMDY as 1. Reordering the members would change which layout the native side receives.
        /// </summary>
        public enum eDateFormat
        {
            dateYMD,
            dateMDY
        }

        /// <summary>
        /// SetExpirationPolicy sends these as the integers 0 to 3 in declaration order, so the
        /// order of the members is part of the native contract.
        /// </summary>
        public enum eExpirationPolicy
        {
            NOMINAL_DATE,
            TUES_NO_HOLIDAYS,
            END_OF_MONTH,
            EOM_TUES_NO_HOLIDAYS
        }

        /// <summary>
        /// The native result can combine several bits. For example, 12 decodes as LicenseExpired |
        /// DatabaseExpired. Only a result of exactly 0 means NoError, so callers should test single
        /// bits with &amp; or HasFlag rather than compare with one member.
        /// </summary>
        [Flags()]
        public enum eTestResults
        {
            NoError = 0,
            InvalidLicense = 1,
            InvalidProduct = 2,
            LicenseExpired = 4,
            DatabaseExpired = 8
        }

        /// <summary>
        /// Bits combine in the same way as in eTestResults. A native 5 decodes as InvalidToken |
        /// TokenExpired, and NoError is only the value 0.
        /// </summary>
        [Flags()]
        public enum eTestTokenResults
        {
            NoError = 0,
            InvalidToken = 1,
            InvalidProduct = 2,
            TokenExpired = 4
        }

        /// <summary>
        /// Product codes go as plain strings to the product_ parameters of TestLicense, SetProduct,
        /// TestToken and CreateToken. Nothing here checks them, so any string can be passed.
        /// </summary>
        public const string prodAddressObject = "P1";
        public const string prodCanadianAddon = "P2";
        public const string prodRBDIAddon = "P3";
        public const string prodPhoneObject = "P5";
        public const string prodNameObject = "P6";
        public const string prodEmailObject = "P7";
        public const string prodGeoCoder = "P8";
        public const string prodGeoPoint = "P9";
        public const string prodPresortObject = "P10";
        public const string prodMatchUpObject = "P11";
        public const string prodMatchUpGUI = "P12";
        public const string prodStyleListObject = "P13";
        public const string prodIpLocatorObject = "P14";
        public const string prodTelcoObject = "P15";
        public const string prodRightFielderObject = "P16";
        public const string prodSalesTaxObject = "P17";
        public const string prodMailers = "P18";
        public const string prodSSISTier1 = "P19";
        public const string prodSSISTier2 = "P20";
        public const string prodCanadianGeoCoder = "P21";
        public const string prodSSISGVC = "P22";
        public const string prodSmartMover = "P23";
        public const string prodGlobalPhoneObject = "P24";
        public const string prodMatchUpLite = "P25";
        public const string prodPersonator = "P26";
        public const string prodIdOnly = "P28";
        public const string prodMailersPro = "P29";
        public const string prodMailersStd = "P30";
        public const string prodProfilerObject = "P31";
        public const string prodReverseGeoObject = "P32";
        public const string prodExpressEntryDesktop = "P33";
        public const string prodProperty = "P34";
        public const string prodMatchUpObjectIntl = "P35";
        public const string prodPresortPallets = "P36";
        public const string prodGeoPointNew = "P37";
        public const string prodCommunityEdition = "P38";
        public const string prodCleanserObject = "P39";
        public const string prodBusinessCoder = "P40";
        public const string prodGeoCoderNew = "P41";
        public const string prodmDQ = "P42";
        public const string prodAny = "P*";

        /// <summary>
        /// Option codes are the strings handed to IsProductOptionSet, and the values read and
        /// written by GetProductOptions and SetProductOptions.
        /// </summary>
        public const string optsNonExpiringDB = "O1";
        public const string optsEnterprise = "O2";
        public const string optsSolaris = "O3";
        public const string optsAIX = "O4";
        public const string optsHPUX = "O5";
        public const string optsNoLogging = "O6";
        public const string optsUseCredits = "O7";
        public const string optsAny = "O*";

        /// <summary>
        /// The shorter SetLicense overloads pass these names to the native side in place of the
        /// arguments the caller left out.
        /// </summary>
        private const string defEnvVar = "MD_LICENSE";
        private const string defEnvVarDemo = "MD_LICENSE_DEMO";

        /// <summary>
        /// Set once in the constructor and passed as the first argument to every instance-level
        /// native call.
        /// </summary>
        private IntPtr Interface;  // IDLicense interface pointer

        /// <summary>
        /// Returns the handle stored in Interface. Each native function is found by name in the
        /// library the first time it is called.
        /// </summary>
        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseCreate();

        [DllImport("mdLicense")]
        private static extern void mdLicenseDestroy(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern void mdLicenseClearProperties(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern void mdLicenseSetExpirationPolicy(IntPtr i_, int policy_);

        /// <summary>
        /// String arguments use the default ANSI marshalling, which matches the PtrToStringAnsi
        /// copies used on the way back.
        /// </summary>
        [DllImport("mdLicense")]
        private static extern int mdLicenseSetLicense(IntPtr i_, string license_, string environmentVariable_, string demoEnvironmentvariable_);

        [DllImport("mdLicense")]
        private static extern void mdLicenseSetKeyInfo(IntPtr i_, string publicMod_, string publicKey_, string privateKey_);

        /// <summary>
        /// The getters return a pointer to a native string. The wrappers copy it into a managed
        /// string and do not free the pointer.
        /// </summary>
        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetLicense(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetSerialNumber(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetProduct(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetProductOptions(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetCountry(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetCountryExtended(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetApprovalNo(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetCustomerCode(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseRemoveProperty(IntPtr i_, string property_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetDecryptedLicense(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetLicenseExpirationDate(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetDatabaseDate(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetDatabaseExpirationDate(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseTestLicense(IntPtr i_, string product_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseIsProductOptionSet(IntPtr i_, string productOption_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseIsLicenseDateValid(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseIsDatabaseDateValid(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseIsDatabaseExpirationDateValid(IntPtr i_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetDatabaseDate(IntPtr i_, string databaseDate_, int format_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetDatabaseExpirationDate(IntPtr i_, string expirationDate_, int format_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetSerialNumber(IntPtr i_, string serialNumber_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetProduct(IntPtr i_, string product_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetProductOptions(IntPtr i_, string productOptions_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetLicenseExpirationDate(IntPtr i_, string expirationDate_, int format_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetCustomerCode(IntPtr i_, string customerCode_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetCountry(IntPtr i_, string country_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseSetCountryExtended(IntPtr i_, string countryExtended_);

        /// <summary>
        /// The StringBuilder is passed as a writable native buffer whose size is its capacity, and
        /// its contents are copied back after the call returns.
        /// </summary>
        [DllImport("mdLicense")]
        private static extern void mdLicenseEncryptString(string decrypt_, StringBuilder encrypt_);

        [DllImport("mdLicense")]
        private static extern void mdLicenseEncryptStringWithKey(string decrypt_, StringBuilder encrypt_, string publicMod_, string privateKey_);

        [DllImport("mdLicense")]
        private static extern void mdLicenseDecryptString(string encrypt_, StringBuilder decrypt_);

        [DllImport("mdLicense")]
        private static extern void mdLicenseDecryptStringWithKey(string encrypt_, StringBuilder decrypt_, string publicMod_, string publicKey_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseTestToken(IntPtr i_, string token_, string product_, string currentDateTime_);

        [DllImport("mdLicense")]
        private static extern int mdLicenseCreateToken(IntPtr i_, string serialNumber_, string product_, string expireDateTime_, string approvalNo_);

        [DllImport("mdLicense")]
        private static extern IntPtr mdLicenseGetURLTransformedLicense(IntPtr i_);

        /// <summary>
        /// Creates the native object. Every other instance method depends on the handle stored
        /// here.
        /// </summary>
        public mdLicense()
        {
            Interface = mdLicenseCreate();
        }

        /// <summary>
        /// Runs only for instances that were never disposed, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~mdLicense()
        {
            Dispose();
        }

        /// <summary>
        /// Destroys the native object and then tells the garbage collector to skip the finalizer,
        /// so the destroy call is not repeated by it. The lock is taken on the instance itself.
        /// </summary>
        public virtual void Dispose()
        {
            lock (this)
            {
                // Free unmanaged memory
                mdLicenseDestroy(Interface);

                // Get rid of finalizer checking
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Clears the properties held in the native object. The handle stays valid, so the object
        /// can be filled again with the Set calls.
        /// </summary>
        public void ClearProperties()
        {
            mdLicenseClearProperties(Interface);
        }

        public void SetExpirationPolicy(eExpirationPolicy policy_)
        {
            // Sends the enum's integer value, for example END_OF_MONTH as 2.
            mdLicenseSetExpirationPolicy(Interface, (int)policy_);
        }

        /// <summary>
        /// The native call returns an int, and any nonzero value becomes true.
        /// </summary>
        public bool SetLicense(string license_, string environmentVariable_, string demoEnvironmentvariable_)
        {
            return (mdLicenseSetLicense(Interface, license_, environmentVariable_, demoEnvironmentvariable_) != 0);
        }

        /// <summary>
        /// Falls back to the defEnvVarDemo name for the third argument.
        /// </summary>
        public bool SetLicense(string license_, string environmentVariable_)
        {
            return (mdLicenseSetLicense(Interface, license_, environmentVariable_, defEnvVarDemo) != 0);
        }

        /// <summary>
        /// Falls back to both default environment variable names.
        /// </summary>
        public bool SetLicense(string license_)
        {
            return (mdLicenseSetLicense(Interface, license_, defEnvVar, defEnvVarDemo) != 0);
        }

        public void SetKeyInfo(string publicMod_, string publicKey_, string privateKey_)
        {
            mdLicenseSetKeyInfo(Interface, publicMod_, publicKey_, privateKey_);
        }

        public string GetLicense()
        {
            // PtrToStringAnsi copies characters up to the terminating null, and returns null if
            // the native call returns a zero pointer. The other string getters work the same way.
            return Marshal.PtrToStringAnsi(mdLicenseGetLicense(Interface));
        }

        public string GetSerialNumber()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetSerialNumber(Interface));
        }

        public string GetProduct()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetProduct(Interface));
        }

        public string GetProductOptions()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetProductOptions(Interface));
        }

        public string GetCountry()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetCountry(Interface));
        }

        public string GetCountryExtended()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetCountryExtended(Interface));
        }

        public string GetApprovalNo()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetApprovalNo(Interface));
        }

        public string GetCustomerCode()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetCustomerCode(Interface));
        }

        public bool RemoveProperty(string property_)
        {
            // Returns true when the native call reports nonzero for the named property.
            return (mdLicenseRemoveProperty(Interface, property_) != 0);
        }

        public string GetDecryptedLicense()
        {
            // Copies the native string exactly like the other getters.
            return Marshal.PtrToStringAnsi(mdLicenseGetDecryptedLicense(Interface));
        }

        public string GetLicenseExpirationDate()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetLicenseExpirationDate(Interface));
        }

        public string GetDatabaseDate()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetDatabaseDate(Interface));
        }

        public string GetDatabaseExpirationDate()
        {
            return Marshal.PtrToStringAnsi(mdLicenseGetDatabaseExpirationDate(Interface));
        }

        public eTestResults TestLicense(string product_)
        {
            // The native int is cast straight to the flags enum, so bits with no named member
            // survive the cast unchanged.
            return (eTestResults)mdLicenseTestLicense(Interface, product_);
        }

        public bool IsProductOptionSet(string productOption_)
        {
            // Takes one option code, such as optsEnterprise, and reports whether the native side
            // answers nonzero.
            return (mdLicenseIsProductOptionSet(Interface, productOption_) != 0);
        }

        public bool IsLicenseDateValid()
        {
            // These three checks return the state held by the native object, with nonzero mapped
            // to true.
            return (mdLicenseIsLicenseDateValid(Interface) != 0);
        }

        public bool IsDatabaseDateValid()
        {
            return (mdLicenseIsDatabaseDateValid(Interface) != 0);
        }

        public bool IsDatabaseExpirationDateValid()
        {
            return (mdLicenseIsDatabaseExpirationDateValid(Interface) != 0);
        }

        public bool SetDatabaseDate(string databaseDate_, eDateFormat format_)
        {
            // The eDateFormat value tells the native side how to read databaseDate_. For example,
            // dateMDY is sent as 1.
            return (mdLicenseSetDatabaseDate(Interface, databaseDate_, (int)format_) != 0);
        }

        public bool SetDatabaseExpirationDate(string expirationDate_, eDateFormat format_)
        {
            // Uses the same date-format rule as SetDatabaseDate.
            return (mdLicenseSetDatabaseExpirationDate(Interface, expirationDate_, (int)format_) != 0);
        }

        public bool SetSerialNumber(string serialNumber_)
        {
            // The simple setters forward one string and map a nonzero result to true.
            return (mdLicenseSetSerialNumber(Interface, serialNumber_) != 0);
        }

        public bool SetProduct(string product_)
        {
            return (mdLicenseSetProduct(Interface, product_) != 0);
        }

        public bool SetProductOptions(string productOptions_)
        {
            return (mdLicenseSetProductOptions(Interface, productOptions_) != 0);
        }

        public bool SetLicenseExpirationDate(string expirationDate_, eDateFormat format_)
        {
            // Uses the same format handling as the database date setters, but stores the license
            // expiration date.
            return (mdLicenseSetLicenseExpirationDate(Interface, expirationDate_, (int)format_) != 0);
        }

        public bool SetCustomerCode(string customerCode_)
        {
            return (mdLicenseSetCustomerCode(Interface, customerCode_) != 0);
        }

        public bool SetCountry(string country_)
        {
            return (mdLicenseSetCountry(Interface, country_) != 0);
        }

        public bool SetCountryExtended(string countryExtended_)
        {
            return (mdLicenseSetCountryExtended(Interface, countryExtended_) != 0);
        }

        /// <summary>
        /// Static helper that uses no instance handle. The output buffer is created with a capacity
        /// of 1024 characters, and whatever the native call writes there is returned.
        /// </summary>
        public static string EncryptString(string in_)
        {
            StringBuilder s = new StringBuilder(1024);

            mdLicenseEncryptString(in_, s);

            return s.ToString();
        }

        /// <summary>
        /// Same as EncryptString, but passes the caller's key strings to the native call along with
        /// the input.
        /// </summary>
        public static string EncryptStringWithKey(string in_, string publicMod_, string privateKey_)
        {
            StringBuilder s = new StringBuilder(1024);

            mdLicenseEncryptStringWithKey(in_, s, publicMod_, privateKey_);

            return s.ToString();
        }

        /// <summary>
        /// Mirrors EncryptString, with the same 1024-character output buffer.
        /// </summary>
        public static string DecryptString(string in_)
        {
            StringBuilder s = new StringBuilder(1024);

            mdLicenseDecryptString(in_, s);

            return s.ToString();
        }

        /// <summary>
        /// Takes the public modulus and public key, the counterpart of the pair used by
        /// EncryptStringWithKey.
        /// </summary>
        public static string DecryptStringWithKey(string in_, string publicMod_, string publicKey_)
        {
            StringBuilder s = new StringBuilder(1024);

            mdLicenseDecryptStringWithKey(in_, s, publicMod_, publicKey_);

            return s.ToString();
        }

        /// <summary>
        /// The token, product and current time are passed as strings, and the native int is cast to
        /// eTestTokenResults, where flags may combine.
        /// </summary>
        public eTestTokenResults TestToken(string token_, string product_, string currentDateTime_)
        {
            return (eTestTokenResults)mdLicenseTestToken(Interface, token_, product_, currentDateTime_);
        }

        public bool CreateToken(string serialNumber_, string product_, string expireDateTime_, string approvalNo_)
        {
            // Only success is reported, as a nonzero native result mapped to true.
            return (mdLicenseCreateToken(Interface, serialNumber_, product_, expireDateTime_, approvalNo_) != 0);
        }

        public string GetURLTransformedLicense()
        {
            // Copies the native string in the same way as GetLicense.
            return Marshal.PtrToStringAnsi(mdLicenseGetURLTransformedLicense(Interface));
        }
    }
}
