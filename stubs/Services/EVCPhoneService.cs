// Stand-in for 011 (ValtaLia, Contact Verify)'s phone check service: REST (PhoneCheckService JSON)
// and SOAP doPhoneCheck (calteRel proxy). Each number is split and checked by the mdPhone stand-in
// (North American Numbering Plan rules); the place behind a number is the vendor's data and comes
// back empty. See EVCService.cs.
using System.Collections.Generic;
using QuadeVik;

namespace ServiceStandIn
{
    public class EVCPhoneService : EVCService
    {
        protected override string RestPath { get { return "phone"; } }
        protected override string Operation { get { return "doPhoneCheck"; } }

        protected override Dictionary<string, object> Answer(Dictionary<string, string> options, Dictionary<string, string> record, bool soap)
        {
            mdPhone phone = new mdPhone();
            phone.Lookup(Get(record, "Phone"), "");
            return new Dictionary<string, object>
            {
                { "RecordID", Get(record, "RecordID") },
                { "Results", phone.GetResults() },
                { "Phone", new Dictionary<string, object>
                    {
                        { "AreaCode", phone.GetAreaCode() }, { "NewAreaCode", phone.GetNewAreaCode() }, { "Prefix", phone.GetPrefix() },
                        { "Suffix", phone.GetSuffix() }, { "Extension", phone.GetExtension() }, { "City", phone.GetCity() },
                        { "State", phone.GetState() },
                        { "Country", new Dictionary<string, object> { { "Abbreviation", phone.GetCountryCode() }, { "Name", "" } } },
                        // The SOAP record calls it TimeZone, the JSON record Timezone.
                        { soap ? "TimeZone" : "Timezone", new Dictionary<string, object> { { "Name", phone.GetTimeZone() }, { "Code", phone.GetTimeZoneCode() } } },
                    } },
            };
        }
    }
}
