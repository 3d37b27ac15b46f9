// Proxy class for the global e-mail SOAP service, in the form wsdl.exe generates (only the operation and
// types the component calls).
namespace zaltaTra {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="urn:NorviraDataGlobalEmailService")]
    public class GlobalEmailSOAP : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback doGlobalEmailOperationCompleted;

        /// <remarks/>
        public GlobalEmailSOAP() {
            this.Url = "https://globalemail.example/v4/SOAP/Service.svc";
        }

        /// <remarks/>
        public event doGlobalEmailCompletedEventHandler doGlobalEmailCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:NorviraDataGlobalEmailService/IService/doGlobalEmail", RequestNamespace="urn:NorviraDataGlobalEmailService", ResponseNamespace="urn:NorviraDataGlobalEmailService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response doGlobalEmail(Request Request) {
            object[] results = this.Invoke("doGlobalEmail", new object[] {
                        Request});
            return ((Response)(results[0]));
        }

        /// <remarks/>
        public void doGlobalEmailAsync(Request Request, object userState) {
            if ((this.doGlobalEmailOperationCompleted == null)) {
                this.doGlobalEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoGlobalEmailOperationCompleted);
            }
            this.InvokeAsync("doGlobalEmail", new object[] {
                        Request}, this.doGlobalEmailOperationCompleted, userState);
        }

        /// <remarks/>
        private void OndoGlobalEmailOperationCompleted(object arg) {
            if ((this.doGlobalEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doGlobalEmailCompleted(this, new doGlobalEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoGlobalEmail")]
    public class Request {
        /// <remarks/>
        public string TransmissionReference { get; set; }
        /// <remarks/>
        public string CustomerID { get; set; }
        /// <remarks/>
        public string Options { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Records")]
        public RequestRecord[] Records { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoGlobalEmail")]
    public class RequestRecord {
        /// <remarks/>
        public string RecordID { get; set; }
        /// <remarks/>
        public string Email { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoGlobalEmail")]
    public class Response {
        /// <remarks/>
        public string Version { get; set; }
        /// <remarks/>
        public string TransmissionReference { get; set; }
        /// <remarks/>
        public string TransmissionResults { get; set; }
        /// <remarks/>
        public string TotalRecords { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Records")]
        public ResponseRecord[] Records { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoGlobalEmail")]
    public class ResponseRecord {
        /// <remarks/>
        public string RecordID { get; set; }
        /// <remarks/>
        public string Results { get; set; }
        /// <remarks/>
        public string EmailAddress { get; set; }
        /// <remarks/>
        public string MailboxName { get; set; }
        /// <remarks/>
        public string DomainName { get; set; }
        /// <remarks/>
        public string TopLevelDomain { get; set; }
        /// <remarks/>
        public string TopLevelDomainName { get; set; }
        /// <remarks/>
        public string DateChecked { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class doGlobalEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal doGlobalEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public Response Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Response)(this.results[0]));
            }
        }
    }
}
