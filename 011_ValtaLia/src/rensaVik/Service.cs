// Proxy class for the address check SOAP service, in the form wsdl.exe generates (only the operation and
// types the component calls).
namespace rensaVik {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="urn:NorviraDataAddressCheckService")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback doAddressCheckOperationCompleted;

        /// <remarks/>
        public Service() {
            this.Url = "https://address.example/v2/SOAP/Service.svc";
        }

        /// <remarks/>
        public event doAddressCheckCompletedEventHandler doAddressCheckCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:NorviraDataAddressCheckService/IService/doAddressCheck", RequestNamespace="urn:NorviraDataAddressCheckService", ResponseNamespace="urn:NorviraDataAddressCheckService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseArray doAddressCheck(RequestArray Request) {
            object[] results = this.Invoke("doAddressCheck", new object[] {
                        Request});
            return ((ResponseArray)(results[0]));
        }

        /// <remarks/>
        public void doAddressCheckAsync(RequestArray Request, object userState) {
            if ((this.doAddressCheckOperationCompleted == null)) {
                this.doAddressCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoAddressCheckOperationCompleted);
            }
            this.InvokeAsync("doAddressCheck", new object[] {
                        Request}, this.doAddressCheckOperationCompleted, userState);
        }

        /// <remarks/>
        private void OndoAddressCheckOperationCompleted(object arg) {
            if ((this.doAddressCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doAddressCheckCompleted(this, new doAddressCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoAddressCheck")]
    public class RequestArray {
        /// <remarks/>
        public string TransmissionReference { get; set; }
        /// <remarks/>
        public string CustomerID { get; set; }
        /// <remarks/>
        public string OptAddressParsed { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public RequestArrayRecord[] Record { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class RequestArrayRecord {
        /// <remarks/>
        public string RecordID { get; set; }
        /// <remarks/>
        public string LastName { get; set; }
        /// <remarks/>
        public string Company { get; set; }
        /// <remarks/>
        public string AddressLine1 { get; set; }
        /// <remarks/>
        public string AddressLine2 { get; set; }
        /// <remarks/>
        public string Suite { get; set; }
        /// <remarks/>
        public string Urbanization { get; set; }
        /// <remarks/>
        public string City { get; set; }
        /// <remarks/>
        public string State { get; set; }
        /// <remarks/>
        public string Zip { get; set; }
        /// <remarks/>
        public string Plus4 { get; set; }
        /// <remarks/>
        public string Country { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoAddressCheck")]
    public class ResponseArray {
        /// <remarks/>
        public string Version { get; set; }
        /// <remarks/>
        public string TransmissionReference { get; set; }
        /// <remarks/>
        public string Results { get; set; }
        /// <remarks/>
        public string TotalRecords { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public ResponseArrayRecord[] Record { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecord {
        /// <remarks/>
        public string RecordID { get; set; }
        /// <remarks/>
        public string Results { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddress Address { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddress {
        /// <remarks/>
        public string Address1 { get; set; }
        /// <remarks/>
        public string Address2 { get; set; }
        /// <remarks/>
        public string Suite { get; set; }
        /// <remarks/>
        public string PrivateMailBox { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressUrbanization Urbanization { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressCity City { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressState State { get; set; }
        /// <remarks/>
        public string Zip { get; set; }
        /// <remarks/>
        public string Plus4 { get; set; }
        /// <remarks/>
        public string CarrierRoute { get; set; }
        /// <remarks/>
        public string DeliveryPointCode { get; set; }
        /// <remarks/>
        public string DeliveryPointCheckDigit { get; set; }
        /// <remarks/>
        public string CongressionalDistrict { get; set; }
        /// <remarks/>
        public string AddressKey { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressCountry Country { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressType Type { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressParsed Parsed { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressUrbanization {
        /// <remarks/>
        public string Name { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressCity {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Abbreviation { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressState {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Abbreviation { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressCountry {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Abbreviation { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressType {
        /// <remarks/>
        public ResponseArrayRecordAddressTypeAddress Address { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressTypeZip Zip { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressTypeAddress {
        /// <remarks/>
        public string Code { get; set; }
        /// <remarks/>
        public string Description { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressTypeZip {
        /// <remarks/>
        public string Code { get; set; }
        /// <remarks/>
        public string Description { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressParsed {
        /// <remarks/>
        public string AddressRange { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressParsedDirection Direction { get; set; }
        /// <remarks/>
        public string StreetName { get; set; }
        /// <remarks/>
        public string Suffix { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressParsedSuite Suite { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressParsedPrivateMailbox PrivateMailbox { get; set; }
        /// <remarks/>
        public string RouteService { get; set; }
        /// <remarks/>
        public string LockBox { get; set; }
        /// <remarks/>
        public string DeliveryInstallation { get; set; }
        /// <remarks/>
        public string Garbage { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressParsedDirection {
        /// <remarks/>
        public string Pre { get; set; }
        /// <remarks/>
        public string Post { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressParsedSuite {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Range { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoAddressCheck")]
    public class ResponseArrayRecordAddressParsedPrivateMailbox {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Range { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class doAddressCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal doAddressCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public ResponseArray Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResponseArray)(this.results[0]));
            }
        }
    }
}
