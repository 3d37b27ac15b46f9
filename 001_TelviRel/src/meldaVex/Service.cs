// SOAP client of the token service, written from its caller (PersonatorTokenServer.cs):
// QueryCustomerInfo(licence, product, packages) -> QueryCustomerInfoResponse, document/literal
// wrapped; the answer's elements are in the operation's namespace (no XmlType namespace here).
namespace meldaVex {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// This action has no interface segment, unlike doContactVerify. In wrapped style the
        /// parameter names license, product and packages are the element names sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/QueryCustomerInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public QueryCustomerInfoResponse QueryCustomerInfo(string license, string product, string packages) {
            object[] results = this.Invoke("QueryCustomerInfo", new object[] { license, product, packages });
            return ((QueryCustomerInfoResponse)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    public class QueryCustomerInfoResponse {
        public string Result { get; set; }
        /// <summary>
        /// A missing element leaves 0, and non-integer text makes deserialization throw.
        /// </summary>
        public int TotalPackageRecords { get; set; }
        /// <summary>
        /// The attribute writes the records as repeated PackageRecord elements with no wrapper.
        /// When none are present the array is null, not empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PackageRecord")]
        public PackageRecord[] PackageRecord { get; set; }
    }

    [System.SerializableAttribute()]
    public class PackageRecord {
        public string Package { get; set; }
        public string Status { get; set; }
    }

    [System.SerializableAttribute()]
    public class PurchaseCreditsResponse {
        public string Result { get; set; }
    }
}
