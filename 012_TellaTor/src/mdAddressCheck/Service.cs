// The address-check SOAP proxy that AddressCheckService.cs calls; no folder had it. Written for this build
// from its callers, in the shape wsdl.exe gives a proxy: Service.doAddressCheck(RequestArray) -> ResponseArray.
namespace mdAddressCheck {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="urn:mivoVio:AddressCheck")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public Service() {
            this.Url = "https://address-service.example/v2/SOAP/AddressCheck";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:mivoVio:AddressCheck/doAddressCheck", RequestNamespace="urn:mivoVio:AddressCheck", ResponseNamespace="urn:mivoVio:AddressCheck", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseArray doAddressCheck(RequestArray Request) {
            object[] results = this.Invoke("doAddressCheck", new object[] {
                        Request});
            return ((ResponseArray)(results[0]));
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio:AddressCheck")]
    public class RequestArray {

        /// <remarks/>
        public string CustomerID { get; set; }

        /// <remarks/>
        public RequestArrayRecord[] Record { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio:AddressCheck")]
    public class RequestArrayRecord {

        /// <remarks/>
        public string AddressLine1 { get; set; }

        /// <remarks/>
        public string AddressLine2 { get; set; }

        /// <remarks/>
        public string City { get; set; }

        /// <remarks/>
        public string State { get; set; }

        /// <remarks/>
        public string Zip { get; set; }

        /// <remarks/>
        public string Plus4 { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio:AddressCheck")]
    public class ResponseArray {

        /// <remarks/>
        public string Version { get; set; }

        /// <remarks/>
        public string Results { get; set; }

        /// <remarks/>
        public ResponseArrayRecord[] Record { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio:AddressCheck")]
    public class ResponseArrayRecord {

        /// <remarks/>
        public string Results { get; set; }

        /// <remarks/>
        public ResponseArrayRecordAddress Address { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio:AddressCheck")]
    public class ResponseArrayRecordAddress {

        /// <remarks/>
        public ResponseArrayRecordAddressCountry Country { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio:AddressCheck")]
    public class ResponseArrayRecordAddressCountry {

        /// <remarks/>
        public string Abbreviation { get; set; }

        /// <remarks/>
        public string Name { get; set; }
    }
}
