// JSON shapes of the four cloud services (address, name, e-mail, phone) that no first-commit
// file declares. Property names follow the field enums less their In/Out prefixes, because
// GlobalCloudServices maps them by reflection; the namespace picks the output column prefix.
namespace GlobalAddressService
{
    /// <summary>
    /// Every member is a string, including ExtraOutput, so a value is sent exactly as it was set.
    /// Members left unset stay null rather than empty.
    /// </summary>
    public class GlobalAddressJsonRequestRecord
    {
        /// <summary>
        /// RecordID carries the same name in the request and response records of each service.
        /// Renaming it on one side alone breaks the name-based match between them.
        /// </summary>
        public string RecordID { get; set; }
        public string Organization { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string AddressLine6 { get; set; }
        public string AddressLine7 { get; set; }
        public string AddressLine8 { get; set; }
        public string DoubleDependentLocality { get; set; }
        public string DependentLocality { get; set; }
        public string Locality { get; set; }
        public string SubAdministrativeArea { get; set; }
        public string AdministrativeArea { get; set; }
        public string PostalCode { get; set; }
        public string SubNationalArea { get; set; }
        /// <summary>
        /// On the response side the country is split into CountryName and the ISO code members, so
        /// no member there shares this name.
        /// </summary>
        public string Country { get; set; }
        public string LastName { get; set; }
        public string ExtraOutput { get; set; }
    }

    public class GlobalAddressJsonResponse
    {
        public string Version { get; set; }
        public string TransmissionReference { get; set; }
        public string TransmissionResults { get; set; }
        /// <summary>
        /// No array is created here, so Records stays null until deserialization fills it. A
        /// response without a Records key leaves it null, not empty, and callers must handle that
        /// before iterating.
        /// </summary>
        public GlobalAddressJsonResponseRecord[] Records { get; set; }
    }

    public class GlobalAddressJsonResponseRecord
    {
        public string RecordID { get; set; }
        public string Results { get; set; }
        public string FormattedAddress { get; set; }
        public string Organization { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string AddressLine6 { get; set; }
        public string AddressLine7 { get; set; }
        public string AddressLine8 { get; set; }
        public string SubPremises { get; set; }
        public string DoubleDependentLocality { get; set; }
        public string DependentLocality { get; set; }
        public string Locality { get; set; }
        public string SubAdministrativeArea { get; set; }
        public string AdministrativeArea { get; set; }
        public string PostalCode { get; set; }
        public string SubNationalArea { get; set; }
        public string CountryName { get; set; }
        /// <summary>
        /// The underscores are part of the member name. Any name matched against this one must
        /// spell it with the same underscores, or the value will not be found.
        /// </summary>
        public string CountryISO3166_1_Alpha2 { get; set; }
        public string CountryISO3166_1_Alpha3 { get; set; }
        public string CountryISO3166_1_Numeric { get; set; }
        public string CountrySubdivisionCode { get; set; }
        public string AddressType { get; set; }
        public string AddressKey { get; set; }
        public string Building { get; set; }
        public string PremisesType { get; set; }
        public string PremisesNumber { get; set; }
        public string SubPremisesType { get; set; }
        public string SubPremisesNumber { get; set; }
        public string Thoroughfare { get; set; }
        public string ThoroughfarePreDirection { get; set; }
        public string ThoroughfareLeadingType { get; set; }
        public string ThoroughfareName { get; set; }
        public string ThoroughfareTrailingType { get; set; }
        public string ThoroughfarePostDirection { get; set; }
        public string DependentThoroughfare { get; set; }
        public string DependentThoroughfarePreDirection { get; set; }
        public string DependentThoroughfareLeadingType { get; set; }
        public string DependentThoroughfareName { get; set; }
        public string DependentThoroughfareTrailingType { get; set; }
        public string DependentThoroughfarePostDirection { get; set; }
        public string PostBox { get; set; }
        /// <summary>
        /// Latitude and Longitude are kept as text like every other member. No numeric parsing or
        /// culture-specific formatting happens in these types, so the service's text passes through
        /// unchanged.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string NorviraAddressKey { get; set; }
        public string NorviraAddressKeyBase { get; set; }
        public string DeliveryIndicator { get; set; }
        public string DeliveryPointSuffix { get; set; }
        public string PostalCodeType { get; set; }
        public string PostOfficeLocation { get; set; }
        public string SubPremiseLevel { get; set; }
        public string SubBuilding { get; set; }
        public string UTC { get; set; }
        public string DST { get; set; }
        public string CensusKey { get; set; }
        /// <summary>
        /// Extras is the only member that is not a string but a nested object. It stays null when a
        /// response carries no Extras object, so code reading it must check for null before
        /// reaching into its fields.
        /// </summary>
        public Extras Extras { get; set; }
    }

    /// <summary>
    /// US extras of one address record (answered when the USExtras option is on).
    /// </summary>
    public class Extras
    {
        /// <summary>
        /// These members are filled only from the nested Extras object of an address record. A
        /// record without it leaves them unset, because the parent's Extras stays null.
        /// </summary>
        public string CBSACode { get; set; }
        public string CBSADivisionCode { get; set; }
        public string CBSADivisionLevel { get; set; }
        public string CBSADivisionTitle { get; set; }
        public string CBSALevel { get; set; }
        public string CBSATitle { get; set; }
        public string CarrierRoute { get; set; }
        public string CensusBlock { get; set; }
        public string CensusKeyDecennial { get; set; }
        public string CensusTract { get; set; }
        public string CongressionalDistrict { get; set; }
        public string CountyFIPS { get; set; }
        public string CountySubdivisionCode { get; set; }
        public string CountySubdivisionName { get; set; }
        public string DeliveryPointCheckDigit { get; set; }
        public string DeliveryPointCode { get; set; }
        public string ElementarySchoolDistrictCode { get; set; }
        public string ElementarySchoolDistrictName { get; set; }
        public string PlaceCode { get; set; }
        public string PlaceName { get; set; }
        public string SecondarySchoolDistrictCode { get; set; }
        public string SecondarySchoolDistrictName { get; set; }
        public string StateDistrictLower { get; set; }
        public string StateDistrictUpper { get; set; }
        public string UnifiedSchoolDistrictCode { get; set; }
        public string UnifiedSchoolDistrictName { get; set; }
    }
}

namespace GlobalNameService
{
    public class GlobalNameJsonResponse
    {
        public string Version { get; set; }
        public string TransmissionReference { get; set; }
        public string TransmissionResults { get; set; }
        public GlobalNameJsonResponseRecord[] Records { get; set; }
    }

    public class GlobalNameJsonResponseRecord
    {
        public string RecordID { get; set; }
        public string Results { get; set; }
        public string Company { get; set; }
        public string NamePrefix { get; set; }
        public string NameFirst { get; set; }
        public string NameMiddle { get; set; }
        public string NameLast { get; set; }
        public string NameSuffix { get; set; }
        public string Gender { get; set; }
        public string NameNickName { get; set; }
        public string NameProfTitle { get; set; }
        /// <summary>
        /// The members ending in 2 mirror the first set one for one. A field added to one set needs
        /// its counterpart in the other to keep the two shapes aligned.
        /// </summary>
        public string NamePrefix2 { get; set; }
        public string NameFirst2 { get; set; }
        public string NameMiddle2 { get; set; }
        public string NameLast2 { get; set; }
        public string NameSuffix2 { get; set; }
        public string Gender2 { get; set; }
        public string NameNickName2 { get; set; }
        public string NameProfTitle2 { get; set; }
    }
}

namespace GlobalEmailService
{
    /// <summary>
    /// CustomerID and Options apply to the whole transmission, not to each record. Options is a
    /// single string for all records in Records.
    /// </summary>
    public class GlobalEmailJsonRequest
    {
        public string TransmissionReference { get; set; }
        public string CustomerID { get; set; }
        public string Options { get; set; }
        public GlobalEmailJsonRequestRecord[] Records { get; set; }
    }

    public class GlobalEmailJsonResponse
    {
        public string Version { get; set; }
        public string TransmissionReference { get; set; }
        public string TransmissionResults { get; set; }
        public GlobalEmailJsonResponseRecord[] Records { get; set; }
    }

    public class GlobalEmailJsonResponseRecord
    {
        public string RecordID { get; set; }
        public string Results { get; set; }
        public string EmailAddress { get; set; }
        public string MailboxName { get; set; }
        public string DomainName { get; set; }
        public string TopLevelDomain { get; set; }
        public string TopLevelDomainName { get; set; }
        /// <summary>
        /// The dates in this record are plain strings. Their format is whatever the service sends,
        /// and nothing here validates or converts them.
        /// </summary>
        public string DateChecked { get; set; }
        public string DeliverabilityConfidenceScore { get; set; }
        public string DomainAgeEstimated { get; set; }
        public string DomainExpirationDate { get; set; }
        public string DomainCreatedDate { get; set; }
        public string DomainUpdatedDate { get; set; }
        public string DomainEmail { get; set; }
        public string DomainOrganization { get; set; }
        public string DomainAddress1 { get; set; }
        public string DomainLocality { get; set; }
        public string DomainAdministrativeArea { get; set; }
        public string DomainPostalCode { get; set; }
        public string DomainCountry { get; set; }
        public string DomainCountryCode { get; set; }
        public string DomainAvailability { get; set; }
        public string DomainPrivateProxy { get; set; }
        public string DomainTypeIndicator { get; set; }
        public string DomainAuthenticationStatus { get; set; }
        public string BreachCount { get; set; }
        public string PrivacyFlag { get; set; }
        public string MXServer { get; set; }
        public string EmailAgeEstimated { get; set; }
    }
}

namespace GlobalPhoneService
{
    public class GlobalPhoneJsonRequestRecord
    {
        public string RecordID { get; set; }
        public string PhoneNumber { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// As in the other response records, Results sits beside the data members as a plain string,
    /// and RecordID repeats the request's RecordID member by name.
    /// </summary>
    public class GlobalPhoneJsonResponseRecord
    {
        public string RecordID { get; set; }
        public string Results { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneSubscriberNumber { get; set; }
        public string PhoneInternationalPrefix { get; set; }
        public string PhoneNationPrefix { get; set; }
        public string PhoneCountryDialingCode { get; set; }
        public string PhoneNationalDestinationCode { get; set; }
        public string Locality { get; set; }
        public string AdministrativeArea { get; set; }
        public string CountryName { get; set; }
        public string DST { get; set; }
        public string UTC { get; set; }
        public string Language { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Carrier { get; set; }
        public string CountryAbbreviation { get; set; }
        public string InternationalPhoneNumber { get; set; }
        public string PostalCode { get; set; }
        public string CallerID { get; set; }
    }
}
