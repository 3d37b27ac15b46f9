using System;

namespace ValtaLia.GeocodeCheckService
{
    // request and response of the geocoder JSON service
    public class GeocodeRequest
    {
        public String TransmissionReference { get; set; }
        public String CustomerID { get; set; }
        /// <summary>
        /// Each record carries only RecordID and AddressKey; no address lines are sent.
        /// </summary>
        public RequestRecord[] Record { get; set; }
    }

    public class RequestRecord
    {
        public String RecordID { get; set; }
        public String AddressKey { get; set; }
    }

    public class GeocodeResponse
    {
        public String Version { get; set; }
        public String TransmissionReference { get; set; }
        public String Results { get; set; }
        public String TotalRecords { get; set; }
        public ResponseRecord[] Record { get; set; }
    }

    public class ResponseRecord
    {
        public String RecordID { get; set; }
        public String Results { get; set; }
        public Address Address { get; set; }
    }

    public class Address
    {
        /// <summary>
        /// Coordinates are strings, and converting them to numbers is left to the caller.
        /// </summary>
        public String Latitude { get; set; }
        public String Longitude { get; set; }
        public AddressCounty County { get; set; }
        public AddressPlace Place { get; set; }
        public AddressTimeZone TimeZone { get; set; }
        /// <summary>
        /// Carries the area and, separately, its division, each with a code, a level and a title.
        /// </summary>
        public AddressCBSA CBSA { get; set; }
        public AddressCensus Census { get; set; }
    }

    public class AddressCounty
    {
        public String Name { get; set; }
        public String Fips { get; set; }
    }

    public class AddressPlace
    {
        public String Code { get; set; }
        public String Name { get; set; }
    }

    public class AddressTimeZone
    {
        public String Name { get; set; }
        public String Code { get; set; }
    }

    public class AddressCBSA
    {
        public String Code { get; set; }
        public String Level { get; set; }
        public String Title { get; set; }
        public String CBSADivisionCode { get; set; }
        public String CBSADivisionLevel { get; set; }
        public String CBSADivisionTitle { get; set; }
    }

    public class AddressCensus
    {
        public String Block { get; set; }
        public String Tract { get; set; }
    }
}
