using System;

namespace ValtaLia.AddressCheckService
{
    // request and response of the address check JSON service
    public class AddressRequest
    {
        /// <summary>
        /// Every property is a string, counts included. The JSON keys are these property names, so
        /// renaming a property changes the wire format.
        /// </summary>
        public String TransmissionReference { get; set; }
        public String CustomerID { get; set; }
        public String OptAddressParsed { get; set; }
        public RequestRecord[] Record { get; set; }
    }

    /// <summary>
    /// RequestRecord, ResponseRecord and Address are also declared in ValtaLia.GeocodeCheckService
    /// with other members, so code that uses both services has to qualify them by namespace.
    /// </summary>
    public class RequestRecord
    {
        public String RecordID { get; set; }
        public String LastName { get; set; }
        public String Company { get; set; }
        public String AddressLine1 { get; set; }
        public String AddressLine2 { get; set; }
        public String Suite { get; set; }
        /// <summary>
        /// This is a plain string in the request, while the response returns Urbanization, City and
        /// State as objects with a Name and, for City and State, an Abbreviation.
        /// </summary>
        public String Urbanization { get; set; }
        public String City { get; set; }
        public String State { get; set; }
        public String Zip { get; set; }
        public String Plus4 { get; set; }
        public String Country { get; set; }
    }

    public class AddressResponse
    {
        public String Version { get; set; }
        public String TransmissionReference { get; set; }
        public String Results { get; set; }
        /// <summary>
        /// This is text, not a number, so parse it before doing any arithmetic with it.
        /// </summary>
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
        public String Address1 { get; set; }
        public String Address2 { get; set; }
        /// <summary>
        /// Suite is one string here. Parsed.Suite returns it again split into Name and Range.
        /// </summary>
        public String Suite { get; set; }
        public String PrivateMailBox { get; set; }
        public AddressUrbanization Urbanization { get; set; }
        public AddressCity City { get; set; }
        public AddressState State { get; set; }
        public String Zip { get; set; }
        public String Plus4 { get; set; }
        public String CarrierRoute { get; set; }
        public String DeliveryPointCode { get; set; }
        public String DeliveryPointCheckDigit { get; set; }
        public String CongressionalDistrict { get; set; }
        /// <summary>
        /// The geocoder request takes a field with the same name, AddressKey, as its only input
        /// besides RecordID.
        /// </summary>
        public String AddressKey { get; set; }
        public AddressCountry Country { get; set; }
        /// <summary>
        /// Holds two code/description pairs, one for the address and one for the ZIP.
        /// </summary>
        public AddressType Type { get; set; }
        public AddressParsed Parsed { get; set; }
    }

    public class AddressUrbanization
    {
        public String Name { get; set; }
    }

    public class AddressCity
    {
        public String Name { get; set; }
        public String Abbreviation { get; set; }
    }

    public class AddressState
    {
        public String Name { get; set; }
        public String Abbreviation { get; set; }
    }

    public class AddressCountry
    {
        public String Name { get; set; }
        public String Abbreviation { get; set; }
    }

    public class AddressType
    {
        public AddressTypeAddress Address { get; set; }
        public AddressTypeZip Zip { get; set; }
    }

    public class AddressTypeAddress
    {
        public String Code { get; set; }
        public String Description { get; set; }
    }

    public class AddressTypeZip
    {
        public String Code { get; set; }
        public String Description { get; set; }
    }

    public class AddressParsed
    {
        public String AddressRange { get; set; }
        public AddressParsedDirection Direction { get; set; }
        public String StreetName { get; set; }
        public String Suffix { get; set; }
        public AddressParsedSuite Suite { get; set; }
        public AddressParsedPrivateMailbox PrivateMailbox { get; set; }
        public String RouteService { get; set; }
        public String LockBox { get; set; }
        public String DeliveryInstallation { get; set; }
        public String Garbage { get; set; }
    }

    public class AddressParsedDirection
    {
        public String Pre { get; set; }
        public String Post { get; set; }
    }

    public class AddressParsedSuite
    {
        public String Name { get; set; }
        public String Range { get; set; }
    }

    public class AddressParsedPrivateMailbox
    {
        public String Name { get; set; }
        public String Range { get; set; }
    }
}
