/*
 * Response shape for a batch name check: batch-level Version, TransmissionReference, Results and
 * TotalRecords, then one NameResponseRecord per record holding its RecordID, its own Results
 * string and a Name with the split parts.
 */
using System;

namespace NameCheckService
{
    public class NameResponse
    {
        public String Version { get; set; }
        public String TransmissionReference { get; set; }
        public String Results { get; set; }

        /// <summary>
        /// Kept as a string, so callers must parse it to use it as a count.
        /// </summary>
        public String TotalRecords { get; set; }

        public NameResponseRecord[] Record { get; set; }
    }

    public class NameResponseRecord
    {
        public String RecordID { get; set; }
        public String Results { get; set; }

        public Name Name { get; set; }
    }

    public class Name
    {
        /// <summary>
        /// Parts come in pairs (First and First2, Last and Last2, and so on); Salutation has no
        /// second variant.
        /// </summary>
        public String Prefix { get; set; }
        public String Prefix2 { get; set; }
        public String First { get; set; }
        public String First2 { get; set; }
        public String Middle { get; set; }
        public String Middle2 { get; set; }
        public String Last { get; set; }
        public String Last2 { get; set; }
        public String Suffix { get; set; }
        public String Suffix2 { get; set; }
        public String Gender { get; set; }
        public String Gender2 { get; set; }
        public String Salutation { get; set; }
    }
}
