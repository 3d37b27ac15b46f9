/*
 * Request shape for a batch RBDI check: TransmissionReference and CustomerID for the batch, and
 * per record a RecordID with an AddressKey string.
 */
using System;

namespace RBDICheckService
{
    // request
    public class RBDIRequest
    {
        public String TransmissionReference {
            get; set; }
        public String CustomerID { 
            get; set; }
        public RBDIRequestRecord[] Record { 
            get; set; }
    }

    public class RBDIRequestRecord
    {
        public String RecordID {
            get; set; }
        public String AddressKey { get; set;  }
    }
}
