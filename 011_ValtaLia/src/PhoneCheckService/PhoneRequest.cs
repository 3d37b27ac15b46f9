/*
 * Request shape for a batch phone check: TransmissionReference and CustomerID for the batch, and
 * one RecordID and Phone pair per number.
 */
using System;

namespace PhoneCheckService
{
    public class PhoneRequest
    {
        public String TransmissionReference { get; set; }
        public String CustomerID { get; set; }

        public PhoneRequestRecord[] Record { get; set; }
    }

    public class PhoneRequestRecord
    {
        public String RecordID { get; set; }
        public String Phone { get; set; }
    }
}
