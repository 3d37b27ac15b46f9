// SOAP client of the contact verification service, written from its callers (PersonatorService.cs):
// doContactVerify(Request) -> Response, document/literal; Response and ResponseRecord are in
// NorviraDirectDataService.cs. RequestRecord has one property per input combo of the editor (the
// combo's name less "cbIn"), matched by name in PersonatorData.InitInputFieldNameList and
// PersonatorService.SetInputRequests.
namespace garvaVia {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "ServicemdContactVerifySOAP", Namespace = "http://tempuri.org/")]
    public class ServicemdContactVerifySOAP : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The action string, both namespaces and the method name form the wire contract. In
        /// wrapped style the method name becomes the request element, so renaming the method breaks
        /// calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IService/doContactVerify", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Response doContactVerify([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] Request request) {
            // The name passed to Invoke must match this method's name. A SOAP fault surfaces as a
            // SoapException, not a null result.
            object[] results = this.Invoke("doContactVerify", new object[] { request });
            return ((Response)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/WcfServiceMD.mdContactVerify")]
    public class Request {
        /// <summary>
        /// Members are in alphabetical order, and the XmlSerializer writes them in that order. A
        /// data-contract service expects that order by default, so new members belong in sequence.
        /// </summary>
        public string Actions { get; set; }
        public string Columns { get; set; }
        public string CustomerID { get; set; }
        public string Options { get; set; }
        public RequestRecord[] Records { get; set; }
        public string TransmissionReference { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/WcfServiceMD.mdContactVerify")]
    public class RequestRecord {
        /// <summary>
        /// A property left null is not written at all, so an unmapped input never reaches the
        /// service.
        /// </summary>
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string BirthDay { get; set; }
        public string BirthMonth { get; set; }
        public string BirthYear { get; set; }
        public string City { get; set; }
        public string CompanyName { get; set; }
        public string Country { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string FreeForm { get; set; }
        public string FullName { get; set; }
        public string IPAddress { get; set; }
        public string LastName { get; set; }
        public string PhoneNumber { get; set; }
        public string PostalCode { get; set; }
        public string RecordID { get; set; }
        public string Reserved { get; set; }
        public string SocialSecurity { get; set; }
        public string State { get; set; }
    }
}
