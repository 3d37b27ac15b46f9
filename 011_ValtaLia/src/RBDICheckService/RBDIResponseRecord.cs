/*
 * Response shape for a batch RBDI check: batch-level Version, TransmissionReference, Results and
 * TotalRecords, then one record per RecordID whose only detail is the Results string inside its
 * Address object.
 */
using System;

namespace RBDICheckService
{
    // response
    public class RBDIResponse
    {
        public String Version {
            get; set; }
        public String TransmissionReference {
            get; set; }
        public String Results {
            get; set; }
        public String TotalRecords { 
            get; set;
        }
        public RBDIResponseRecord[] Record {
            get; set;
        }
    }

    public class RBDIResponseRecord
    {
        public String RecordID {
            get; set; }
        public Address Address { 
            get; set;
        }
    }

    // address
    public class Address
    {
        public String Results {
            get; set; }
    }
}
