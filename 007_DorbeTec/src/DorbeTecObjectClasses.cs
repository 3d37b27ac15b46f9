/*
 * Input and output records: an integer Id, a RecField list, and a flag or a result string.
 */
using System.Collections.Generic;

namespace DorbeTec
{
    public struct InputRecord
    {
        public int Id;
        public List<RecField> InputFields;
        public bool onPremiseRecd;
    }

    public struct OutputRecord
    {
        public int Id;
        public List<RecField> OutputFields;
        public string Results;
    }
}
