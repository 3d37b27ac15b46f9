namespace GlobalPersonatorService
{
    /// <summary>
    /// One contact record posted as JSON to the Personator World service. SetInputRequests fills
    /// the properties by name from the record's input fields, so the names match the input enums
    /// less their prefix.
    /// </summary>
    public class GlobalPersonatorJSONRequest
    {
        /// <summary>
        /// Every property is a string left null until set, so a field the record doesn't supply is
        /// null here rather than empty.
        /// </summary>
        public string TransmissionReference { get; set; }
        public string CustomerID { get; set; }
        /// <summary>
        /// Actions and the four option strings are request-wide settings, yet they sit in the same
        /// flat object as the contact fields and are filled the same way, by name.
        /// </summary>
        public string Actions { get; set; }
        public string AddressOptions { get; set; }
        public string EmailOptions { get; set; }
        public string PhoneOptions { get; set; }
        public string NameOptions { get; set; }
        public string FullName { get; set; }
        public string Company { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Organization { get; set; }
        /// <summary>
        /// Exactly eight address lines exist, matching the eight on Address.
        /// </summary>
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string AddressLine6 { get; set; }
        public string AddressLine7 { get; set; }
        public string AddressLine8 { get; set; }
        public string Locality { get; set; }
        public string AdministrativeArea { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryOfOrigin { get; set; }
    }

    /// <summary>
    /// The service's answer to one record. GetOutputRecordFields picks the output prefix from the
    /// sub-object's type name (Name, Phone, Email, anything else is the address), and maps each
    /// property whose name is an output enum less its prefix.
    /// </summary>
    public class GlobalPersonatorJSONResponse
    {
        public string Version { get; set; }
        public string TransmissionReference { get; set; }
        /// <summary>
        /// This top-level Results is separate from the Results each sub-object carries for its own
        /// part.
        /// </summary>
        public string Results { get; set; }
        /// <summary>
        /// The prefix comes from the sub-object's type, so renaming the Name, Phone or Email class
        /// would send its fields down the address mapping.
        /// </summary>
        public Name Name { get; set; }
        public Phone Phone { get; set; }
        public Email Email { get; set; }
        public Address Address { get; set; }
    }

    public class Name
    {
        public string Results { get; set; }
        public string Company { get; set; }
        public string NamePrefix { get; set; }
        public string NameFirst { get; set; }
        public string NameMiddle { get; set; }
        public string NameLast { get; set; }
        public string NameSuffix { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// The fields ending in 2 repeat the first set one for one, including Gender.
        /// </summary>
        public string NamePrefix2 { get; set; }
        public string NameFirst2 { get; set; }
        public string NameMiddle2 { get; set; }
        public string NameLast2 { get; set; }
        public string NameSuffix2 { get; set; }
        public string Gender2 { get; set; }
    }

    public class Phone
    {
        public string Results { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneSubscriberNumber { get; set; }
        public string PhoneInternationalPrefix { get; set; }
        public string PhoneNationPrefix { get; set; }
        public string PhoneCountryDialingCode { get; set; }
        public string PhoneNationalDestinationCode { get; set; }
        /// <summary>
        /// Locality, AdministrativeArea and PostalCode also appear on Address; because the prefix
        /// depends on the type, the two sets map to different outputs.
        /// </summary>
        public string Locality { get; set; }
        public string AdministrativeArea { get; set; }
        public string CountryName { get; set; }
        public string DST { get; set; }
        public string UTC { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Coordinates stay strings, as on Address, so no numeric parsing or culture rules apply
        /// here.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Carrier { get; set; }
        public string CountryAbbreviation { get; set; }
        public string InternationalPhoneNumber { get; set; }
        public string PostalCode { get; set; }
        public string CallerID { get; set; }
    }

    public class Email
    {
        public string Results { get; set; }
        public string EmailAddress { get; set; }
        public string MailboxName { get; set; }
        public string DomainName { get; set; }
        public string TopLevelDomain { get; set; }
        public string TopLevelDomainName { get; set; }
        /// <summary>
        /// DateChecked is kept as the service's text, not parsed into a date.
        /// </summary>
        public string DateChecked { get; set; }
    }

    public class Address
    {
        /// <summary>
        /// Address is the fallback in the prefix choice, so any sub-object class not named Name,
        /// Phone or Email also maps with the address prefix.
        /// </summary>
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
        public string CountryCode { get; set; }
        public string CountryISO3 { get; set; }
        public string CountryNumber { get; set; }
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
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
