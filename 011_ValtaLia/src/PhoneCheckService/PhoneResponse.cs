/*
 * Response shape for a batch phone check. PhoneResponse holds batch-level Version,
 * TransmissionReference, Results and TotalRecords, plus one PhoneResponseRecord per number. Each
 * record carries its RecordID, a Results string and a Phone object with the detailed fields, which
 * in turn nests a Country and a Timezone object. All values are plain settable properties with no
 * validation or defaults, so any reference property stays null unless it is set.
 */
using System;

namespace PhoneCheckService
{
    public class PhoneResponse
    {
        public String Version { get; set; }
        public String TransmissionReference { get; set; }
        public String Results { get; set; }

        /// <summary>
        /// A string, not a number; parse it before comparing it with Record.Length.
        /// </summary>
        public String TotalRecords { get; set; }

        public PhoneResponseRecord[] Record { get; set; }
    }

    public class PhoneResponseRecord
    {
        public String RecordID { get; set; }
        public String Results { get; set; }

        public Phone Phone { get; set; }
    }

    public class Phone
    {
        /// <summary>
        /// Per-phone error number and description, kept apart from the record-level Results string.
        /// </summary>
        public String ErrNumber { get; set; }
        public String ErrDescription { get; set; }

        public String PhoneNumber { get; set; }
        public String ServiceType { get; set; }
        public String CurrentSubscriber { get; set; }
        public String ReasonCode { get; set; }
        public String ReasonText { get; set; }
        public String ConnectionStatus { get; set; }
        public String DateLastConnected { get; set; }
        public String ActivationStatus { get; set; }
        public String DateLastActivated { get; set; }
        public String ActivationStatusChange { get; set; }
        public String ActivationStatusChangeDate { get; set; }
        public String AreaCode { get; set; }
        public String NewAreaCode { get; set; }
        public String Prefix { get; set; }
        public String Suffix { get; set; }
        public String Extension { get; set; }
        public String DialCode { get; set; }
        public String WirelessIndicator { get; set; }
        public String HomeID { get; set; }
        public String CountryCode { get; set; }
        public String City { get; set; }
        public String State { get; set; }
        public String PostalCode { get; set; }
        public String County { get; set; }
        public String Latitude { get; set; }
        public String Longitude { get; set; }
        /// <summary>
        /// Country and Timezone are nested objects, unlike the flat string fields around them, so
        /// check them for null before reading their members.
        /// </summary>
        public Country Country { get; set; }
        public String CorporateEntryFlag { get; set; }
        public String LineType { get; set; }
        public String CarrierName { get; set; }
        public String LEC { get; set; } 
        public String LATA { get; set; }
        public String LERIndicator { get; set; }
        public String REstatus { get; set; }
        public String REconnectionDate { get; set; } 
        public String DSTIndicator { get; set; }
        public String Language { get; set; }
        public String OCN { get; set; }
        public String NpaSplitIndicator { get; set; }
        public String NpaEarlyCutOverFlag { get; set; }
        public String NpaPreSplitPhone { get; set; }
        public String NpaCutOverPhone { get; set; }
        public String NpaCutOverName { get; set; }
        public String RateCenter { get; set; }
        public String ExchangePrefix { get; set; }
        public String ExchangePrefixX { get; set; }
        public String FipsCountyName { get; set; }
        public String FipsCountyNumber { get; set; }
        public String FipsMSANumber { get; set; }
        public String FipsMSAName { get; set; }
        public String FipsPMSANumber { get; set; }
        public String FipsPMSAName { get; set; }
        /// <summary>
        /// Latitude2 and Longitude2 are long integers while Latitude and Longitude are strings; the
        /// two pairs are distinct properties and nothing here converts one into the other.
        /// </summary>
        public long Latitude2 { get; set; }
        public long Longitude2 { get; set; }
        public String LocalityRateCenter { get; set; }
        public String LocalityOverwritePass { get; set; }
        public String LocalityOverwriteFail { get; set; }
        public Timezone Timezone { get; set; }
    }

    public class Country
    {
        /// <summary>
        /// Abbreviation and Name are both free text; no format is enforced here.
        /// </summary>
        public String Abbreviation { get; set; }
        public String Name { get; set; }
    }

    public class Timezone
    {
        /// <summary>
        /// Name and Code are separate strings; either may be set without the other.
        /// </summary>
        public String Name { get; set; }
        public String Code { get; set; }
    }
}
