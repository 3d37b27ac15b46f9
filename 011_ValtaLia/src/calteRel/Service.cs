namespace calteRel {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="urn:NorviraDataPhoneCheckService")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback doPhoneCheckOperationCompleted;

        /// <remarks/>
        public Service() {
            this.Url = "https://phonecheck.example/v2/SOAP/Service.svc";
        }
        
        /// <remarks/>
        public event doPhoneCheckCompletedEventHandler doPhoneCheckCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:NorviraDataPhoneCheckService/IService/doPhoneCheck", RequestNamespace="urn:NorviraDataPhoneCheckService", ResponseNamespace="urn:NorviraDataPhoneCheckService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseArray doPhoneCheck(RequestArray Request) {
            object[] results = this.Invoke("doPhoneCheck", new object[] {
                        Request});
            return ((ResponseArray)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindoPhoneCheck(RequestArray Request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("doPhoneCheck", new object[] {
                        Request}, callback, asyncState);
        }
        
        /// <remarks/>
        public ResponseArray EnddoPhoneCheck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResponseArray)(results[0]));
        }

        /// <remarks/>
        public void doPhoneCheckAsync(RequestArray Request) {
            this.doPhoneCheckAsync(Request, null);
        }
        
        /// <remarks/>
        public void doPhoneCheckAsync(RequestArray Request, object userState) {
            if ((this.doPhoneCheckOperationCompleted == null)) {
                this.doPhoneCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoPhoneCheckOperationCompleted);
            }
            this.InvokeAsync("doPhoneCheck", new object[] {
                        Request}, this.doPhoneCheckOperationCompleted, userState);
        }
        
        /// <remarks/>
        private void OndoPhoneCheckOperationCompleted(object arg) {
            if ((this.doPhoneCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doPhoneCheckCompleted(this, new doPhoneCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoPhoneCheck")]
    public class RequestArray {
        
        private string transmissionReferenceField;
        
        private string customerIDField;
        
        private RequestArrayRecord[] recordField;
        
        /// <remarks/>
        public string TransmissionReference {
            get {
                return this.transmissionReferenceField;
            }
            set {
                this.transmissionReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public RequestArrayRecord[] Record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoPhoneCheck")]
    public class RequestArrayRecord {
        
        private string recordIDField;

        private string phoneField;

        /// <remarks/>
        public string RecordID {
            get {
                return this.recordIDField;
            }
            set {
                this.recordIDField = value;
            }
        }
        
        /// <remarks/>
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoPhoneCheck")]
    public class ResponseArray {
        
        private string versionField;
        
        private string transmissionReferenceField;
        
        private string resultsField;
        
        private string totalRecordsField;
        
        private ResponseArrayRecord[] recordField;
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string TransmissionReference {
            get {
                return this.transmissionReferenceField;
            }
            set {
                this.transmissionReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        /// <remarks/>
        public string TotalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public ResponseArrayRecord[] Record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoPhoneCheck")]
    public class ResponseArrayRecord {
        
        private string recordIDField;
        
        private string resultsField;
        
        private ResponseArrayRecordPhone phoneField;
        
        /// <remarks/>
        public string RecordID {
            get {
                return this.recordIDField;
            }
            set {
                this.recordIDField = value;
            }
        }
        
        /// <remarks/>
        public string Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        /// <remarks/>
        public ResponseArrayRecordPhone Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoPhoneCheck")]
    public class ResponseArrayRecordPhoneCountry {
        
        private string abbreviationField;
        
        private string nameField;
        
        /// <remarks/>
        public string Abbreviation {
            get {
                return this.abbreviationField;
            }
            set {
                this.abbreviationField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoPhoneCheck")]
    public class ResponseArrayRecordPhoneTimeZone {
        
        private string nameField;
        
        private string codeField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class doPhoneCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal doPhoneCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoPhoneCheck")]
    public class ResponseArrayRecordPhone {
        /// <remarks/>
        public string AreaCode { get; set; }
        /// <remarks/>
        public string NewAreaCode { get; set; }
        /// <remarks/>
        public string Prefix { get; set; }
        /// <remarks/>
        public string Suffix { get; set; }
        /// <remarks/>
        public string Extension { get; set; }
        /// <remarks/>
        public string City { get; set; }
        /// <remarks/>
        public string State { get; set; }
        /// <remarks/>
        public ResponseArrayRecordPhoneCountry Country { get; set; }
        /// <remarks/>
        public ResponseArrayRecordPhoneTimeZone TimeZone { get; set; }
    }
}
