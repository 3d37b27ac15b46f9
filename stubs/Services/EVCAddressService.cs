// Stand-in for 011 (ValtaLia, Contact Verify)'s address check service: REST (AddressCheckService
// JSON) and SOAP doAddressCheck (rensaVik proxy). Each address is parsed, standardised and judged by
// the mdAddr stand-in; facts from postal reference data come back empty. See EVCService.cs.
using System.Collections.Generic;
using QuadeVik;

namespace ServiceStandIn
{
    public class EVCAddressService : EVCService
    {
        protected override string RestPath { get { return "address"; } }
        protected override string Operation { get { return "doAddressCheck"; } }

        static Dictionary<string, object> Pair(string first_, string a_, string second_, string b_)
        {
            return new Dictionary<string, object> { { first_, a_ }, { second_, b_ } };
        }

        protected override Dictionary<string, object> Answer(Dictionary<string, string> options, Dictionary<string, string> record, bool soap)
        {
            mdAddr addr = new mdAddr();
            addr.SetLastName(Get(record, "LastName"));
            addr.SetCompany(Get(record, "Company"));
            addr.SetAddress(Get(record, "AddressLine1"));
            addr.SetAddress2(Get(record, "AddressLine2"));
            addr.SetSuite(Get(record, "Suite"));
            addr.SetUrbanization(Get(record, "Urbanization"));
            addr.SetCity(Get(record, "City"));
            addr.SetState(Get(record, "State"));
            addr.SetZip(Get(record, "Zip"));
            addr.SetPlus4(Get(record, "Plus4"));
            addr.SetCountryCode(Get(record, "Country"));
            addr.VerifyAddress();
            bool parsed = Get(options, "OptAddressParsed").ToLower() == "true";
            return new Dictionary<string, object>
            {
                { "RecordID", Get(record, "RecordID") },
                { "Results", addr.GetResults() },
                { "Address", new Dictionary<string, object>
                    {
                        { "Address1", addr.GetAddress() }, { "Address2", addr.GetAddress2() }, { "Suite", addr.GetSuite() },
                        { "PrivateMailBox", addr.GetPrivateMailbox() },
                        { "Urbanization", new Dictionary<string, object> { { "Name", addr.GetUrbanization() } } },
                        { "City", Pair("Name", addr.GetCity(), "Abbreviation", addr.GetCityAbbreviation()) },
                        { "State", Pair("Name", "", "Abbreviation", addr.GetState()) },
                        { "Zip", addr.GetZip() }, { "Plus4", addr.GetPlus4() }, { "CarrierRoute", addr.GetCarrierRoute() },
                        { "DeliveryPointCode", addr.GetDeliveryPointCode() }, { "DeliveryPointCheckDigit", addr.GetDeliveryPointCheckDigit() },
                        { "CongressionalDistrict", addr.GetCongressionalDistrict() }, { "AddressKey", addr.GetAddressKey() },
                        { "Country", Pair("Name", "", "Abbreviation", addr.GetCountryCode()) },
                        { "Type", new Dictionary<string, object>
                            {
                                { "Address", Pair("Code", addr.GetAddressTypeCode(), "Description", addr.GetAddressTypeString()) },
                                { "Zip", Pair("Code", addr.GetZipType(), "Description", "") },
                            } },
                        { "Parsed", new Dictionary<string, object>
                            {
                                { "AddressRange", parsed ? addr.GetParsedAddressRange() : "" },
                                { "Direction", Pair("Pre", parsed ? addr.GetParsedPreDirection() : "", "Post", parsed ? addr.GetParsedPostDirection() : "") },
                                { "StreetName", parsed ? addr.GetParsedStreetName() : "" },
                                { "Suffix", parsed ? addr.GetParsedSuffix() : "" },
                                { "Suite", Pair("Name", parsed ? addr.GetParsedSuiteName() : "", "Range", parsed ? addr.GetParsedSuiteRange() : "") },
                                { "PrivateMailbox", Pair("Name", parsed ? addr.GetParsedPrivateMailboxName() : "", "Range", parsed ? addr.GetParsedPrivateMailboxNumber() : "") },
                                { "RouteService", parsed ? addr.GetParsedRouteService() : "" },
                                { "LockBox", parsed ? addr.GetParsedLockBox() : "" },
                                { "DeliveryInstallation", parsed ? addr.GetParsedDeliveryInstallation() : "" },
                                { "Garbage", parsed ? addr.GetParsedGarbage() : "" },
                            } },
                    } },
            };
        }
    }
}
