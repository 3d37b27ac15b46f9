using System;

namespace GlobalEmailService
{
    // request and response of the global e-mail JSON service
    public class GlobalEmailJsonRequest
    {
        public String CustomerID { get; set; }
        public String TransmissionReference { get; set; }
        public String Format { get; set; }
        public String Options { get; set; }
        /// <summary>
        /// Named Records, plural, while the address and geocoder requests use Record.
        /// </summary>
        public GlobalEmailJsonRequestRecord[] Records { get; set; }
    }

    public class GlobalEmailJsonResponse
    {
        public String Version { get; set; }
        public String TransmissionReference { get; set; }
        /// <summary>
        /// Named TransmissionResults here, where the other responses use Results.
        /// </summary>
        public String TransmissionResults { get; set; }
        public String TotalRecords { get; set; }
        public GlobalEmailJsonResponseRecord[] Records { get; set; }
    }

    public class GlobalEmailJsonResponseRecord
    {
        public String RecordID { get; set; }
        public String Results { get; set; }
        public String EmailAddress { get; set; }
        public String MailboxName { get; set; }
        public String DomainName { get; set; }
        public String TopLevelDomain { get; set; }
        public String TopLevelDomainName { get; set; }
        /// <summary>
        /// A string like every field here, not parsed as a date.
        /// </summary>
        public String DateChecked { get; set; }
    }
}
