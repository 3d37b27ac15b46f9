// Stand-in for the vendor's mdEmail engine (e-mail checker). It checks and corrects the address's
// syntax and splits it into mailbox, domain and top-level domain; mailbox and domain lookups need
// the vendor's data and services, so a well-formed address is reported as unverified.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class mdEmail : mdEngineBase
    {
        public enum InitializeResult { eIROK = 0, eIRError = 1, eIRFileNotFound = 2 }
        public enum eMailboxLookupMode { None = 0, Express = 1, Premium = 2 }

        static readonly Dictionary<string, string> TopLevelDomains = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "com", "Commercial" }, { "net", "Network" }, { "org", "Organization" }, { "edu", "Educational" },
            { "gov", "US Government" }, { "mil", "US Military" }, { "int", "International" }, { "info", "Information" },
            { "biz", "Business" }, { "us", "United States" }, { "ca", "Canada" }, { "uk", "United Kingdom" },
        };

        bool CorrectSyntax = true, StandardizeCasing = true;
        string Email = "", MailBox = "", Domain = "", Tld = "", Results = "";

        public void SetPathToEmailFiles(string path_) { DataPath = path_; }
        public void SetWSMailboxLookup(eMailboxLookupMode mode_) { }
        public void SetCorrectSyntax(bool v_) { CorrectSyntax = v_; }
        public void SetDatabaseLookup(bool v_) { }
        public void SetFuzzyLookup(bool v_) { }
        public void SetStandardizeCasing(bool v_) { StandardizeCasing = v_; }
        public void SetUpdateDomain(bool v_) { }

        public InitializeResult InitializeDataFiles()
        {
            return CheckPath(DataPath) ? InitializeResult.eIROK : InitializeResult.eIRFileNotFound;
        }

        /// <summary>
        /// Codes: ES01 well-formed, ES03 unverified (no lookup made), ES10 syntax corrected,
        /// EE01 bad syntax, EE04 blank.
        /// </summary>
        public bool VerifyEmail(string email_)
        {
            Email = MailBox = Domain = Tld = "";
            string e = (email_ ?? "").Trim();
            string corrected = CorrectSyntax ? Regex.Replace(e, @"\s+", "").Replace(",", ".").Replace("..", ".").TrimEnd('.') : e;
            if (e == "")
            {
                Results = "EE04";
                return false;
            }
            Match m = Regex.Match(corrected, @"^([A-Za-z0-9!#$%&'*+/=?^_`{|}~.-]+)@((?:[A-Za-z0-9-]+\.)+([A-Za-z]{2,}))$");
            if (!m.Success || m.Groups[1].Value.StartsWith(".") || m.Groups[1].Value.EndsWith("."))
            {
                Results = "EE01";
                return false;
            }
            MailBox = m.Groups[1].Value;
            Domain = m.Groups[2].Value;
            Tld = m.Groups[3].Value;
            if (StandardizeCasing)
            {
                Domain = Domain.ToLowerInvariant();
                Tld = Tld.ToLowerInvariant();
            }
            Email = MailBox + "@" + Domain;
            Results = "ES01,ES03" + (corrected != e ? ",ES10" : "");
            return true;
        }

        public string GetResults() { return Results; }
        public string GetEmailAddress() { return Email; }
        public string GetMailBoxName() { return MailBox; }
        public string GetDomainName() { return Domain; }
        public string GetTopLevelDomain() { return Tld; }

        public string GetTopLevelDomainDescription()
        {
            string d;
            return TopLevelDomains.TryGetValue(Tld, out d) ? d : "";
        }
    }
}
