// The report types of the Canadian service's proxy (SOAP.cs), which has the same service description as
// the US proxy: copied from garsaRa/Reference.cs, the types SOAP.cs lacks.
namespace dorvaVel {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RspReportMonthsOfMoveEffDate {
        
        private string months00To03Field;
        
        private string months04To06Field;
        
        private string months07To12Field;
        
        private string months13To18Field;
        
        private string months19AndOlderField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Months00To03 {
            get {
                return this.months00To03Field;
            }
            set {
                this.months00To03Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Months04To06 {
            get {
                return this.months04To06Field;
            }
            set {
                this.months04To06Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Months07To12 {
            get {
                return this.months07To12Field;
            }
            set {
                this.months07To12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Months13To18 {
            get {
                return this.months13To18Field;
            }
            set {
                this.months13To18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Months19AndOlder {
            get {
                return this.months19AndOlderField;
            }
            set {
                this.months19AndOlderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RspZipCode {
        
        private string plus4Field;
        
        private string zipField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Plus4 {
            get {
                return this.plus4Field;
            }
            set {
                this.plus4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RspRequAddress {
        
        private string addressField;
        
        private string cityField;
        
        private string lastLineField;
        
        private string privateMailboxField;
        
        private string secondaryField;
        
        private string stateField;
        
        private string urbanizationField;
        
        private RspZipCode zipcodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LastLine {
            get {
                return this.lastLineField;
            }
            set {
                this.lastLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrivateMailbox {
            get {
                return this.privateMailboxField;
            }
            set {
                this.privateMailboxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Secondary {
            get {
                return this.secondaryField;
            }
            set {
                this.secondaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Urbanization {
            get {
                return this.urbanizationField;
            }
            set {
                this.urbanizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspZipCode Zipcode {
            get {
                return this.zipcodeField;
            }
            set {
                this.zipcodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RspReportCustInfo {
        
        private RspRequAddress addressField;
        
        private string company_NameField;
        
        private string list_NameField;
        
        private string pAF_Customer_IDField;
        
        private string pAF_NameField;
        
        private string phoneField;
        
        private string titleField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspRequAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Company_Name {
            get {
                return this.company_NameField;
            }
            set {
                this.company_NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string List_Name {
            get {
                return this.list_NameField;
            }
            set {
                this.list_NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PAF_Customer_ID {
            get {
                return this.pAF_Customer_IDField;
            }
            set {
                this.pAF_Customer_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PAF_Name {
            get {
                return this.pAF_NameField;
            }
            set {
                this.pAF_NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RspNCOALink {
        
        private RspReportCustInfo customer_InfoField;
        
        private RspReportMonthsOfMoveEffDate monthsOfMoveEffDateField;
        
        private RspReportMonthsOfMoveActivity moveActivitySummaryByReturnCodeField;
        
        private RspReportMoveActivity move_ActivityField;
        
        private RspReportMoveResult move_ResultsField;
        
        private RspReportNCoalProcOption processing_OptionsField;
        
        private RspReportNCoalResult resultsField;
        
        private RspReportReturnCodes return_CodesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportCustInfo Customer_Info {
            get {
                return this.customer_InfoField;
            }
            set {
                this.customer_InfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportMonthsOfMoveEffDate MonthsOfMoveEffDate {
            get {
                return this.monthsOfMoveEffDateField;
            }
            set {
                this.monthsOfMoveEffDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportMonthsOfMoveActivity MoveActivitySummaryByReturnCode {
            get {
                return this.moveActivitySummaryByReturnCodeField;
            }
            set {
                this.moveActivitySummaryByReturnCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportMoveActivity Move_Activity {
            get {
                return this.move_ActivityField;
            }
            set {
                this.move_ActivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportMoveResult Move_Results {
            get {
                return this.move_ResultsField;
            }
            set {
                this.move_ResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportNCoalProcOption Processing_Options {
            get {
                return this.processing_OptionsField;
            }
            set {
                this.processing_OptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportNCoalResult Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportReturnCodes Return_Codes {
            get {
                return this.return_CodesField;
            }
            set {
                this.return_CodesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class getNCOALink_SummaryReportResult {
        
        private string jobIdField;
        
        private RspNCOALink nCOALinkField;
        
        private string timeStampField;
        
        private string transmissionReferenceField;
        
        private string transmissionResultsField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspNCOALink NCOALink {
            get {
                return this.nCOALinkField;
            }
            set {
                this.nCOALinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransmissionReference {
            get {
                return this.transmissionReferenceField;
            }
            set {
                this.transmissionReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransmissionResults {
            get {
                return this.transmissionResultsField;
            }
            set {
                this.transmissionResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class getSummaryReportLinksResult {
        
        private string cASSReportLinkField;
        
        private string jobIdField;
        
        private string nCOAReportLinkField;
        
        private string transmissionReferenceField;
        
        private string transmissionResultsField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CASSReportLink {
            get {
                return this.cASSReportLinkField;
            }
            set {
                this.cASSReportLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NCOAReportLink {
            get {
                return this.nCOAReportLinkField;
            }
            set {
                this.nCOAReportLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransmissionReference {
            get {
                return this.transmissionReferenceField;
            }
            set {
                this.transmissionReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransmissionResults {
            get {
                return this.transmissionResultsField;
            }
            set {
                this.transmissionResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RequestSummaryReport {
        
        private string customerIDField;
        
        private string jobIDField;
        
        private string pAFIdField;
        
        private string transmissionReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PAFId {
            get {
                return this.pAFIdField;
            }
            set {
                this.pAFIdField = value;
            }
        }
        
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
}
