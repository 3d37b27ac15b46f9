// Stand-in for 011 (ValtaLia, Contact Verify)'s residential/business delivery indicator service:
// REST (RBDICheckService JSON) and SOAP doRBDI (sylaFen proxy). Whether an address key is a home or
// a business is the vendor's data, so each key of valid form gets DS03 (unknown) and a key that is
// no ZIP+4 address key gets no code. See EVCService.cs.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ServiceStandIn
{
    public class EVCRBDIService : EVCService
    {
        protected override string RestPath { get { return "rbdi"; } }
        protected override string Operation { get { return "doRBDI"; } }

        protected override Dictionary<string, object> Answer(Dictionary<string, string> options, Dictionary<string, string> record, bool soap)
        {
            bool key = Regex.IsMatch(Get(record, "AddressKey"), @"^\d{9}(\d{2})?$");
            return new Dictionary<string, object>
            {
                { "RecordID", Get(record, "RecordID") },
                { "Address", new Dictionary<string, object> { { "Results", key ? "DS03" : "" } } },
            };
        }
    }
}
