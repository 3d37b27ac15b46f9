/*
 * Wraps a native license library, called through P/Invoke, in a disposable managed class. The
 * constructor asks the library for a new instance and keeps the returned handle in the private
 * Interface field. Every instance method forwards that handle, plus its arguments, to the matching
 * native export. The method then converts the result: nonzero ints become true, string pointers
 * are copied out as ANSI text, and ints are cast to the nested enums. The static encrypt and
 * decrypt helpers never touch the handle. The handle is released through Dispose, and the
 * finalizer also calls Dispose as a fallback.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QuadeVik
{
	//********************************** MDLicense **********************************/
	public class mdLicense : IDisposable
	{
		/* product codes */
		public const String prodAddressObject       = "P1";
		/// <summary>
		/// Each product constant is an opaque code string passed unchanged to TestLicense,
		/// SetProduct, TestToken or CreateToken. The wrapper itself never parses or compares these
		/// codes.
		/// </summary>
		public const String prodCanadianAddon       = "P2";
		public const String prodRBDIAddon           = "P3";
		public const String prodPhoneObject         = "P5";
		public const String prodNameObject			= "P6";
		public const String prodEmailObject         = "P7";
		public const String prodGeoCoder            = "P8";
		public const String prodGeoPoint            = "P9";
		public const String prodPresortObject       = "P10";
		public const String prodMatchUpObject       = "P11";
		public const String prodMatchUpGUI          = "P12";
		public const String prodStyleListObject     = "P13";
		public const String prodIpLocatorObject 	= "P14";
		public const String prodTelcoObject         = "P15";
		public const String prodRightFielderObject  = "P16";
		public const String prodSalesTaxObject      = "P17";
		public const String prodMailers             = "P18";
		public const String prodSSISTier1			= "P19";
		public const String prodSSISTier2			= "P20";
		public const String prodCanadianGeoCoder    = "P21";
		public const String prodSSISGVC             = "P22";
		public const String prodSmartMover			= "P23";
		public const String prodGlobalPhoneObject	= "P24";
		public const String prodMatchUpLite			= "P25";
		public const String prodPersonator			= "P26";
		public const String prodIdOnly				= "P28";
		public const String prodMailersPro			= "P29";
		public const String prodMailersStd          = "P30";
		public const String prodProfilerObject      = "P31";
		public const String prodReverseGeoObject    = "P32";
		public const String prodExpressEntryDesktop = "P33";
		public const String prodProperty	        = "P34";
		public const String prodMatchUpObjectIntl   = "P35";
		public const String prodPresortPallets      = "P36";
		public const String prodGeoPointNew         = "P37";
		public const String prodCommunityEdition    = "P38";
		public const String prodCleanserObject      = "P39";
		public const String prodBusinessCoder       = "P40";
		public const String prodGeoCoderNew         = "P41";
		public const String prodmDQ					= "P42";
		public const String prodGlobalNameObject    = "P43";

		/// <summary>
		/// prodAny is passed through exactly like the other codes. Whatever the trailing asterisk
		/// means is decided by the native library, not by this class.
		/// </summary>
		public const String prodAny = "P*";

		/* product options */
		public const String optsNonExpiringDB = "O1";
		/// <summary>
		/// The option codes go to IsProductOptionSet or SetProductOptions untouched. As with
		/// products, the wrapper does not interpret them.
		/// </summary>
		public const String optsEnterprise	  = "O2";
		public const String optsSolaris        = "O3";
		public const String optsAIX            = "O4";
		public const String optsHPUX           = "O5";
		public const String optsNoLogging      = "O6";
		public const String optsUseCredits     = "O7";

		/// <summary>
		/// optsAny, like prodAny, is only a string that this class forwards.
		/// </summary>
		public const String optsAny = "O*";

		/* default environment variables */
		private const string defEnvVar = "MD_LICENSE";
		/// <summary>
		/// Both default names are used only by the shorter SetLicense overloads, which supply them
		/// for the environment-variable arguments the caller leaves out.
		/// </summary>
		private const string defEnvVarDemo = "MD_LICENSE_DEMO";

		/* constructor:	destructor */
		public mdLicense()								{ Interface = mdLicenseCreate();	}
		/// <summary>
		/// The finalizer routes through Dispose so the native instance is still destroyed when a
		/// caller never disposes the object.
		/// </summary>
		~mdLicense()									{ Dispose();						}

		/// <summary>
		/// Dispose releases the native instance with mdLicenseDestroy and then suppresses
		/// finalization. An object disposed explicitly therefore does not run the destroy call a
		/// second time from the finalizer.
		/// </summary>
		public virtual void Dispose()
		{
			// The lock serializes concurrent Dispose calls on the same object. No other member
			// locks, so only disposal is guarded this way.
			lock(this)
			{
				mdLicenseDestroy(Interface);
				// This must come after the destroy call. Once it runs, the garbage collector skips
				// the finalizer, which would otherwise call Dispose again.
				GC.SuppressFinalize(this);
			}
		}

		/* class methods */
		public void					ClearProperties()							{ mdLicenseClearProperties(Interface); }
		/// <summary>
		/// The policy enum is cast to its underlying int. Its values are implicit by declaration
		/// order, 0 through 3, and that number is what the native side receives.
		/// </summary>
		public void					SetExpirationPolicy(eExpirationPolicy policy_)	{ mdLicenseSetExpirationPolicy(Interface, (int)policy_); }
		/// <summary>
		/// The full overload passes all three strings as given. Any nonzero native result is
		/// reported as true, and zero as false.
		/// </summary>
		public Boolean				SetLicense(String license_, String environmentVariable_, String demoEnvironmentvariable_)	{ return mdLicenseSetLicense(Interface, license_, environmentVariable_, demoEnvironmentvariable_) != 0; }
		/// <summary>
		/// The demo variable name defaults to MD_LICENSE_DEMO.
		/// </summary>
		public Boolean				SetLicense(String license_, String environmentVariable_)  { return mdLicenseSetLicense(Interface, license_, environmentVariable_, defEnvVarDemo) != 0;  }
		/// <summary>
		/// Both names are defaulted here. For example, SetLicense("abc") calls the native function
		/// with "abc", "MD_LICENSE" and "MD_LICENSE_DEMO".
		/// </summary>
		public Boolean				SetLicense(String license_)  { return mdLicenseSetLicense(Interface, license_, defEnvVar, defEnvVarDemo) != 0;  }

		/// <summary>
		/// The key strings are handed to this instance only. The static WithKey helpers below take
		/// their keys as arguments instead.
		/// </summary>
		public void					SetKeyInfo(String publicMod_, String publicKey_, String privateKey_)  { mdLicenseSetKeyInfo(Interface, publicMod_, publicKey_, privateKey_); }
		/// <summary>
		/// Each getter receives a pointer to a null-terminated ANSI string and copies it into a
		/// managed string. A zero pointer yields null, because PtrToStringAnsi returns null for
		/// IntPtr.Zero. The wrapper never frees the returned pointer.
		/// </summary>
		public String				GetLicense()								{ return Marshal.PtrToStringAnsi(mdLicenseGetLicense(Interface)); }
		public String				GetSerialNumber()							{ return Marshal.PtrToStringAnsi(mdLicenseGetSerialNumber(Interface)); }
		public String				GetProduct()								{ return Marshal.PtrToStringAnsi(mdLicenseGetProduct(Interface)); }
		public String				GetProductOptions()							{ return Marshal.PtrToStringAnsi(mdLicenseGetProductOptions(Interface)); }
		public String				GetCountry()								{ return Marshal.PtrToStringAnsi(mdLicenseGetCountry(Interface)); }
		public String				GetCountryExtended()						{ return Marshal.PtrToStringAnsi(mdLicenseGetCountryExtended(Interface)); }
		public String				GetApprovalNo()								{ return Marshal.PtrToStringAnsi(mdLicenseGetApprovalNo(Interface)); }
		public String				GetCustomerCode()							{ return Marshal.PtrToStringAnsi(mdLicenseGetCustomerCode(Interface)); }

		/// <summary>
		/// The result is true only when the native call returns nonzero.
		/// </summary>
		public Boolean				RemoveProperty(String property_)			{ return mdLicenseRemoveProperty(Interface, property_) != 0; }
		public String				GetDecryptedLicense()						{ return Marshal.PtrToStringAnsi(mdLicenseGetDecryptedLicense(Interface)); }
		public String				GetLicenseExpirationDate()					{ return Marshal.PtrToStringAnsi(mdLicenseGetLicenseExpirationDate(Interface)); }
		public String				GetDatabaseDate()							{ return Marshal.PtrToStringAnsi(mdLicenseGetDatabaseDate(Interface)); }
		public String				GetDatabaseExpirationDate()					{ return Marshal.PtrToStringAnsi(mdLicenseGetDatabaseExpirationDate(Interface)); }

		/// <summary>
		/// The native int is cast straight to a flags enum, so several bits can be set at once. For
		/// example, a return of 5 means InvalidLicense plus LicenseExpired. Test individual bits
		/// rather than comparing the whole value for equality.
		/// </summary>
		public eTestResults			TestLicense(String product_)				{ return (eTestResults)mdLicenseTestLicense(Interface, product_); }
		/// <summary>
		/// Like the other Boolean wrappers, this maps any nonzero native result to true.
		/// </summary>
		public Boolean				IsProductOptionSet(String productOption_)	{ return mdLicenseIsProductOptionSet(Interface, productOption_) != 0; }
		public Boolean				IsLicenseDateValid()						{ return mdLicenseIsLicenseDateValid(Interface) != 0; }
		public Boolean				IsDatabaseDateValid()						{ return mdLicenseIsDatabaseDateValid(Interface)  != 0; }
		public Boolean				IsDatabaseExpirationDateValid()				{ return mdLicenseIsDatabaseExpirationDateValid(Interface) != 0; }
		/// <summary>
		/// The date string goes through unchanged. The format enum tells the native side how to
		/// read it: 0 for dateYMD, 1 for dateMDY.
		/// </summary>
		public Boolean				SetDatabaseDate(String databaseDate_, eDateFormat format_)	{ return mdLicenseSetDatabaseDate(Interface, databaseDate_, (int)format_) != 0; }

		public Boolean				SetDatabaseExpirationDate(String expirationDate_, eDateFormat format_)	{ return mdLicenseSetDatabaseExpirationDate(Interface, expirationDate_, (int)format_) != 0; }
		public Boolean				SetSerialNumber(String serialNumber_)		{ return mdLicenseSetSerialNumber(Interface, serialNumber_) != 0; }
		public Boolean				SetProduct(String product_)					{ return mdLicenseSetProduct(Interface, product_) != 0; }
		public Boolean				SetProductOptions(String productOptions_)	{ return mdLicenseSetProductOptions(Interface, productOptions_) != 0; }
		/// <summary>
		/// The license expiration setter uses the same string-plus-format convention as the two
		/// database date setters.
		/// </summary>
		public Boolean				SetLicenseExpirationDate(String expirationDate_, eDateFormat format_)	{ return mdLicenseSetLicenseExpirationDate(Interface, expirationDate_, (int)format_) != 0; }
		public Boolean				SetCustomerCode(String customerCode_)		{ return mdLicenseSetCustomerCode(Interface, customerCode_) != 0; }
		public Boolean				SetCountry(String country_)					{ return mdLicenseSetCountry(Interface, country_) != 0; }
		public Boolean				SetCountryExtended(String countryExtended_) { return mdLicenseSetCountryExtended(Interface, countryExtended_) != 0; }

		// static methods
		public static String		EncryptString(String in_)							{ StringBuilder out_ = new StringBuilder(1024);					mdLicenseEncryptString(in_, out_);			return out_.ToString(); }
		/// <summary>
		/// The static helpers each allocate a StringBuilder with capacity 1024 as the native output
		/// buffer, then return its contents. The capacity bounds how much text can come back.
		/// EncryptStringWithKey pairs the modulus with the private key.
		/// </summary>
		public static String		EncryptStringWithKey(String in_, String publicMod_, String privateKey_)	{ StringBuilder out_ = new StringBuilder(1024);	mdLicenseEncryptStringWithKey(in_, out_, publicMod_, privateKey_);	return out_.ToString(); }
		public static String		DecryptString(String in_)							{ StringBuilder out_ = new StringBuilder(1024);					mdLicenseDecryptString(in_, out_);			return out_.ToString(); }
		/// <summary>
		/// Decryption with a key takes the modulus and the public key, the counterpart of
		/// EncryptStringWithKey above.
		/// </summary>
		public static String		DecryptStringWithKey(String in_, String publicMod_, String publicKey_)	{ StringBuilder out_ = new StringBuilder(1024);	mdLicenseDecryptStringWithKey(in_, out_, publicMod_, publicKey_);	return out_.ToString(); }

		/// <summary>
		/// The token check returns a flags value, read the same way as in TestLicense. For example,
		/// 6 means InvalidProduct plus TokenExpired, and 0 means NoError.
		/// </summary>
		public eTestTokenResults	TestToken(String token_, String product_, String currentDateTime_) { return (eTestTokenResults)mdLicenseTestToken(Interface, token_, product_, currentDateTime_); }
		/// <summary>
		/// The four strings go to the native token builder, and any nonzero return is reported as
		/// true.
		/// </summary>
		public Boolean				CreateToken(String serialNumber_, String product_, String expireDateTime_, String approvalNo_) { return mdLicenseCreateToken(Interface, serialNumber_, product_, expireDateTime_, approvalNo_) != 0; }

		public String				GetURLTransformedLicense()					{ return Marshal.PtrToStringAnsi(mdLicenseGetURLTransformedLicense(Interface)); }

		/* enumerations */
		public enum eExpirationPolicy
		{
			/// <summary>
			/// The values are implicit: NOMINAL_DATE is 0 and EOM_TUES_NO_HOLIDAYS is 3. Reordering
			/// these members changes the ints sent by SetExpirationPolicy.
			/// </summary>
			NOMINAL_DATE,
			TUES_NO_HOLIDAYS,
			END_OF_MONTH,
			EOM_TUES_NO_HOLIDAYS
		}

		/// <summary>
		/// Because of [Flags], ToString names combined bits. For example, a result of 9 prints as
		/// "InvalidLicense, DatabaseExpired".
		/// </summary>
		[Flags]
		public enum eTestResults
		{
			/// <summary>
			/// NoError is zero, so HasFlag(NoError) is true for every value. Detect success by
			/// comparing the whole result to NoError instead.
			/// </summary>
			NoError            = 0x0000000,
			InvalidLicense     = 0x0000001,
			InvalidProduct     = 0x0000002,
			LicenseExpired     = 0x0000004,
			DatabaseExpired    = 0x0000008
		}

		[Flags]
		public enum eTestTokenResults
		{
			/// <summary>
			/// The token results use the same bit layout as eTestResults: zero means success and
			/// each failure owns one bit.
			/// </summary>
			NoError           = 0x0000000,
			InvalidToken      = 0x0000001,
			InvalidProduct    = 0x0000002,
			TokenExpired      = 0x0000004
		}

		public enum eDateFormat
		{
			/// <summary>
			/// dateYMD is 0 and dateMDY is 1, the int passed by every date setter.
			/// </summary>
			dateYMD,
			dateMDY
		}

		/* dll functions */

		[DllImport("mdLicense")] private static extern IntPtr mdLicenseCreate();
		/// <summary>
		/// No CharSet is given, so String and StringBuilder arguments marshal as ANSI. This matches
		/// the PtrToStringAnsi calls used on returned pointers.
		/// </summary>
		[DllImport("mdLicense")] private static extern void mdLicenseDestroy(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern void mdLicenseClearProperties(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern void mdLicenseSetExpirationPolicy(System.IntPtr i_, Int32 policy_);
		/// <summary>
		/// The ints returned by the native setters and checks are read as true when nonzero, in the
		/// Boolean wrappers above.
		/// </summary>
		[DllImport("mdLicense")] private static extern int mdLicenseSetLicense(System.IntPtr i_, String license_, String environmentVariable_, String demoEnvironmentvariable_);
		[DllImport("mdLicense")] private static extern void mdLicenseSetKeyInfo(System.IntPtr i_, String publicMod_, String publicKey_, String privateKey_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetLicense(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetSerialNumber(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetProduct(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetProductOptions(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetCountry(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetCountryExtended(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetApprovalNo(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetCustomerCode(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern int mdLicenseRemoveProperty(System.IntPtr i_, String property_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetDecryptedLicense(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetLicenseExpirationDate(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetDatabaseDate(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetDatabaseExpirationDate(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern int mdLicenseTestLicense(System.IntPtr i_, String product_);
		[DllImport("mdLicense")] private static extern int mdLicenseIsProductOptionSet(System.IntPtr i_, String productOption_);
		[DllImport("mdLicense")] private static extern int mdLicenseIsLicenseDateValid(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern int mdLicenseIsDatabaseDateValid(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern int mdLicenseIsDatabaseExpirationDateValid(System.IntPtr i_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetDatabaseDate(System.IntPtr i_, String databaseDate_, int format_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetDatabaseExpirationDate(System.IntPtr i_, String expirationDate_, int format_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetSerialNumber(System.IntPtr i_, String serialNumber_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetProduct(System.IntPtr i_, String product_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetProductOptions(System.IntPtr i_, String productOptions_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetLicenseExpirationDate(System.IntPtr i_, String expirationDate_, int format_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetCustomerCode(System.IntPtr i_, String customerCode_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetCountry(System.IntPtr i_, String country_);
		[DllImport("mdLicense")] private static extern int mdLicenseSetCountryExtended(System.IntPtr i_, String countryExtended_);
		/// <summary>
		/// A StringBuilder argument marshals as a writable buffer sized by its capacity. The native
		/// side can fill up to the 1024-character capacity set by the static wrappers.
		/// </summary>
		[DllImport("mdLicense")] private static extern void mdLicenseEncryptString(String decrypt_, StringBuilder encrypt_);
		[DllImport("mdLicense")] private static extern void mdLicenseEncryptStringWithKey(String decrypt_, StringBuilder encrypt_, String publicMod_, String privateKey_);
		[DllImport("mdLicense")] private static extern void mdLicenseDecryptString(String encrypt_, StringBuilder decrypt_);
		[DllImport("mdLicense")] private static extern void mdLicenseDecryptStringWithKey(String encrypt_, StringBuilder decrypt_, String publicMod_, String publicKey_);
		[DllImport("mdLicense")] private static extern int mdLicenseTestToken(System.IntPtr i_, String token_, String product_, String currentDateTime_);
		[DllImport("mdLicense")] private static extern int mdLicenseCreateToken(System.IntPtr i_, String serialNumber_, String product_, String expireDateTime_, String approvalNo_);
		/// <summary>
		/// This export follows the same pointer-to-ANSI-string convention as the other getters.
		/// </summary>
		[DllImport("mdLicense")] private static extern IntPtr mdLicenseGetURLTransformedLicense(System.IntPtr i_);

		/* private data */
		private System.IntPtr Interface;
	};
};
