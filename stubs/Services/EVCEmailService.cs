// Stand-in for 011 (ValtaLia, Contact Verify)'s global e-mail service: REST (GlobalEmailService
// JSON) and SOAP doGlobalEmail (zaltaTra proxy). Each address is checked and split by the mdEmail
// stand-in; mailbox lookups are the vendor's, so a well-formed address is reported unverified.
// See EVCService.cs.
using System;
using System.Collections.Generic;
using QuadeVik;

namespace ServiceStandIn
{
    public class EVCEmailService : EVCService
    {
        protected override string RestPath { get { return "email"; } }
        protected override string Operation { get { return "doGlobalEmail"; } }
        protected override string RecordList { get { return "Records"; } }
        protected override string TransmissionResults { get { return "TransmissionResults"; } }

        protected override Dictionary<string, object> Answer(Dictionary<string, string> options, Dictionary<string, string> record, bool soap)
        {
            mdEmail email = new mdEmail();
            email.VerifyEmail(Get(record, "Email"));
            return new Dictionary<string, object>
            {
                { "RecordID", Get(record, "RecordID") },
                { "Results", email.GetResults() },
                { "EmailAddress", email.GetEmailAddress() },
                { "MailboxName", email.GetMailBoxName() },
                { "DomainName", email.GetDomainName() },
                { "TopLevelDomain", email.GetTopLevelDomainDescription() },
                { "TopLevelDomainName", email.GetTopLevelDomain() },
                { "DateChecked", DateTime.UtcNow.ToString("yyyy-MM-dd") },
            };
        }
    }
}
