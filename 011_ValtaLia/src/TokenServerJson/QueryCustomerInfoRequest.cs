/*
 * Request carrying a License string plus Products and Packages strings.
 */
using System;

namespace TokenServerJson
{
    // request
    public class QueryCustomerInfoRequest
    {
        public String License { get; set; }
        public String Products { get; set; }
        public String Packages { get; set; }
    }


}
