// Stand-in for 011 (ValtaLia, Contact Verify)'s geocoder service: REST (GeocodeCheckService JSON)
// and SOAP doGeoCode (privaNor proxy). Each address key (ZIP, ZIP+4, delivery point; or a Canadian
// postal code) goes to the mdGeo stand-in, which checks its form; coordinates and places are the
// vendor's data and come back empty with the stand-in's "not found" code. See EVCService.cs.
using System.Collections.Generic;
using QuadeVik;

namespace ServiceStandIn
{
    public class EVCGeoCodeService : EVCService
    {
        protected override string RestPath { get { return "geocode"; } }
        protected override string Operation { get { return "doGeoCode"; } }

        static Dictionary<string, object> Pair(string first_, string a_, string second_, string b_)
        {
            return new Dictionary<string, object> { { first_, a_ }, { second_, b_ } };
        }

        protected override Dictionary<string, object> Answer(Dictionary<string, string> options, Dictionary<string, string> record, bool soap)
        {
            string key = Get(record, "AddressKey");
            string zip = key.Length == 6 ? key : key.Length >= 5 ? key.Substring(0, 5) : key;
            mdGeo geo = new mdGeo();
            geo.GeoPoint(zip, key.Length >= 9 ? key.Substring(5, 4) : "", key.Length >= 11 ? key.Substring(9, 2) : "");
            return new Dictionary<string, object>
            {
                { "RecordID", Get(record, "RecordID") },
                { "Results", geo.GetResults() },
                { "Address", new Dictionary<string, object>
                    {
                        { "Latitude", geo.GetLatitude() }, { "Longitude", geo.GetLongitude() },
                        { "County", Pair("Name", geo.GetCountyName(), "Fips", geo.GetCountyFips()) },
                        { "Place", Pair("Code", geo.GetPlaceCode(), "Name", geo.GetPlaceName()) },
                        { "TimeZone", Pair("Name", geo.GetTimeZone(), "Code", geo.GetTimeZoneCode()) },
                        { "CBSA", new Dictionary<string, object>
                            {
                                { "Code", geo.GetCBSACode() }, { "Level", geo.GetCBSALevel() }, { "Title", geo.GetCBSATitle() },
                                { "CBSADivisionCode", geo.GetCBSADivisionCode() }, { "CBSADivisionLevel", geo.GetCBSADivisionLevel() },
                                { "CBSADivisionTitle", geo.GetCBSADivisionTitle() },
                            } },
                        { "Census", Pair("Block", geo.GetCensusBlock(), "Tract", geo.GetCensusTract()) },
                    } },
            };
        }
    }
}
