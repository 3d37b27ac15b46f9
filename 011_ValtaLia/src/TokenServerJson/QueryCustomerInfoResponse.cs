/*
 * Response to a customer-info query: a Result string, CustomerId and TotalCredits, then
 * ProductRecord and PackageRecord arrays with their own counts.
 */
using System;

namespace TokenServerJson
{
    // response
    public class  QueryCustomerInfoResponse
    {
        public String Result { get; set; }
        public String CustomerId { get; set; }
        /// <summary>
        /// TotalCredits is a long while the per-product credit fields are int.
        /// </summary>
        public long TotalCredits { get; set; }
        /// <summary>
        /// Counts are separate ints; nothing here checks them against the array lengths.
        /// </summary>
        public int TotalProductRecords { get; set; }
        public int TotalPackageRecords { get; set; }
        public ProductRecord[] ProductRecord { get; set; }
        public PackageRecord[] PackageRecord { get; set; }
    }
    
    // products
    public class ProductRecord
    {
        public String Product { get; set;  }
        public String ExpirationDate { get; set; }
        public int CreditsEntitled { get; set; }
        public int CreditsUsed { get; set; }
        public int CreditsRemaining { get; set; }
        public String Status { get; set; }
        public String Message { get; set; }
    }

    // packages
    public class PackageRecord
    {
        public String Package { get; set; }
        public String Status { get; set;  }
    }
}
