namespace mireDor {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="urn:NorviraDataNameCheckService")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback doNameCheckOperationCompleted;

        /// <remarks/>
        public Service() {
            this.Url = "https://name.example/v2/SOAP/Service.svc";
        }
        
        /// <remarks/>
        public event doNameCheckCompletedEventHandler doNameCheckCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:NorviraDataNameCheckService/IService/doNameCheck", RequestNamespace="urn:NorviraDataNameCheckService", ResponseNamespace="urn:NorviraDataNameCheckService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseArray doNameCheck(RequestArray Request) {
            object[] results = this.Invoke("doNameCheck", new object[] {
                        Request});
            return ((ResponseArray)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindoNameCheck(RequestArray Request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("doNameCheck", new object[] {
                        Request}, callback, asyncState);
        }
        
        /// <remarks/>
        public ResponseArray EnddoNameCheck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResponseArray)(results[0]));
        }
        
        /// <remarks/>
        public void doNameCheckAsync(RequestArray Request) {
            this.doNameCheckAsync(Request, null);
        }
        
        /// <remarks/>
        public void doNameCheckAsync(RequestArray Request, object userState) {
            if ((this.doNameCheckOperationCompleted == null)) {
                this.doNameCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoNameCheckOperationCompleted);
            }
            this.InvokeAsync("doNameCheck", new object[] {
                        Request}, this.doNameCheckOperationCompleted, userState);
        }
        
        /// <remarks/>
        private void OndoNameCheckOperationCompleted(object arg) {
            if ((this.doNameCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doNameCheckCompleted(this, new doNameCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
