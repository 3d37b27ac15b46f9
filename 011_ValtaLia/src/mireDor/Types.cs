// Request and response types of the name check SOAP service (the proxy is in Service.cs), in the form
// wsdl.exe generates.
namespace mireDor {
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoNameCheck")]
    public class RequestArray {
        /// <remarks/>
        public string TransmissionReference { get; set; }
        /// <remarks/>
        public string CustomerID { get; set; }
        /// <remarks/>
        public string OptCorrectSpelling { get; set; }
        /// <remarks/>
        public string OptNameHint { get; set; }
        /// <remarks/>
        public string OptGenderAggression { get; set; }
        /// <remarks/>
        public string OptGenderPopulation { get; set; }
        /// <remarks/>
        public string OptSalutationPrefix { get; set; }
        /// <remarks/>
        public string OptSalutationSuffix { get; set; }
        /// <remarks/>
        public string OptSalutationSlug { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public RequestArrayRecord[] Record { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoNameCheck")]
    public class RequestArrayRecord {
        /// <remarks/>
        public string RecordID { get; set; }
        /// <remarks/>
        public string FullName { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:evneVoNameCheck")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoNameCheck")]
    public class ResponseArrayRecord {
        /// <remarks/>
        public string RecordID { get; set; }
        /// <remarks/>
        public string Results { get; set; }
        /// <remarks/>
        public ResponseArrayRecordName Name { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:evneVoNameCheck")]
    public class ResponseArrayRecordName {
        /// <remarks/>
        public string Prefix { get; set; }
        /// <remarks/>
        public string First { get; set; }
        /// <remarks/>
        public string Middle { get; set; }
        /// <remarks/>
        public string Last { get; set; }
        /// <remarks/>
        public string Suffix { get; set; }
        /// <remarks/>
        public string Gender { get; set; }
        /// <remarks/>
        public string Prefix2 { get; set; }
        /// <remarks/>
        public string First2 { get; set; }
        /// <remarks/>
        public string Middle2 { get; set; }
        /// <remarks/>
        public string Last2 { get; set; }
        /// <remarks/>
        public string Suffix2 { get; set; }
        /// <remarks/>
        public string Gender2 { get; set; }
        /// <remarks/>
        public string Salutation { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class doNameCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal doNameCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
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
