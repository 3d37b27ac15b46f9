// Proxy class for the geocoder SOAP service, in the form wsdl.exe generates (only the operation and
// types the component calls).
namespace privaNor {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="urn:NorviraDataGeoCodeService")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback doGeoCodeOperationCompleted;

        /// <remarks/>
        public Service() {
            this.Url = "https://geocoder.example/v2/SOAP/Service.svc";
        }

        /// <remarks/>
        public event doGeoCodeCompletedEventHandler doGeoCodeCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:NorviraDataGeoCodeService/IService/doGeoCode", RequestNamespace="urn:NorviraDataGeoCodeService", ResponseNamespace="urn:NorviraDataGeoCodeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseArray doGeoCode(RequestArray Request) {
            object[] results = this.Invoke("doGeoCode", new object[] {
                        Request});
            return ((ResponseArray)(results[0]));
        }

        /// <remarks/>
        public void doGeoCodeAsync(RequestArray Request, object userState) {
            if ((this.doGeoCodeOperationCompleted == null)) {
                this.doGeoCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoGeoCodeOperationCompleted);
            }
            this.InvokeAsync("doGeoCode", new object[] {
                        Request}, this.doGeoCodeOperationCompleted, userState);
        }

        /// <remarks/>
        private void OndoGeoCodeOperationCompleted(object arg) {
            if ((this.doGeoCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doGeoCodeCompleted(this, new doGeoCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoGeoCode")]
    public class RequestArray {
        /// <remarks/>
        public string TransmissionReference { get; set; }
        /// <remarks/>
        public string CustomerID { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public RequestArrayRecord[] Record { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
    public class RequestArrayRecord {
        /// <remarks/>
        public string RecordID { get; set; }
        /// <remarks/>
        public string AddressKey { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoGeoCode")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
    public class ResponseArrayRecordAddress {
        /// <remarks/>
        public string Latitude { get; set; }
        /// <remarks/>
        public string Longitude { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressCounty County { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressPlace Place { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressTimeZone TimeZone { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressCBSA CBSA { get; set; }
        /// <remarks/>
        public ResponseArrayRecordAddressCensus Census { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
    public class ResponseArrayRecordAddressCounty {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Fips { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
    public class ResponseArrayRecordAddressPlace {
        /// <remarks/>
        public string Code { get; set; }
        /// <remarks/>
        public string Name { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
    public class ResponseArrayRecordAddressTimeZone {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Code { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
    public class ResponseArrayRecordAddressCBSA {
        /// <remarks/>
        public string Code { get; set; }
        /// <remarks/>
        public string Level { get; set; }
        /// <remarks/>
        public string Title { get; set; }
        /// <remarks/>
        public string CBSADivisionCode { get; set; }
        /// <remarks/>
        public string CBSADivisionLevel { get; set; }
        /// <remarks/>
        public string CBSADivisionTitle { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoGeoCode")]
    public class ResponseArrayRecordAddressCensus {
        /// <remarks/>
        public string Block { get; set; }
        /// <remarks/>
        public string Tract { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class doGeoCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal doGeoCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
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
