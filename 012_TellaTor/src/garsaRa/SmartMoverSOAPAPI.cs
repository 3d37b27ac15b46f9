namespace garsaRa {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="mivoVioSoapEndpoint", Namespace="http://tempuri.org/")]
    public class SmartMoverSOAP : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback doSmartMoverOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSummaryReportLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNCOALink_SummaryReportOperationCompleted;

        /// <remarks/>
        public event doSmartMoverCompletedEventHandler doSmartMoverCompleted;

        /// <remarks/>
        public event GetSummaryReportLinksCompletedEventHandler GetSummaryReportLinksCompleted;

        /// <remarks/>
        public event GetNCOALink_SummaryReportCompletedEventHandler GetNCOALink_SummaryReportCompleted;

        /// <remarks/>
        public SmartMoverSOAP() {
            this.Url = "https://movers.service.example/v3/SOAP/SmartMover";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:mivoVio/SmartMoverSOAP/doSmartMover", RequestNamespace="urn:mivoVio", ResponseNamespace="urn:mivoVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Response doSmartMover([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Request Request) {
            object[] results = this.Invoke("doSmartMover", new object[] {
                        Request});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindoSmartMover(Request Request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("doSmartMover", new object[] {
                        Request}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EnddoSmartMover(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void doSmartMoverAsync(Request Request) {
            this.doSmartMoverAsync(Request, null);
        }
        
        /// <remarks/>
        public void doSmartMoverAsync(Request Request, object userState) {
            if ((this.doSmartMoverOperationCompleted == null)) {
                this.doSmartMoverOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoSmartMoverOperationCompleted);
            }
            this.InvokeAsync("doSmartMover", new object[] {
                        Request}, this.doSmartMoverOperationCompleted, userState);
        }
        
        private void OndoSmartMoverOperationCompleted(object arg) {
            if ((this.doSmartMoverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doSmartMoverCompleted(this, new doSmartMoverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:mivoVio/SmartMoverSOAP/GetSummaryReportLinks", RequestNamespace="urn:mivoVio", ResponseNamespace="urn:mivoVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public getSummaryReportLinksResult GetSummaryReportLinks([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RequestSummaryReport RequestSummaryReport) {
            object[] results = this.Invoke("GetSummaryReportLinks", new object[] {
                        RequestSummaryReport});
            return ((getSummaryReportLinksResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSummaryReportLinks(RequestSummaryReport RequestSummaryReport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSummaryReportLinks", new object[] {
                        RequestSummaryReport}, callback, asyncState);
        }
        
        /// <remarks/>
        public getSummaryReportLinksResult EndGetSummaryReportLinks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getSummaryReportLinksResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetSummaryReportLinksAsync(RequestSummaryReport RequestSummaryReport) {
            this.GetSummaryReportLinksAsync(RequestSummaryReport, null);
        }
        
        /// <remarks/>
        public void GetSummaryReportLinksAsync(RequestSummaryReport RequestSummaryReport, object userState) {
            if ((this.GetSummaryReportLinksOperationCompleted == null)) {
                this.GetSummaryReportLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSummaryReportLinksOperationCompleted);
            }
            this.InvokeAsync("GetSummaryReportLinks", new object[] {
                        RequestSummaryReport}, this.GetSummaryReportLinksOperationCompleted, userState);
        }
        
        private void OnGetSummaryReportLinksOperationCompleted(object arg) {
            if ((this.GetSummaryReportLinksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSummaryReportLinksCompleted(this, new GetSummaryReportLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:mivoVio/SmartMoverSOAP/GetNCOALink_SummaryReport", RequestNamespace="urn:mivoVio", ResponseNamespace="urn:mivoVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public getNCOALink_SummaryReportResult GetNCOALink_SummaryReport([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RequestSummaryReport RequestSummaryReport) {
            object[] results = this.Invoke("GetNCOALink_SummaryReport", new object[] {
                        RequestSummaryReport});
            return ((getNCOALink_SummaryReportResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNCOALink_SummaryReport(RequestSummaryReport RequestSummaryReport, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNCOALink_SummaryReport", new object[] {
                        RequestSummaryReport}, callback, asyncState);
        }
        
        /// <remarks/>
        public getNCOALink_SummaryReportResult EndGetNCOALink_SummaryReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getNCOALink_SummaryReportResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetNCOALink_SummaryReportAsync(RequestSummaryReport RequestSummaryReport) {
            this.GetNCOALink_SummaryReportAsync(RequestSummaryReport, null);
        }
        
        /// <remarks/>
        public void GetNCOALink_SummaryReportAsync(RequestSummaryReport RequestSummaryReport, object userState) {
            if ((this.GetNCOALink_SummaryReportOperationCompleted == null)) {
                this.GetNCOALink_SummaryReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNCOALink_SummaryReportOperationCompleted);
            }
            this.InvokeAsync("GetNCOALink_SummaryReport", new object[] {
                        RequestSummaryReport}, this.GetNCOALink_SummaryReportOperationCompleted, userState);
        }
        
        private void OnGetNCOALink_SummaryReportOperationCompleted(object arg) {
            if ((this.GetNCOALink_SummaryReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNCOALink_SummaryReportCompleted(this, new GetNCOALink_SummaryReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    public class Request {
        
        private string actionsField;
        
        private string columnsField;
        
        private string customerIDField;
        
        private int executionIDField;
        
        private bool executionIDFieldSpecified;
        
        private string jobIDField;
        
        private string optSmartMoverListNameField;
        
        private string optionsField;
        
        private string pAFIdField;
        
        private RequestRecord[] recordsField;
        
        private string transmissionReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        /// <remarks/>
        public int ExecutionID {
            get {
                return this.executionIDField;
            }
            set {
                this.executionIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExecutionIDSpecified {
            get {
                return this.executionIDFieldSpecified;
            }
            set {
                this.executionIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OptSmartMoverListName {
            get {
                return this.optSmartMoverListNameField;
            }
            set {
                this.optSmartMoverListNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PAFId {
            get {
                return this.pAFIdField;
            }
            set {
                this.pAFIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public RequestRecord[] Records {
            get {
                return this.recordsField;
            }
            set {
                this.recordsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransmissionReference {
            get {
                return this.transmissionReferenceField;
            }
            set {
                this.transmissionReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    public class RequestRecord {
        
        private string addressLine1Field;
        
        private string addressLine2Field;
        
        private string cityField;
        
        private string countryField;
        
        private string plus4Field;
        
        private string postalCodeField;
        
        private string privateMailboxField;
        
        private string recordIDField;
        
        private string stateField;
        
        private string suiteField;
        
        private string urbanizationField;
        
        private string companyField;
        
        private string nameFullField;
        
        private string nameFirstField;
        
        private string nameMiddleField;
        
        private string nameLastField;
        
        private string namePrefixField;
        
        private string nameSuffixField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Plus4 {
            get {
                return this.plus4Field;
            }
            set {
                this.plus4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrivateMailbox {
            get {
                return this.privateMailboxField;
            }
            set {
                this.privateMailboxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecordID {
            get {
                return this.recordIDField;
            }
            set {
                this.recordIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Suite {
            get {
                return this.suiteField;
            }
            set {
                this.suiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Urbanization {
            get {
                return this.urbanizationField;
            }
            set {
                this.urbanizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameFull {
            get {
                return this.nameFullField;
            }
            set {
                this.nameFullField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameFirst {
            get {
                return this.nameFirstField;
            }
            set {
                this.nameFirstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameMiddle {
            get {
                return this.nameMiddleField;
            }
            set {
                this.nameMiddleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameLast {
            get {
                return this.nameLastField;
            }
            set {
                this.nameLastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NamePrefix {
            get {
                return this.namePrefixField;
            }
            set {
                this.namePrefixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    public class RspReportReturnCodes {
        
        private string code00Field;
        
        private string code01Field;
        
        private string code02Field;
        
        private string code03Field;
        
        private string code04Field;
        
        private string code05Field;
        
        private string code06Field;
        
        private string code07Field;
        
        private string code08Field;
        
        private string code09Field;
        
        private string code10Field;
        
        private string code11Field;
        
        private string code12Field;
        
        private string code13Field;
        
        private string code14Field;
        
        private string code15Field;
        
        private string code16Field;
        
        private string code17Field;
        
        private string code18Field;
        
        private string code19Field;
        
        private string code20Field;
        
        private string code66Field;
        
        private string code77Field;
        
        private string code91Field;
        
        private string code92Field;
        
        private string codeAField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code00 {
            get {
                return this.code00Field;
            }
            set {
                this.code00Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code01 {
            get {
                return this.code01Field;
            }
            set {
                this.code01Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code02 {
            get {
                return this.code02Field;
            }
            set {
                this.code02Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code03 {
            get {
                return this.code03Field;
            }
            set {
                this.code03Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code04 {
            get {
                return this.code04Field;
            }
            set {
                this.code04Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code05 {
            get {
                return this.code05Field;
            }
            set {
                this.code05Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code06 {
            get {
                return this.code06Field;
            }
            set {
                this.code06Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code07 {
            get {
                return this.code07Field;
            }
            set {
                this.code07Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code08 {
            get {
                return this.code08Field;
            }
            set {
                this.code08Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code09 {
            get {
                return this.code09Field;
            }
            set {
                this.code09Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code10 {
            get {
                return this.code10Field;
            }
            set {
                this.code10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code11 {
            get {
                return this.code11Field;
            }
            set {
                this.code11Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code12 {
            get {
                return this.code12Field;
            }
            set {
                this.code12Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code13 {
            get {
                return this.code13Field;
            }
            set {
                this.code13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code14 {
            get {
                return this.code14Field;
            }
            set {
                this.code14Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code15 {
            get {
                return this.code15Field;
            }
            set {
                this.code15Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code16 {
            get {
                return this.code16Field;
            }
            set {
                this.code16Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code17 {
            get {
                return this.code17Field;
            }
            set {
                this.code17Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code18 {
            get {
                return this.code18Field;
            }
            set {
                this.code18Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code19 {
            get {
                return this.code19Field;
            }
            set {
                this.code19Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code20 {
            get {
                return this.code20Field;
            }
            set {
                this.code20Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code66 {
            get {
                return this.code66Field;
            }
            set {
                this.code66Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code77 {
            get {
                return this.code77Field;
            }
            set {
                this.code77Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code91 {
            get {
                return this.code91Field;
            }
            set {
                this.code91Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string code92 {
            get {
                return this.code92Field;
            }
            set {
                this.code92Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string codeA {
            get {
                return this.codeAField;
            }
            set {
                this.codeAField = value;
            }
        }
    }
}
