/*
 * Request shape for a batch name check: TransmissionReference, CustomerID and the Opt option
 * strings apply to the whole batch, and Record holds the names.
 */
using System;

namespace NameCheckService
{
    public class NameRequest
    {
        public String TransmissionReference { get; set; }
        public String CustomerID { get; set; }

        public String OptCorrectSpelling { get; set; }
        public String OptNameHint { get; set; }
        public String OptGenderAggression { get; set; }
        public String OptGenderPopulation { get; set; }
        public String OptSalutationPrefix { get; set; }
        public String OptSalutationSuffix { get; set; }
        public String OptSalutationSlug { get; set; }

        /// <summary>
        /// Each entry pairs a caller-set RecordID with the FullName text to check.
        /// </summary>
        public NameRequestRecord[] Record { get; set; }
    }

    public class NameRequestRecord
    {
        public String RecordID { get; set; }
        public String FullName { get; set; }
    }
}
