namespace garsaRa {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RspReportNCoalResult {
        
        private string number_of_Records_ProccessedField;
        
        private string records_DPV_ConfirmedField;
        
        private string records_MatchedField;
        
        private string records_ZIP4_CodedField;
        
        private string total_ANKLinkMatchField;
        
        private string total_LACSLinkMatchField;
        
        private string total_MovedField;
        
        private string total_SUITELinkMatchField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Number_of_Records_Proccessed {
            get {
                return this.number_of_Records_ProccessedField;
            }
            set {
                this.number_of_Records_ProccessedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Records_DPV_Confirmed {
            get {
                return this.records_DPV_ConfirmedField;
            }
            set {
                this.records_DPV_ConfirmedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Records_Matched {
            get {
                return this.records_MatchedField;
            }
            set {
                this.records_MatchedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Records_ZIP4_Coded {
            get {
                return this.records_ZIP4_CodedField;
            }
            set {
                this.records_ZIP4_CodedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Total_ANKLinkMatch {
            get {
                return this.total_ANKLinkMatchField;
            }
            set {
                this.total_ANKLinkMatchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Total_LACSLinkMatch {
            get {
                return this.total_LACSLinkMatchField;
            }
            set {
                this.total_LACSLinkMatchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Total_Moved {
            get {
                return this.total_MovedField;
            }
            set {
                this.total_MovedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Total_SUITELinkMatch {
            get {
                return this.total_SUITELinkMatchField;
            }
            set {
                this.total_SUITELinkMatchField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RspReportNCoalProcOption {
        
        private string class_Of_MailField;
        
        private string concurrent_ProcessesField;
        
        private string data_Returned_flagField;
        
        private string date_List_ReturnedField;
        
        private string date_NCOALink_BeganField;
        
        private string matching_Logic_Applied_flagField;
        
        private string obtaining_final_resultsField;
        
        private string post_ProcessingField;
        
        private string pre_ProcessField;
        
        private string processing_CategoryField;
        
        private string standard_output_Returned_flagField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Class_Of_Mail {
            get {
                return this.class_Of_MailField;
            }
            set {
                this.class_Of_MailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Concurrent_Processes {
            get {
                return this.concurrent_ProcessesField;
            }
            set {
                this.concurrent_ProcessesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Data_Returned_flag {
            get {
                return this.data_Returned_flagField;
            }
            set {
                this.data_Returned_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Date_List_Returned {
            get {
                return this.date_List_ReturnedField;
            }
            set {
                this.date_List_ReturnedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Date_NCOALink_Began {
            get {
                return this.date_NCOALink_BeganField;
            }
            set {
                this.date_NCOALink_BeganField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Matching_Logic_Applied_flag {
            get {
                return this.matching_Logic_Applied_flagField;
            }
            set {
                this.matching_Logic_Applied_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Obtaining_final_results {
            get {
                return this.obtaining_final_resultsField;
            }
            set {
                this.obtaining_final_resultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Post_Processing {
            get {
                return this.post_ProcessingField;
            }
            set {
                this.post_ProcessingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Pre_Process {
            get {
                return this.pre_ProcessField;
            }
            set {
                this.pre_ProcessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Processing_Category {
            get {
                return this.processing_CategoryField;
            }
            set {
                this.processing_CategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Standard_output_Returned_flag {
            get {
                return this.standard_output_Returned_flagField;
            }
            set {
                this.standard_output_Returned_flagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RspReportMoveResult {
        
        private string business_MoveField;
        
        private string family_MoveField;
        
        private string individual_MoveField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Business_Move {
            get {
                return this.business_MoveField;
            }
            set {
                this.business_MoveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Family_Move {
            get {
                return this.family_MoveField;
            }
            set {
                this.family_MoveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Individual_Move {
            get {
                return this.individual_MoveField;
            }
            set {
                this.individual_MoveField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RspReportMoveActivity {
        
        private string newAddressProvidedField;
        
        private string noNewAddressAvailableField;
        
        private string unableToProvideNewAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NewAddressProvided {
            get {
                return this.newAddressProvidedField;
            }
            set {
                this.newAddressProvidedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NoNewAddressAvailable {
            get {
                return this.noNewAddressAvailableField;
            }
            set {
                this.noNewAddressAvailableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UnableToProvideNewAddress {
            get {
                return this.unableToProvideNewAddressField;
            }
            set {
                this.unableToProvideNewAddressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:mivoVio")]
    [System.SerializableAttribute()]
    public partial class RspReportMonthsOfMoveActivity {
        
        private RspReportMonthsOfMoveEffDate monthReturnCode01_02_03Field;
        
        private RspReportMonthsOfMoveEffDate monthReturnCode05_14_19Field;
        
        private RspReportMonthsOfMoveEffDate monthReturnCodeA_91_92Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportMonthsOfMoveEffDate MonthReturnCode01_02_03 {
            get {
                return this.monthReturnCode01_02_03Field;
            }
            set {
                this.monthReturnCode01_02_03Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportMonthsOfMoveEffDate MonthReturnCode05_14_19 {
            get {
                return this.monthReturnCode05_14_19Field;
            }
            set {
                this.monthReturnCode05_14_19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RspReportMonthsOfMoveEffDate MonthReturnCodeA_91_92 {
            get {
                return this.monthReturnCodeA_91_92Field;
            }
            set {
                this.monthReturnCodeA_91_92Field = value;
            }
        }
    }
    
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
