/*
 * Stands in for the vendor's native licence library mdLicense (the library behind the shared
 * wrapper QuadeVik/mdLicense.cs). It refuses every licence: no key is accepted, no property can
 * be set, there is no product, option, customer, serial number or date, every licence and token
 * test fails, and no token is created. Its encrypt and decrypt calls decode and encode nothing:
 * they return an empty string. Nothing in it can make a licence check pass.
 *
 * The handle is one shared object that is never freed, so destroying it twice (the wrapper's
 * finalizer and Dispose both call mdLicenseDestroy) is harmless.
 */

/* mdLicense.eTestResults.InvalidLicense | InvalidProduct and eTestTokenResults.InvalidToken |
   InvalidProduct: a licence that is not valid holds no product either. */
#define INVALID_LICENSE 3
#define INVALID_TOKEN   3

static int handle;
static const char empty[] = "";

void *mdLicenseCreate(void) { return &handle; }
void mdLicenseDestroy(void *i) { }
void mdLicenseClearProperties(void *i) { }
void mdLicenseSetExpirationPolicy(void *i, int policy) { }
void mdLicenseSetKeyInfo(void *i, const char *publicMod, const char *publicKey, const char *privateKey) { }

/* No licence string is accepted. */
int mdLicenseSetLicense(void *i, const char *license, const char *environmentVariable, const char *demoEnvironmentVariable) { return 0; }

/* Nothing is known: every property reads as an empty string. */
const char *mdLicenseGetLicense(void *i) { return empty; }
const char *mdLicenseGetSerialNumber(void *i) { return empty; }
const char *mdLicenseGetProduct(void *i) { return empty; }
const char *mdLicenseGetProductOptions(void *i) { return empty; }
const char *mdLicenseGetCountry(void *i) { return empty; }
const char *mdLicenseGetCountryExtended(void *i) { return empty; }
const char *mdLicenseGetApprovalNo(void *i) { return empty; }
const char *mdLicenseGetCustomerCode(void *i) { return empty; }
const char *mdLicenseGetDecryptedLicense(void *i) { return empty; }
const char *mdLicenseGetLicenseExpirationDate(void *i) { return empty; }
const char *mdLicenseGetDatabaseDate(void *i) { return empty; }
const char *mdLicenseGetDatabaseExpirationDate(void *i) { return empty; }
const char *mdLicenseGetURLTransformedLicense(void *i) { return empty; }

int mdLicenseRemoveProperty(void *i, const char *property) { return 0; }

/* Every test fails. */
int mdLicenseTestLicense(void *i, const char *product) { return INVALID_LICENSE; }
int mdLicenseIsProductOptionSet(void *i, const char *productOption) { return 0; }
int mdLicenseIsLicenseDateValid(void *i) { return 0; }
int mdLicenseIsDatabaseDateValid(void *i) { return 0; }
int mdLicenseIsDatabaseExpirationDateValid(void *i) { return 0; }
int mdLicenseTestToken(void *i, const char *token, const char *product, const char *currentDateTime) { return INVALID_TOKEN; }
int mdLicenseCreateToken(void *i, const char *serialNumber, const char *product, const char *expireDateTime, const char *approvalNo) { return 0; }

/* No property can be set. */
int mdLicenseSetDatabaseDate(void *i, const char *databaseDate, int format) { return 0; }
int mdLicenseSetDatabaseExpirationDate(void *i, const char *expirationDate, int format) { return 0; }
int mdLicenseSetSerialNumber(void *i, const char *serialNumber) { return 0; }
int mdLicenseSetProduct(void *i, const char *product) { return 0; }
int mdLicenseSetProductOptions(void *i, const char *productOptions) { return 0; }
int mdLicenseSetLicenseExpirationDate(void *i, const char *expirationDate, int format) { return 0; }
int mdLicenseSetCustomerCode(void *i, const char *customerCode) { return 0; }
int mdLicenseSetCountry(void *i, const char *country) { return 0; }
int mdLicenseSetCountryExtended(void *i, const char *countryExtended) { return 0; }

/* Nothing is encrypted or decrypted: the output buffer gets an empty string. */
static void none(char *out) { if (out) out[0] = 0; }
void mdLicenseEncryptString(const char *decrypt, char *encrypt) { none(encrypt); }
void mdLicenseEncryptStringWithKey(const char *decrypt, char *encrypt, const char *publicMod, const char *privateKey) { none(encrypt); }
void mdLicenseDecryptString(const char *encrypt, char *decrypt) { none(decrypt); }
void mdLicenseDecryptStringWithKey(const char *encrypt, char *decrypt, const char *publicMod, const char *publicKey) { none(decrypt); }
