namespace garvaVia {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/WcfServiceMD.mdContactVerify")]
    public class ResponseRecord {

        private string addressDeliveryInstallationField;

        private string addressExtrasField;

        private string addressHouseNumberField;

        private string addressKeyField;

        private string addressLine1Field;

        private string addressLine2Field;

        private string addressLockBoxField;

        private string addressPostDirectionField;

        private string addressPreDirectionField;

        private string addressPrivateMailboxNameField;

        private string addressPrivateMailboxRangeField;

        private string addressRouteServiceField;

        private string addressStreetNameField;

        private string addressStreetSuffixField;

        private string addressSuiteNameField;

        private string addressSuiteNumberField;

        private string addressTypeCodeField;

        private string areaCodeField;

        private string cBSACodeField;

        private string cBSADivisionCodeField;

        private string cBSADivisionLevelField;

        private string cBSADivisionTitleField;

        private string cBSALevelField;

        private string cBSATitleField;

        private string carrierRouteField;

        private string censusBlockField;

        private string censusKeyField;

        private string censusTractField;

        private string childrenAgeRangeField;

        private string cityField;

        private string cityAbbreviationField;

        private string companyNameField;

        private string congressionalDistrictField;

        private string countryCodeField;

        private string countryNameField;

        private string countyFIPSField;

        private string countyNameField;

        private string countySubdivisionCodeField;

        private string countySubdivisionNameField;

        private string creditCardUserField;

        private string dateOfBirthField;

        private string dateOfDeathField;

        private string deliveryIndicatorField;

        private string deliveryPointCheckDigitField;

        private string deliveryPointCodeField;

        private string demographicsGenderField;

        private string demographicsResultsField;

        private string distanceAddressToIPField;

        private string domainNameField;

        private string educationField;

        private string elementarySchoolDistrictCodeField;

        private string elementarySchoolDistrictNameField;

        private string emailAddressField;

        private string estimatedHomeValueField;

        private string ethnicCodeField;

        private string ethnicGroupField;

        private string genderField;

        private string gender2Field;

        private string householdIncomeField;

        private string householdSizeField;

        private string iPAddressField;

        private string iPCityField;

        private string iPConnectionSpeedField;

        private string iPConnectionTypeField;

        private string iPContinentField;

        private string iPCountryAbbreviationField;

        private string iPCountryNameField;

        private string iPDomainNameField;

        private string iPISPNameField;

        private string iPLatitudeField;

        private string iPLongitudeField;

        private string iPPostalCodeField;

        private string iPProxyDescriptionField;

        private string iPProxyTypeField;

        private string iPRegionField;

        private string iPUTCField;

        private string latitudeField;

        private string lengthOfResidenceField;

        private string longitudeField;

        private string mailboxNameField;

        private string maritalStatusField;

        private string norviraAddressKeyField;

        private string norviraAddressKeyBaseField;

        private string moveDateField;

        private string nameFirstField;

        private string nameFirst2Field;

        private string nameFullField;

        private string nameLastField;

        private string nameLast2Field;

        private string nameMiddleField;

        private string nameMiddle2Field;

        private string namePrefixField;

        private string namePrefix2Field;

        private string nameSuffixField;

        private string nameSuffix2Field;

        private string newAreaCodeField;

        private string occupationField;

        private string ownRentField;

        private string phoneCountryCodeField;

        private string phoneCountryNameField;

        private string phoneExtensionField;

        private string phoneNumberField;

        private string phonePrefixField;

        private string phoneSuffixField;

        private string placeCodeField;

        private string placeNameField;

        private string plus4Field;

        private string politicalPartyField;

        private string postalCodeField;

        private string presenceOfChildrenField;

        private string presenceOfSeniorField;

        private string privateMailBoxField;

        private string recordExtrasField;

        private string recordIDField;

        private string reservedField;

        private string resultsField;

        private string salutationField;

        private string secondarySchoolDistrictCodeField;

        private string secondarySchoolDistrictNameField;

        private string stateField;

        private string stateDistrictLowerField;

        private string stateDistrictUpperField;

        private string stateNameField;

        private string suiteField;

        private string topLevelDomainField;

        private string typesOfVehiclesField;

        private string uTCField;

        private string unifiedSchoolDistrictCodeField;

        private string unifiedSchoolDistrictNameField;

        private string urbanizationNameField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressDeliveryInstallation {
            get {
                return this.addressDeliveryInstallationField;
            }
            set {
                this.addressDeliveryInstallationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressExtras {
            get {
                return this.addressExtrasField;
            }
            set {
                this.addressExtrasField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressHouseNumber {
            get {
                return this.addressHouseNumberField;
            }
            set {
                this.addressHouseNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressKey {
            get {
                return this.addressKeyField;
            }
            set {
                this.addressKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressLockBox {
            get {
                return this.addressLockBoxField;
            }
            set {
                this.addressLockBoxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressPostDirection {
            get {
                return this.addressPostDirectionField;
            }
            set {
                this.addressPostDirectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressPreDirection {
            get {
                return this.addressPreDirectionField;
            }
            set {
                this.addressPreDirectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressPrivateMailboxName {
            get {
                return this.addressPrivateMailboxNameField;
            }
            set {
                this.addressPrivateMailboxNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressPrivateMailboxRange {
            get {
                return this.addressPrivateMailboxRangeField;
            }
            set {
                this.addressPrivateMailboxRangeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressRouteService {
            get {
                return this.addressRouteServiceField;
            }
            set {
                this.addressRouteServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressStreetName {
            get {
                return this.addressStreetNameField;
            }
            set {
                this.addressStreetNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressStreetSuffix {
            get {
                return this.addressStreetSuffixField;
            }
            set {
                this.addressStreetSuffixField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressSuiteName {
            get {
                return this.addressSuiteNameField;
            }
            set {
                this.addressSuiteNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressSuiteNumber {
            get {
                return this.addressSuiteNumberField;
            }
            set {
                this.addressSuiteNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressTypeCode {
            get {
                return this.addressTypeCodeField;
            }
            set {
                this.addressTypeCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CBSACode {
            get {
                return this.cBSACodeField;
            }
            set {
                this.cBSACodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CBSADivisionCode {
            get {
                return this.cBSADivisionCodeField;
            }
            set {
                this.cBSADivisionCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CBSADivisionLevel {
            get {
                return this.cBSADivisionLevelField;
            }
            set {
                this.cBSADivisionLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CBSADivisionTitle {
            get {
                return this.cBSADivisionTitleField;
            }
            set {
                this.cBSADivisionTitleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CBSALevel {
            get {
                return this.cBSALevelField;
            }
            set {
                this.cBSALevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CBSATitle {
            get {
                return this.cBSATitleField;
            }
            set {
                this.cBSATitleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CarrierRoute {
            get {
                return this.carrierRouteField;
            }
            set {
                this.carrierRouteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CensusBlock {
            get {
                return this.censusBlockField;
            }
            set {
                this.censusBlockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CensusKey {
            get {
                return this.censusKeyField;
            }
            set {
                this.censusKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CensusTract {
            get {
                return this.censusTractField;
            }
            set {
                this.censusTractField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChildrenAgeRange {
            get {
                return this.childrenAgeRangeField;
            }
            set {
                this.childrenAgeRangeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CityAbbreviation {
            get {
                return this.cityAbbreviationField;
            }
            set {
                this.cityAbbreviationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CongressionalDistrict {
            get {
                return this.congressionalDistrictField;
            }
            set {
                this.congressionalDistrictField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountryName {
            get {
                return this.countryNameField;
            }
            set {
                this.countryNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountyFIPS {
            get {
                return this.countyFIPSField;
            }
            set {
                this.countyFIPSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountyName {
            get {
                return this.countyNameField;
            }
            set {
                this.countyNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountySubdivisionCode {
            get {
                return this.countySubdivisionCodeField;
            }
            set {
                this.countySubdivisionCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountySubdivisionName {
            get {
                return this.countySubdivisionNameField;
            }
            set {
                this.countySubdivisionNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreditCardUser {
            get {
                return this.creditCardUserField;
            }
            set {
                this.creditCardUserField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateOfDeath {
            get {
                return this.dateOfDeathField;
            }
            set {
                this.dateOfDeathField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeliveryIndicator {
            get {
                return this.deliveryIndicatorField;
            }
            set {
                this.deliveryIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeliveryPointCheckDigit {
            get {
                return this.deliveryPointCheckDigitField;
            }
            set {
                this.deliveryPointCheckDigitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeliveryPointCode {
            get {
                return this.deliveryPointCodeField;
            }
            set {
                this.deliveryPointCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DemographicsGender {
            get {
                return this.demographicsGenderField;
            }
            set {
                this.demographicsGenderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DemographicsResults {
            get {
                return this.demographicsResultsField;
            }
            set {
                this.demographicsResultsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DistanceAddressToIP {
            get {
                return this.distanceAddressToIPField;
            }
            set {
                this.distanceAddressToIPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DomainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ElementarySchoolDistrictCode {
            get {
                return this.elementarySchoolDistrictCodeField;
            }
            set {
                this.elementarySchoolDistrictCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ElementarySchoolDistrictName {
            get {
                return this.elementarySchoolDistrictNameField;
            }
            set {
                this.elementarySchoolDistrictNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EstimatedHomeValue {
            get {
                return this.estimatedHomeValueField;
            }
            set {
                this.estimatedHomeValueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EthnicCode {
            get {
                return this.ethnicCodeField;
            }
            set {
                this.ethnicCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EthnicGroup {
            get {
                return this.ethnicGroupField;
            }
            set {
                this.ethnicGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Gender2 {
            get {
                return this.gender2Field;
            }
            set {
                this.gender2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HouseholdIncome {
            get {
                return this.householdIncomeField;
            }
            set {
                this.householdIncomeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HouseholdSize {
            get {
                return this.householdSizeField;
            }
            set {
                this.householdSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPCity {
            get {
                return this.iPCityField;
            }
            set {
                this.iPCityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPConnectionSpeed {
            get {
                return this.iPConnectionSpeedField;
            }
            set {
                this.iPConnectionSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPConnectionType {
            get {
                return this.iPConnectionTypeField;
            }
            set {
                this.iPConnectionTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPContinent {
            get {
                return this.iPContinentField;
            }
            set {
                this.iPContinentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPCountryAbbreviation {
            get {
                return this.iPCountryAbbreviationField;
            }
            set {
                this.iPCountryAbbreviationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPCountryName {
            get {
                return this.iPCountryNameField;
            }
            set {
                this.iPCountryNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPDomainName {
            get {
                return this.iPDomainNameField;
            }
            set {
                this.iPDomainNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPISPName {
            get {
                return this.iPISPNameField;
            }
            set {
                this.iPISPNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPLatitude {
            get {
                return this.iPLatitudeField;
            }
            set {
                this.iPLatitudeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPLongitude {
            get {
                return this.iPLongitudeField;
            }
            set {
                this.iPLongitudeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPPostalCode {
            get {
                return this.iPPostalCodeField;
            }
            set {
                this.iPPostalCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPProxyDescription {
            get {
                return this.iPProxyDescriptionField;
            }
            set {
                this.iPProxyDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPProxyType {
            get {
                return this.iPProxyTypeField;
            }
            set {
                this.iPProxyTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPRegion {
            get {
                return this.iPRegionField;
            }
            set {
                this.iPRegionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPUTC {
            get {
                return this.iPUTCField;
            }
            set {
                this.iPUTCField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LengthOfResidence {
            get {
                return this.lengthOfResidenceField;
            }
            set {
                this.lengthOfResidenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MailboxName {
            get {
                return this.mailboxNameField;
            }
            set {
                this.mailboxNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NorviraAddressKey {
            get {
                return this.norviraAddressKeyField;
            }
            set {
                this.norviraAddressKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NorviraAddressKeyBase {
            get {
                return this.norviraAddressKeyBaseField;
            }
            set {
                this.norviraAddressKeyBaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MoveDate {
            get {
                return this.moveDateField;
            }
            set {
                this.moveDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameFirst {
            get {
                return this.nameFirstField;
            }
            set {
                this.nameFirstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameFirst2 {
            get {
                return this.nameFirst2Field;
            }
            set {
                this.nameFirst2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameFull {
            get {
                return this.nameFullField;
            }
            set {
                this.nameFullField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameLast {
            get {
                return this.nameLastField;
            }
            set {
                this.nameLastField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameLast2 {
            get {
                return this.nameLast2Field;
            }
            set {
                this.nameLast2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameMiddle {
            get {
                return this.nameMiddleField;
            }
            set {
                this.nameMiddleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameMiddle2 {
            get {
                return this.nameMiddle2Field;
            }
            set {
                this.nameMiddle2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NamePrefix {
            get {
                return this.namePrefixField;
            }
            set {
                this.namePrefixField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NamePrefix2 {
            get {
                return this.namePrefix2Field;
            }
            set {
                this.namePrefix2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameSuffix2 {
            get {
                return this.nameSuffix2Field;
            }
            set {
                this.nameSuffix2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NewAreaCode {
            get {
                return this.newAreaCodeField;
            }
            set {
                this.newAreaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Occupation {
            get {
                return this.occupationField;
            }
            set {
                this.occupationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OwnRent {
            get {
                return this.ownRentField;
            }
            set {
                this.ownRentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhoneCountryCode {
            get {
                return this.phoneCountryCodeField;
            }
            set {
                this.phoneCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhoneCountryName {
            get {
                return this.phoneCountryNameField;
            }
            set {
                this.phoneCountryNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhoneExtension {
            get {
                return this.phoneExtensionField;
            }
            set {
                this.phoneExtensionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhonePrefix {
            get {
                return this.phonePrefixField;
            }
            set {
                this.phonePrefixField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PhoneSuffix {
            get {
                return this.phoneSuffixField;
            }
            set {
                this.phoneSuffixField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlaceCode {
            get {
                return this.placeCodeField;
            }
            set {
                this.placeCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlaceName {
            get {
                return this.placeNameField;
            }
            set {
                this.placeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Plus4 {
            get {
                return this.plus4Field;
            }
            set {
                this.plus4Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PoliticalParty {
            get {
                return this.politicalPartyField;
            }
            set {
                this.politicalPartyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PresenceOfChildren {
            get {
                return this.presenceOfChildrenField;
            }
            set {
                this.presenceOfChildrenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PresenceOfSenior {
            get {
                return this.presenceOfSeniorField;
            }
            set {
                this.presenceOfSeniorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrivateMailBox {
            get {
                return this.privateMailBoxField;
            }
            set {
                this.privateMailBoxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordExtras {
            get {
                return this.recordExtrasField;
            }
            set {
                this.recordExtrasField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordID {
            get {
                return this.recordIDField;
            }
            set {
                this.recordIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Reserved {
            get {
                return this.reservedField;
            }
            set {
                this.reservedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Salutation {
            get {
                return this.salutationField;
            }
            set {
                this.salutationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SecondarySchoolDistrictCode {
            get {
                return this.secondarySchoolDistrictCodeField;
            }
            set {
                this.secondarySchoolDistrictCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SecondarySchoolDistrictName {
            get {
                return this.secondarySchoolDistrictNameField;
            }
            set {
                this.secondarySchoolDistrictNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StateDistrictLower {
            get {
                return this.stateDistrictLowerField;
            }
            set {
                this.stateDistrictLowerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StateDistrictUpper {
            get {
                return this.stateDistrictUpperField;
            }
            set {
                this.stateDistrictUpperField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StateName {
            get {
                return this.stateNameField;
            }
            set {
                this.stateNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Suite {
            get {
                return this.suiteField;
            }
            set {
                this.suiteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TopLevelDomain {
            get {
                return this.topLevelDomainField;
            }
            set {
                this.topLevelDomainField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypesOfVehicles {
            get {
                return this.typesOfVehiclesField;
            }
            set {
                this.typesOfVehiclesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UTC {
            get {
                return this.uTCField;
            }
            set {
                this.uTCField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UnifiedSchoolDistrictCode {
            get {
                return this.unifiedSchoolDistrictCodeField;
            }
            set {
                this.unifiedSchoolDistrictCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UnifiedSchoolDistrictName {
            get {
                return this.unifiedSchoolDistrictNameField;
            }
            set {
                this.unifiedSchoolDistrictNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UrbanizationName {
            get {
                return this.urbanizationNameField;
            }
            set {
                this.urbanizationNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/WcfServiceMD.mdContactVerify")]
    public class Response {

        private ResponseRecord[] recordsField;

        private string totalRecordsField;

        private string transmissionReferenceField;

        private string transmissionResultsField;

        private string versionField;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ResponseRecord[] Records {
            get {
                return this.recordsField;
            }
            set {
                this.recordsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TotalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransmissionReference {
            get {
                return this.transmissionReferenceField;
            }
            set {
                this.transmissionReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransmissionResults {
            get {
                return this.transmissionResultsField;
            }
            set {
                this.transmissionResultsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
