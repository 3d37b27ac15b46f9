// Stand-in for 011 (ValtaLia, Contact Verify)'s name check service: REST (NameCheckService JSON) and
// SOAP doNameCheck (mireDor proxy). Each full name is split by the mdName stand-in with the
// request's options. See EVCService.cs for the forms of the call.
using System;
using System.Collections.Generic;
using QuadeVik;

namespace ServiceStandIn
{
    public class EVCNameService : EVCService
    {
        protected override string RestPath { get { return "name"; } }
        protected override string Operation { get { return "doNameCheck"; } }

        protected override Dictionary<string, object> Answer(Dictionary<string, string> options, Dictionary<string, string> record, bool soap)
        {
            mdName name = new mdName();
            int hint;
            if (int.TryParse(Get(options, "OptNameHint"), out hint))
                name.SetPrimaryNameHint((mdName.eNameHints)hint);
            name.SetSalutationPrefix(Get(options, "OptSalutationPrefix"));
            name.SetSalutationSuffix(Get(options, "OptSalutationSuffix"));
            name.SetSalutationSlug(Get(options, "OptSalutationSlug"));
            foreach (mdName.eSalutations s in Enum.GetValues(typeof(mdName.eSalutations)))
                name.AddSalutation(s);
            name.SetFullName(Get(record, "FullName"));
            name.Parse();
            return new Dictionary<string, object>
            {
                { "RecordID", Get(record, "RecordID") },
                { "Results", name.GetResults() },
                { "Name", new Dictionary<string, object>
                    {
                        { "Prefix", name.GetPrefix() }, { "First", name.GetFirstName() }, { "Middle", name.GetMiddleName() },
                        { "Last", name.GetLastName() }, { "Suffix", name.GetSuffix() }, { "Gender", name.GetGender() },
                        { "Prefix2", name.GetPrefix2() }, { "First2", name.GetFirstName2() }, { "Middle2", name.GetMiddleName2() },
                        { "Last2", name.GetLastName2() }, { "Suffix2", name.GetSuffix2() }, { "Gender2", name.GetGender2() },
                        { "Salutation", name.GetSalutation() },
                    } },
            };
        }
    }
}
