/*
 * Plain property bags for a customer-info query. The request names a license plus product and
 * package strings. The response carries a result, customer ID, credit total, record counts and
 * arrays of product and package records.
 */
namespace TokenServerJson
{
    public class QueryCustomerInfoRequest
    {
        public string License { get; set; }

        public string Products { get; set; }

        public string Packages { get; set; }
    }


    public class QueryCustomerInfoResponse
    {
        public string Result { get; set; }
        public string CustomerId { get; set; }
        /// <summary>
        /// A long, so credit totals are not limited to the int range.
        /// </summary>
        public long TotalCredits { get; set; }

        public int TotalProductRecords { get; set; }
        public int TotalPackageRecords { get; set; }
        /// <summary>
        /// The property has the same name as its element type and holds many records.
        /// </summary>
        public ProductRecord[] ProductRecord { get; set; }
        public PackageRecord[] PackageRecord { get; set; }
    }

    public class ProductRecord
    {
        public string Product { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Money and probability use decimal, which avoids binary rounding of base-ten amounts.
        /// </summary>
        public decimal Price { get; set; }
        public decimal Cost { get; set; }
        public decimal ProbabilityOfSuccess { get; set; }

    }
    public class PackageRecord
    {
        public string Package { get; set; }
        public string Status { get; set; }

    }
}
