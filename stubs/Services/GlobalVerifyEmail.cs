// Stand-in for the global e-mail service that 010_TalraZo (TalraZo.GlobalEmailService and
// GlobalOnPremiseEmail, GlobalVerifySettings.GlobalEmailV4Url = .../GlobalEmail/doGlobalEmail) posts
// JSON batches to. Each answer record is computed from its request record: the address is checked
// for form (one @, a dotted domain), split into mailbox, domain and top-level domain, and dated
// today. Results: ES01 for a well-formed address, EE01 otherwise. No mailbox lookups, no licence
// logic.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace ServiceStandIn
{
    public class GlobalVerifyEmail : IServiceStandIn
    {
        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && request.HttpMethod == "POST"
                && path.EndsWith("/GlobalEmail/doGlobalEmail", StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            return GlobalVerifyJson.Answer(body, "4.0.0.1", (req, rec, r) =>
            {
                string email = ServiceJson.Str(rec, "Email").Trim();
                Match m = Regex.Match(email, @"^([^@\s]+)@(([^@\s.]+\.)*)([^@\s.]+)$");
                bool ok = m.Success && m.Groups[2].Value != "";
                r["EmailAddress"] = email;
                if (ok)
                {
                    r["MailboxName"] = m.Groups[1].Value;
                    r["DomainName"] = m.Groups[2].Value.TrimEnd('.');
                    r["TopLevelDomain"] = m.Groups[4].Value;
                }
                r["DateChecked"] = DateTime.Today.ToString("yyyy-MM-dd");
                r["Results"] = ok ? "ES01" : "EE01";
            });
        }
    }
}
