/*
 * Builds the form's tabbed controls, menus and context menus, setting their layout, text and event
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace DorbeTec
{
    public partial class GlobalPersonatorForm : MDSSISForm
    {
        /// <summary>
        /// Creates all controls and suspends layout first, then leaves the remaining setup to Part2
        /// through Part5, in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcTabControl = new QuadeVik.MDTabControl();
            this.tpActions = new QuadeVik.MDTabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.gbPersonatorActions = new System.Windows.Forms.GroupBox();
            this.chkActCheck = new System.Windows.Forms.CheckBox();
            this.chkActVerify = new System.Windows.Forms.CheckBox();
            this.stActions = new System.Windows.Forms.Label();
            this.tpName = new QuadeVik.MDTabPage();
            this.gbNSCompanyOutput = new System.Windows.Forms.GroupBox();
            this.cbNOutCompany = new QuadeVik.MDFieldComboBox();
            this.stNSOutCompany = new System.Windows.Forms.Label();
            this.gbNameOptions = new System.Windows.Forms.GroupBox();
            this.cbGenderAggression = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbGenderPopulation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMiddleNameLogic = new System.Windows.Forms.ComboBox();
            this.stNOptDesc = new System.Windows.Forms.Label();
            this.bnCorrection = new System.Windows.Forms.CheckBox();
            this.stNameHint = new System.Windows.Forms.Label();
            this.cbNameHint = new System.Windows.Forms.ComboBox();
            this.stMiddleNameLogic = new System.Windows.Forms.Label();
            this.gbNSOutput = new System.Windows.Forms.GroupBox();
            this.stNSPrefix2 = new System.Windows.Forms.Label();
            this.stNSFirstName2 = new System.Windows.Forms.Label();
            this.stNSGender2 = new System.Windows.Forms.Label();
            this.stNSMiddle2 = new System.Windows.Forms.Label();
            this.stNSLast2 = new System.Windows.Forms.Label();
            this.stNSSuffix2 = new System.Windows.Forms.Label();
            this.stNSOutput1 = new System.Windows.Forms.Label();
            this.cbNOutNamePrefix = new QuadeVik.MDFieldComboBox();
            this.stNSPrefix = new System.Windows.Forms.Label();
            this.cbNOutGender2 = new QuadeVik.MDFieldComboBox();
            this.cbNOutNameFirst = new QuadeVik.MDFieldComboBox();
            this.cbNOutNameSuffix2 = new QuadeVik.MDFieldComboBox();
            this.stNSFirst = new System.Windows.Forms.Label();
            this.cbNOutNameMiddle = new QuadeVik.MDFieldComboBox();
            this.stNSOutput2 = new System.Windows.Forms.Label();
            this.stNSGender = new System.Windows.Forms.Label();
            this.cbNOutNameLast2 = new QuadeVik.MDFieldComboBox();
            this.stNSMiddle = new System.Windows.Forms.Label();
            this.cbNOutNamePrefix2 = new QuadeVik.MDFieldComboBox();
            this.cbNOutNameFirst2 = new QuadeVik.MDFieldComboBox();
            this.cbNOutGender = new QuadeVik.MDFieldComboBox();
            this.cbNOutNameMiddle2 = new QuadeVik.MDFieldComboBox();
            this.cbNOutNameLast = new QuadeVik.MDFieldComboBox();
            this.stNSLast = new System.Windows.Forms.Label();
            this.stNSSuffix = new System.Windows.Forms.Label();
            this.cbNOutNameSuffix = new QuadeVik.MDFieldComboBox();
            this.gbNSInput = new System.Windows.Forms.GroupBox();
            this.stNSCompany = new System.Windows.Forms.Label();
            this.cbNInCompany = new QuadeVik.MDFieldComboBox();
            this.stNSFullName = new System.Windows.Forms.Label();
            this.cbNInFullName = new QuadeVik.MDFieldComboBox();
            this.stNSDesc = new System.Windows.Forms.Label();
            this.tpAddress = new QuadeVik.MDTabPage();
            this.panelAVFields1 = new System.Windows.Forms.Panel();
            this.gbAddressOptions = new System.Windows.Forms.GroupBox();
            this.stAVOpOrigin = new System.Windows.Forms.Label();
            this.cbAVOpOrigin = new QuadeVik.MDFieldComboBox();
            this.stAVOpDeliveryLines = new System.Windows.Forms.Label();
            this.stAVOpDelimiter = new System.Windows.Forms.Label();
            this.cbAVOpDeliveryLines = new QuadeVik.MDFieldComboBox();
            this.cbAVOpDelimiter = new QuadeVik.MDFieldComboBox();
            this.stAVOpScript = new System.Windows.Forms.Label();
            this.cbAVOpScript = new QuadeVik.MDFieldComboBox();
            this.bnAVAdditionalColumns = new System.Windows.Forms.Button();
            this.stAVInDesc = new System.Windows.Forms.Label();
            this.gbAVInput = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbAVInDefaultCountry = new QuadeVik.MDFieldComboBox();
            this.stAVInDefaultCountry = new System.Windows.Forms.Label();
            this.stAVInCountry = new System.Windows.Forms.Label();
            this.cbAVInAdministrativeArea = new QuadeVik.MDFieldComboBox();
            this.cbAVInCountry = new QuadeVik.MDFieldComboBox();
            this.stAVInAdministrativeArea = new System.Windows.Forms.Label();
            this.stAVInAddress8 = new System.Windows.Forms.Label();
            this.stAVInOrganization = new System.Windows.Forms.Label();
            this.cbAVInPostalCode = new QuadeVik.MDFieldComboBox();
            this.cbAVInAddressLine8 = new QuadeVik.MDFieldComboBox();
            this.stAVInPostalCode = new System.Windows.Forms.Label();
            this.cbAVInOrganization = new QuadeVik.MDFieldComboBox();
            this.stAVInAddress1 = new System.Windows.Forms.Label();
            this.cbAVInAddressLine1 = new QuadeVik.MDFieldComboBox();
            this.stAVInLocality = new System.Windows.Forms.Label();
            this.stAVInAddress7 = new System.Windows.Forms.Label();
            this.stAVInAddress2 = new System.Windows.Forms.Label();
            this.cbAVInLocality = new QuadeVik.MDFieldComboBox();
            this.cbAVInAddressLine2 = new QuadeVik.MDFieldComboBox();
            this.cbAVInAddressLine7 = new QuadeVik.MDFieldComboBox();
            this.stAVInAddress3 = new System.Windows.Forms.Label();
            this.stAVInAddress6 = new System.Windows.Forms.Label();
            this.cbAVInAddressLine3 = new QuadeVik.MDFieldComboBox();
            this.stAVInAddress4 = new System.Windows.Forms.Label();
            this.cbAVInAddressLine6 = new QuadeVik.MDFieldComboBox();
            this.cbAVInAddressLine4 = new QuadeVik.MDFieldComboBox();
            this.stAVInAddress5 = new System.Windows.Forms.Label();
            this.cbAVInAddressLine5 = new QuadeVik.MDFieldComboBox();
            this.tpPhone = new QuadeVik.MDTabPage();
            this.gbPhoneOptions = new System.Windows.Forms.GroupBox();
            this.lbTimeToWait = new System.Windows.Forms.Label();
            this.nudPOptTimeToWait = new System.Windows.Forms.NumericUpDown();
            this.bnPOptCallerID = new System.Windows.Forms.CheckBox();
            this.rbPOptFast = new System.Windows.Forms.RadioButton();
            this.rbPOptRealTime = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPOptCalling = new QuadeVik.MDFieldComboBox();
            this.gbPhoneOutput = new System.Windows.Forms.GroupBox();
            this.lbCallerID = new System.Windows.Forms.Label();
            this.cbPOutCallerID = new QuadeVik.MDFieldComboBox();
            this.stPEOutPostalCode = new System.Windows.Forms.Label();
            this.cbPOutPostalCode = new QuadeVik.MDFieldComboBox();
            this.stPEOutInternationalPhoneNumber = new System.Windows.Forms.Label();
            this.cbPOutInternationalPhoneNumber = new QuadeVik.MDFieldComboBox();
            this.stPEOutCountryAbbreviation = new System.Windows.Forms.Label();
            this.cbPOutCountryAbbreviation = new QuadeVik.MDFieldComboBox();
            this.stPEOutCarrier = new System.Windows.Forms.Label();
            this.cbPOutCarrier = new QuadeVik.MDFieldComboBox();
            this.stPOutPhoneCountryDialingCode = new System.Windows.Forms.Label();
            this.cbPOutPhoneCountryDialingCode = new QuadeVik.MDFieldComboBox();
            this.stPhoneSubscriberNumber = new System.Windows.Forms.Label();
            this.cbPOutPhoneSubscriberNumber = new QuadeVik.MDFieldComboBox();
            this.stPEOutLongitude = new System.Windows.Forms.Label();
            this.cbPOutLatitude = new QuadeVik.MDFieldComboBox();
            this.stPEOutLatitude = new System.Windows.Forms.Label();
            this.cbPOutLongitude = new QuadeVik.MDFieldComboBox();
            this.stPELocality = new System.Windows.Forms.Label();
            this.cbPOutLocality = new QuadeVik.MDFieldComboBox();
            this.cbPOutAdministrativeArea = new QuadeVik.MDFieldComboBox();
            this.stPEAdministrativeArea = new System.Windows.Forms.Label();
            this.cbPOutPhoneNumber = new QuadeVik.MDFieldComboBox();
            this.cbPOutCountryName = new QuadeVik.MDFieldComboBox();
            this.stPEOutPhone = new System.Windows.Forms.Label();
            this.stCountry = new System.Windows.Forms.Label();
            this.cbPOutLanguage = new QuadeVik.MDFieldComboBox();
            this.stPELanguage = new System.Windows.Forms.Label();
            this.cbPOutPhoneInternationalPrefix = new QuadeVik.MDFieldComboBox();
            this.cbPOutUTC = new QuadeVik.MDFieldComboBox();
            this.stPEInternationalPrefix = new System.Windows.Forms.Label();
            this.stPEUTC = new System.Windows.Forms.Label();
            this.cbPOutPhoneNationPrefix = new QuadeVik.MDFieldComboBox();
            this.stPENationalDestinationCode = new System.Windows.Forms.Label();
            this.stPENationalSuffix = new System.Windows.Forms.Label();
            this.stPEDST = new System.Windows.Forms.Label();
            this.cbPOutPhoneNationalDestinationCode = new QuadeVik.MDFieldComboBox();
            this.cbPOutDST = new QuadeVik.MDFieldComboBox();
            this.stPhoneDesc = new System.Windows.Forms.Label();
            this.gbPhoneInput = new System.Windows.Forms.GroupBox();
            this.stPInCountryOfOrigin = new System.Windows.Forms.Label();
            this.cbPInCountryOfOrigin = new QuadeVik.MDFieldComboBox();
            this.cbPInPhoneCountry = new QuadeVik.MDFieldComboBox();
            this.stPhoneDefaultCounrty = new System.Windows.Forms.Label();
            this.stPEInCountry = new System.Windows.Forms.Label();
            this.cbPInCountry = new QuadeVik.MDFieldComboBox();
            this.stPEInPhone = new System.Windows.Forms.Label();
            this.cbPInPhoneNumber = new QuadeVik.MDFieldComboBox();
            this.tpEmail = new QuadeVik.MDTabPage();
            this.gbAdvancedEmail = new System.Windows.Forms.GroupBox();
            this.bnEOptDomainCorrection = new System.Windows.Forms.CheckBox();
            this.gbEmailInput = new System.Windows.Forms.GroupBox();
            this.cbEInEmail = new QuadeVik.MDFieldComboBox();
            this.stEInEmail = new System.Windows.Forms.Label();
            this.gbEmailOutput = new System.Windows.Forms.GroupBox();
            this.cbEOutDateChecked = new QuadeVik.MDFieldComboBox();
            this.stDateChecked = new System.Windows.Forms.Label();
            this.stEOutMailBox = new System.Windows.Forms.Label();
            this.stEOutEmail = new System.Windows.Forms.Label();
            this.cbEOutTopLevelDomainName = new QuadeVik.MDFieldComboBox();
            this.cbEOutEmailAddress = new QuadeVik.MDFieldComboBox();
            this.cbEOutMailboxName = new QuadeVik.MDFieldComboBox();
            this.stEOutTopLevelDomainDesc = new System.Windows.Forms.Label();
            this.stEOutDomain = new System.Windows.Forms.Label();
            this.stEOutTopLevelDomain = new System.Windows.Forms.Label();
            this.cbEOutTopLevelDomain = new QuadeVik.MDFieldComboBox();
            this.cbEOutDomainName = new QuadeVik.MDFieldComboBox();
            this.stOpOptions = new System.Windows.Forms.Label();
            this.gbEmailOptions = new System.Windows.Forms.GroupBox();
            this.lbETimeToWait = new System.Windows.Forms.Label();
            this.nudEOptTimeToWait = new System.Windows.Forms.NumericUpDown();
            this.rbEOptRealTime = new System.Windows.Forms.RadioButton();
            this.rbEOptFast = new System.Windows.Forms.RadioButton();
            this.tpPassThrough = new QuadeVik.MDTabPage();
            this.ptHeaderCheckbox = new System.Windows.Forms.CheckBox();
            this.stPTPassThrough = new System.Windows.Forms.Label();
            this.dgPTPassThrough = new System.Windows.Forms.DataGridView();
            this.dcCheckboxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCurrentUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOutputFilter = new QuadeVik.MDTabPage();
            this.gbOutputFilter = new System.Windows.Forms.GroupBox();
            this.stOFFilter4 = new System.Windows.Forms.Label();
            this.edOFName4 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt4 = new System.Windows.Forms.ComboBox();
            this.edOFCustom4 = new System.Windows.Forms.TextBox();
            this.bnOFCustom4 = new System.Windows.Forms.Button();
            this.stOFFilter3 = new System.Windows.Forms.Label();
            this.edOFName3 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt3 = new System.Windows.Forms.ComboBox();
            this.edOFCustom3 = new System.Windows.Forms.TextBox();
            this.bnOFCustom3 = new System.Windows.Forms.Button();
            this.stOFFilter2 = new System.Windows.Forms.Label();
            this.edOFName2 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt2 = new System.Windows.Forms.ComboBox();
            this.edOFCustom2 = new System.Windows.Forms.TextBox();
            this.bnOFCustom2 = new System.Windows.Forms.Button();
            this.stOFCustom = new System.Windows.Forms.Label();
            this.stOFPreBuilt = new System.Windows.Forms.Label();
            this.stOFName = new System.Windows.Forms.Label();
            this.stOFFilter1 = new System.Windows.Forms.Label();
            this.edOFName1 = new System.Windows.Forms.TextBox();
            this.stOFCustomDesc = new System.Windows.Forms.Label();
            this.bnOFCustom1 = new System.Windows.Forms.Button();
            this.edOFCustom1 = new System.Windows.Forms.TextBox();
            this.cbOFPreBuilt1 = new System.Windows.Forms.ComboBox();
            this.gbOFResultCode = new System.Windows.Forms.GroupBox();
            this.lkOFResultCode = new System.Windows.Forms.LinkLabel();
            this.cbOFResultCode = new QuadeVik.MDFieldComboBox();
            this.stOFResultCode = new System.Windows.Forms.Label();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSaveCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOpenDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.mmRecentDSN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmAdvancedConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mmDefaultLatLongFieldType = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_NUMERIC = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_DECIMAL = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_R4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_R8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmLLFTDT_WSTR = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmHelpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tcAdditionalPanels = new QuadeVik.MDTabControl();
            this.mdTabPage2 = new QuadeVik.MDTabPage();
            this.panelAVFields2 = new System.Windows.Forms.Panel();
            this.stPageBack1 = new System.Windows.Forms.Label();
            this.stPageNumber2 = new System.Windows.Forms.Label();
            this.stAdditionalAVDesc = new System.Windows.Forms.Label();
            this.bnAVAddlOutColumns = new System.Windows.Forms.Button();
            this.bnAVAddlBack = new System.Windows.Forms.Button();
            this.gbAVOutput = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbAVOutCountrySubdivisionCode = new QuadeVik.MDFieldComboBox();
            this.stAdministrativeArea = new System.Windows.Forms.Label();
            this.stDependentLocality = new System.Windows.Forms.Label();
            this.stPostalCode = new System.Windows.Forms.Label();
            this.stLocality = new System.Windows.Forms.Label();
            this.cbAVOutDependentLocality = new QuadeVik.MDFieldComboBox();
            this.cbAVOutPostalCode = new QuadeVik.MDFieldComboBox();
            this.cbAVOutLocality = new QuadeVik.MDFieldComboBox();
            this.cbAVOutAdministrativeArea = new QuadeVik.MDFieldComboBox();
            this.stAVOutLongitude = new System.Windows.Forms.Label();
            this.cbAVOutLatitude = new QuadeVik.MDFieldComboBox();
            this.stAVOutLatitude = new System.Windows.Forms.Label();
            this.cbAVOutCountryName = new QuadeVik.MDFieldComboBox();
            this.stAVOutCountry = new System.Windows.Forms.Label();
            this.cbAVOutLongitude = new QuadeVik.MDFieldComboBox();
            this.cbAVOutAddressLine5 = new QuadeVik.MDFieldComboBox();
            this.stAVOutAddress6 = new System.Windows.Forms.Label();
            this.stAVOutAddress7 = new System.Windows.Forms.Label();
            this.stAVOutAddress5 = new System.Windows.Forms.Label();
            this.stAVOutAddress8 = new System.Windows.Forms.Label();
            this.cbAVOutAddressLine6 = new QuadeVik.MDFieldComboBox();
            this.cbAVOutAddressLine7 = new QuadeVik.MDFieldComboBox();
            this.cbAVOutAddressLine8 = new QuadeVik.MDFieldComboBox();
            this.cbAVOutOrganization = new QuadeVik.MDFieldComboBox();
            this.stAVOutOrganization = new System.Windows.Forms.Label();
            this.cbAVOutAddressLine1 = new QuadeVik.MDFieldComboBox();
            this.stAVOutAddress1 = new System.Windows.Forms.Label();
            this.stAVOutAddress2 = new System.Windows.Forms.Label();
            this.cbAVOutAddressLine2 = new QuadeVik.MDFieldComboBox();
            this.stAVOutAddress3 = new System.Windows.Forms.Label();
            this.cbAVOutAddressLine3 = new QuadeVik.MDFieldComboBox();
            this.stAVOutAddress4 = new System.Windows.Forms.Label();
            this.cbAVOutAddressLine4 = new QuadeVik.MDFieldComboBox();
            this.stOutISO3166_N = new System.Windows.Forms.Label();
            this.stOutISO3166_3 = new System.Windows.Forms.Label();
            this.stOutISO3166_2 = new System.Windows.Forms.Label();
            this.cbAVOutCountryNumber = new QuadeVik.MDFieldComboBox();
            this.cbAVOutCountryISO3 = new QuadeVik.MDFieldComboBox();
            this.cbAVOutCountryCode = new QuadeVik.MDFieldComboBox();
            this.stOutISO3166Country = new System.Windows.Forms.Label();
            this.stOutAddressKey = new System.Windows.Forms.Label();
            this.stOutAddressType = new System.Windows.Forms.Label();
            this.stOutFormattedAddress = new System.Windows.Forms.Label();
            this.cbAVOutAddressKey = new QuadeVik.MDFieldComboBox();
            this.cbAVOutAddressType = new QuadeVik.MDFieldComboBox();
            this.cbAVOutFormattedAddress = new QuadeVik.MDFieldComboBox();
            this.mdTabPage3 = new QuadeVik.MDTabPage();
            this.panelAVOutColumns = new System.Windows.Forms.Panel();
            this.stMoreOutputColumns = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.stPageBack2 = new System.Windows.Forms.Label();
            this.stPageNumber3 = new System.Windows.Forms.Label();
            this.gbRegional = new System.Windows.Forms.GroupBox();
            this.cbAVOutPostBox = new QuadeVik.MDFieldComboBox();
            this.stPostBox = new System.Windows.Forms.Label();
            this.cbAVOutDoubleDependentLocality = new QuadeVik.MDFieldComboBox();
            this.stParsedPostalFacilityColumns = new System.Windows.Forms.Label();
            this.cbAVOutSubNationalArea = new QuadeVik.MDFieldComboBox();
            this.stSubNationalArea = new System.Windows.Forms.Label();
            this.cbAVOutSubAdministrativeArea = new QuadeVik.MDFieldComboBox();
            this.stSubAdministrativeArea = new System.Windows.Forms.Label();
            this.stDoubleDependentLocality = new System.Windows.Forms.Label();
            this.gbDependentThoroughfare = new System.Windows.Forms.GroupBox();
            this.cbAVOutDependentThoroughfarePostDirection = new QuadeVik.MDFieldComboBox();
            this.cbAVOutDependentThoroughfare = new QuadeVik.MDFieldComboBox();
            this.stDependentThoroughfarePostDirection = new System.Windows.Forms.Label();
            this.stDependentThoroughfare = new System.Windows.Forms.Label();
            this.cbAVOutDependentThoroughfarePreDirection = new QuadeVik.MDFieldComboBox();
            this.stDependentThoroughfareTrailingType = new System.Windows.Forms.Label();
            this.stDependentThoroughfarePreDirection = new System.Windows.Forms.Label();
            this.cbAVOutDependentThoroughfareTrailingType = new QuadeVik.MDFieldComboBox();
            this.cbAVOutDependentThoroughfareLeadingType = new QuadeVik.MDFieldComboBox();
            this.stDependentThoroughfareName = new System.Windows.Forms.Label();
            this.stDependentThoroughfareLeadingType = new System.Windows.Forms.Label();
            this.cbAVOutDependentThoroughfareName = new QuadeVik.MDFieldComboBox();
            this.gbSubPremises = new System.Windows.Forms.GroupBox();
            this.cbAVOutSubPremises = new QuadeVik.MDFieldComboBox();
            this.cbAVOutBuilding = new QuadeVik.MDFieldComboBox();
            this.stBuilding = new System.Windows.Forms.Label();
            this.cbAVOutSubPremisesType = new QuadeVik.MDFieldComboBox();
            this.stSubPremisesType = new System.Windows.Forms.Label();
            this.cbAVOutSubPremisesNumber = new QuadeVik.MDFieldComboBox();
            this.stSubPremisesNumber = new System.Windows.Forms.Label();
            this.stSubPremises = new System.Windows.Forms.Label();
            this.gbThoroughfare = new System.Windows.Forms.GroupBox();
            this.stThoroughfarePostDirection = new System.Windows.Forms.Label();
            this.cbAVOutThoroughfarePostDirection = new QuadeVik.MDFieldComboBox();
            this.stThoroughfareTrailingType = new System.Windows.Forms.Label();
            this.cbAVOutThoroughfareTrailingType = new QuadeVik.MDFieldComboBox();
            this.stThoroughfareName = new System.Windows.Forms.Label();
            this.cbAVOutThoroughfareName = new QuadeVik.MDFieldComboBox();
            this.stThoroughfareLeadingType = new System.Windows.Forms.Label();
            this.cbAVOutThoroughfareLeadingType = new QuadeVik.MDFieldComboBox();
            this.stThoroughfarePreDirection = new System.Windows.Forms.Label();
            this.cbAVOutThoroughfarePreDirection = new QuadeVik.MDFieldComboBox();
            this.stThoroughfare = new System.Windows.Forms.Label();
            this.cbAVOutThoroughfare = new QuadeVik.MDFieldComboBox();
            this.stPremisesNumber = new System.Windows.Forms.Label();
            this.cbAVOutPremisesNumber = new QuadeVik.MDFieldComboBox();
            this.stPremisesType = new System.Windows.Forms.Label();
            this.cbAVOutPremisesType = new QuadeVik.MDFieldComboBox();
            this.bnAVOutColumnsBack = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lkNoLicense = new System.Windows.Forms.LinkLabel();
            this.cmdOk = new System.Windows.Forms.Button();
            this.stVersion = new System.Windows.Forms.Label();
            this.inputWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.msOFPreBuilt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmOFPreBuiltDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.msOFCustom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mmOFCustomSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmOFCustomUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmOFCustomCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mmOFCustomSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mmOFCustomSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tcTabControl.SuspendLayout();
            this.tpActions.SuspendLayout();
            this.gbPersonatorActions.SuspendLayout();
            this.tpName.SuspendLayout();
            this.gbNSCompanyOutput.SuspendLayout();
            this.gbNameOptions.SuspendLayout();
            this.gbNSOutput.SuspendLayout();
            this.gbNSInput.SuspendLayout();
            this.tpAddress.SuspendLayout();
            this.panelAVFields1.SuspendLayout();
            this.gbAddressOptions.SuspendLayout();
            this.gbAVInput.SuspendLayout();
            this.tpPhone.SuspendLayout();
            this.gbPhoneOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPOptTimeToWait)).BeginInit();
            this.gbPhoneOutput.SuspendLayout();
            this.gbPhoneInput.SuspendLayout();
            this.tpEmail.SuspendLayout();
            this.gbAdvancedEmail.SuspendLayout();
            this.gbEmailInput.SuspendLayout();
            this.gbEmailOutput.SuspendLayout();
            this.gbEmailOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEOptTimeToWait)).BeginInit();
            this.tpPassThrough.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPTPassThrough)).BeginInit();
            this.tpOutputFilter.SuspendLayout();
            this.gbOutputFilter.SuspendLayout();
            this.gbOFResultCode.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tcAdditionalPanels.SuspendLayout();
            this.mdTabPage2.SuspendLayout();
            this.panelAVFields2.SuspendLayout();
            this.gbAVOutput.SuspendLayout();
            this.mdTabPage3.SuspendLayout();
            this.panelAVOutColumns.SuspendLayout();
            this.gbRegional.SuspendLayout();
            this.gbDependentThoroughfare.SuspendLayout();
            this.gbSubPremises.SuspendLayout();
            this.gbThoroughfare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputWarning)).BeginInit();
            this.msOFPreBuilt.SuspendLayout();
            this.msOFCustom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcTabControl
            // 
            this.tcTabControl.Controls.Add(this.tpActions);
            this.tcTabControl.Controls.Add(this.tpName);
            this.tcTabControl.Controls.Add(this.tpAddress);
            this.tcTabControl.Controls.Add(this.tpPhone);
            this.tcTabControl.Controls.Add(this.tpEmail);
            this.tcTabControl.Controls.Add(this.tpPassThrough);
            this.tcTabControl.Controls.Add(this.tpOutputFilter);
            this.tcTabControl.Location = new System.Drawing.Point(4, 41);
            this.tcTabControl.Name = "tcTabControl";
            this.tcTabControl.SelectedIndex = 0;
            this.tcTabControl.Size = new System.Drawing.Size(654, 533);
            this.tcTabControl.TabIndex = 9;
            // 
            // tpActions
            // 
            this.tpActions.Controls.Add(this.label7);
            this.tpActions.Controls.Add(this.gbPersonatorActions);
            this.tpActions.Location = new System.Drawing.Point(4, 22);
            this.tpActions.Name = "tpActions";
            this.tpActions.Size = new System.Drawing.Size(646, 507);
            this.tpActions.TabIndex = 9;
            this.tpActions.Text = "Actions";
            this.tpActions.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(18, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(599, 18);
            this.label7.TabIndex = 2;
            this.label7.Text = "Specify the Action you would like to perform.\r\n";
            // 
            // gbPersonatorActions
            // 
            this.gbPersonatorActions.Controls.Add(this.chkActCheck);
            this.gbPersonatorActions.Controls.Add(this.chkActVerify);
            this.gbPersonatorActions.Controls.Add(this.stActions);
            this.gbPersonatorActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbPersonatorActions.ForeColor = System.Drawing.Color.Blue;
            this.gbPersonatorActions.Location = new System.Drawing.Point(16, 56);
            this.gbPersonatorActions.Name = "gbPersonatorActions";
            this.gbPersonatorActions.Size = new System.Drawing.Size(607, 97);
            this.gbPersonatorActions.TabIndex = 3;
            this.gbPersonatorActions.TabStop = false;
            this.gbPersonatorActions.Text = "Personator Actions";
            // 
            // chkActCheck
            // 
            this.chkActCheck.AutoSize = true;
            this.chkActCheck.Checked = true;
            this.chkActCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActCheck.Enabled = false;
            this.chkActCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkActCheck.ForeColor = System.Drawing.Color.Black;
            this.chkActCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkActCheck.Location = new System.Drawing.Point(19, 32);
            this.chkActCheck.Name = "chkActCheck";
            this.chkActCheck.Size = new System.Drawing.Size(57, 17);
            this.chkActCheck.TabIndex = 9;
            this.chkActCheck.Text = "Check";
            this.chkActCheck.UseVisualStyleBackColor = true;
            // 
            // chkActVerify
            // 
            this.chkActVerify.AutoSize = true;
            this.chkActVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkActVerify.ForeColor = System.Drawing.Color.Black;
            this.chkActVerify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkActVerify.Location = new System.Drawing.Point(19, 55);
            this.chkActVerify.Name = "chkActVerify";
            this.chkActVerify.Size = new System.Drawing.Size(52, 17);
            this.chkActVerify.TabIndex = 2;
            this.chkActVerify.Text = "Verify";
            this.chkActVerify.UseVisualStyleBackColor = true;
            // 
            // stActions
            // 
            this.stActions.AutoSize = true;
            this.stActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stActions.ForeColor = System.Drawing.Color.Black;
            this.stActions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stActions.Location = new System.Drawing.Point(16, 18);
            this.stActions.Name = "stActions";
            this.stActions.Size = new System.Drawing.Size(427, 13);
            this.stActions.TabIndex = 0;
            this.stActions.Text = "The Action selected will determines what action the service will perform on the in" +
    "put data.";
            // 
            // tpName
            // 
            this.tpName.Controls.Add(this.gbNSCompanyOutput);
            this.tpName.Controls.Add(this.gbNameOptions);
            this.tpName.Controls.Add(this.gbNSOutput);
            this.tpName.Controls.Add(this.gbNSInput);
            this.tpName.Controls.Add(this.stNSDesc);
            this.tpName.Location = new System.Drawing.Point(4, 22);
            this.tpName.Name = "tpName";
            this.tpName.Padding = new System.Windows.Forms.Padding(3);
            this.tpName.Size = new System.Drawing.Size(646, 507);
            this.tpName.TabIndex = 0;
            this.tpName.Text = "Name";
            this.tpName.UseVisualStyleBackColor = true;
            // 
            // gbNSCompanyOutput
            // 
            this.gbNSCompanyOutput.Controls.Add(this.cbNOutCompany);
            this.gbNSCompanyOutput.Controls.Add(this.stNSOutCompany);
            this.gbNSCompanyOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbNSCompanyOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbNSCompanyOutput.Location = new System.Drawing.Point(5, 339);
            this.gbNSCompanyOutput.Name = "gbNSCompanyOutput";
            this.gbNSCompanyOutput.Size = new System.Drawing.Size(302, 75);
            this.gbNSCompanyOutput.TabIndex = 9;
            this.gbNSCompanyOutput.TabStop = false;
            this.gbNSCompanyOutput.Text = "Company Output";
            // 
            // cbNOutCompany
            // 
            this.cbNOutCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutCompany.FormattingEnabled = true;
            this.cbNOutCompany.Location = new System.Drawing.Point(172, 26);
            this.cbNOutCompany.Name = "cbNOutCompany";
            this.cbNOutCompany.Size = new System.Drawing.Size(124, 21);
            this.cbNOutCompany.TabIndex = 0;
            // 
            // stNSOutCompany
            // 
            this.stNSOutCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSOutCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSOutCompany.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSOutCompany.Location = new System.Drawing.Point(0, 26);
            this.stNSOutCompany.Name = "stNSOutCompany";
            this.stNSOutCompany.Size = new System.Drawing.Size(166, 21);
            this.stNSOutCompany.TabIndex = 1;
            this.stNSOutCompany.Text = "Company:";
            this.stNSOutCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbNameOptions
            // 
            this.gbNameOptions.Controls.Add(this.cbGenderAggression);
            this.gbNameOptions.Controls.Add(this.label1);
            this.gbNameOptions.Controls.Add(this.cbGenderPopulation);
            this.gbNameOptions.Controls.Add(this.label2);
            this.gbNameOptions.Controls.Add(this.cbMiddleNameLogic);
            this.gbNameOptions.Controls.Add(this.stNOptDesc);
            this.gbNameOptions.Controls.Add(this.bnCorrection);
            this.gbNameOptions.Controls.Add(this.stNameHint);
            this.gbNameOptions.Controls.Add(this.cbNameHint);
            this.gbNameOptions.Controls.Add(this.stMiddleNameLogic);
            this.gbNameOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbNameOptions.ForeColor = System.Drawing.Color.Blue;
            this.gbNameOptions.Location = new System.Drawing.Point(5, 122);
            this.gbNameOptions.Name = "gbNameOptions";
            this.gbNameOptions.Size = new System.Drawing.Size(302, 208);
            this.gbNameOptions.TabIndex = 7;
            this.gbNameOptions.TabStop = false;
            this.gbNameOptions.Text = "Name Options";
            // 
            // cbGenderAggression
            // 
            this.cbGenderAggression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGenderAggression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbGenderAggression.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbGenderAggression.FormattingEnabled = true;
            this.cbGenderAggression.Location = new System.Drawing.Point(172, 136);
            this.cbGenderAggression.Name = "cbGenderAggression";
            this.cbGenderAggression.Size = new System.Drawing.Size(123, 21);
            this.cbGenderAggression.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(0, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 21);
            this.label1.TabIndex = 12;
            this.label1.Text = "Gender Population:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbGenderPopulation
            // 
            this.cbGenderPopulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGenderPopulation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbGenderPopulation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbGenderPopulation.FormattingEnabled = true;
            this.cbGenderPopulation.Location = new System.Drawing.Point(172, 113);
            this.cbGenderPopulation.Name = "cbGenderPopulation";
            this.cbGenderPopulation.Size = new System.Drawing.Size(123, 21);
            this.cbGenderPopulation.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(0, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "Gender Agression:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMiddleNameLogic
            // 
            this.cbMiddleNameLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMiddleNameLogic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbMiddleNameLogic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMiddleNameLogic.FormattingEnabled = true;
            this.cbMiddleNameLogic.Location = new System.Drawing.Point(172, 90);
            this.cbMiddleNameLogic.Name = "cbMiddleNameLogic";
            this.cbMiddleNameLogic.Size = new System.Drawing.Size(123, 21);
            this.cbMiddleNameLogic.TabIndex = 4;
            // 
            // stNOptDesc
            // 
            this.stNOptDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNOptDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNOptDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNOptDesc.Location = new System.Drawing.Point(7, 21);
            this.stNOptDesc.Name = "stNOptDesc";
            this.stNOptDesc.Size = new System.Drawing.Size(281, 36);
            this.stNOptDesc.TabIndex = 9;
            this.stNOptDesc.Text = "Parse and genderize a full name into its respective components.  Use these option" +
    "s to define your result.";
            // 
            // bnCorrection
            // 
            this.bnCorrection.BackColor = System.Drawing.Color.Transparent;
            this.bnCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bnCorrection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bnCorrection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bnCorrection.Location = new System.Drawing.Point(10, 182);
            this.bnCorrection.Name = "bnCorrection";
            this.bnCorrection.Size = new System.Drawing.Size(286, 18);
            this.bnCorrection.TabIndex = 0;
            this.bnCorrection.Text = "Correct Misspellings in First Name";
            this.bnCorrection.UseVisualStyleBackColor = false;
            // 
            // stNameHint
            // 
            this.stNameHint.BackColor = System.Drawing.Color.Transparent;
            this.stNameHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNameHint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNameHint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNameHint.Location = new System.Drawing.Point(0, 67);
            this.stNameHint.Name = "stNameHint";
            this.stNameHint.Size = new System.Drawing.Size(166, 21);
            this.stNameHint.TabIndex = 5;
            this.stNameHint.Text = "Name Order Hint:";
            this.stNameHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNameHint
            // 
            this.cbNameHint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNameHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNameHint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbNameHint.FormattingEnabled = true;
            this.cbNameHint.Location = new System.Drawing.Point(172, 67);
            this.cbNameHint.Name = "cbNameHint";
            this.cbNameHint.Size = new System.Drawing.Size(123, 21);
            this.cbNameHint.TabIndex = 1;
            // 
            // stMiddleNameLogic
            // 
            this.stMiddleNameLogic.BackColor = System.Drawing.Color.Transparent;
            this.stMiddleNameLogic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stMiddleNameLogic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stMiddleNameLogic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stMiddleNameLogic.Location = new System.Drawing.Point(0, 92);
            this.stMiddleNameLogic.Name = "stMiddleNameLogic";
            this.stMiddleNameLogic.Size = new System.Drawing.Size(166, 20);
            this.stMiddleNameLogic.TabIndex = 8;
            this.stMiddleNameLogic.Text = "Middle Name Logic:";
            this.stMiddleNameLogic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbNSOutput
            // 
            this.gbNSOutput.BackColor = System.Drawing.Color.Transparent;
            this.gbNSOutput.Controls.Add(this.stNSPrefix2);
            this.gbNSOutput.Controls.Add(this.stNSFirstName2);
            this.gbNSOutput.Controls.Add(this.stNSGender2);
            this.gbNSOutput.Controls.Add(this.stNSMiddle2);
            this.gbNSOutput.Controls.Add(this.stNSLast2);
            this.gbNSOutput.Controls.Add(this.stNSSuffix2);
            this.gbNSOutput.Controls.Add(this.stNSOutput1);
            this.gbNSOutput.Controls.Add(this.cbNOutNamePrefix);
            this.gbNSOutput.Controls.Add(this.stNSPrefix);
            this.gbNSOutput.Controls.Add(this.cbNOutGender2);
            this.gbNSOutput.Controls.Add(this.cbNOutNameFirst);
            this.gbNSOutput.Controls.Add(this.cbNOutNameSuffix2);
            this.gbNSOutput.Controls.Add(this.stNSFirst);
            this.gbNSOutput.Controls.Add(this.cbNOutNameMiddle);
            this.gbNSOutput.Controls.Add(this.stNSOutput2);
            this.gbNSOutput.Controls.Add(this.stNSGender);
            this.gbNSOutput.Controls.Add(this.cbNOutNameLast2);
            this.gbNSOutput.Controls.Add(this.stNSMiddle);
            this.gbNSOutput.Controls.Add(this.cbNOutNamePrefix2);
            this.gbNSOutput.Controls.Add(this.cbNOutNameFirst2);
            this.gbNSOutput.Controls.Add(this.cbNOutGender);
            this.gbNSOutput.Controls.Add(this.cbNOutNameMiddle2);
            this.gbNSOutput.Controls.Add(this.cbNOutNameLast);
            this.gbNSOutput.Controls.Add(this.stNSLast);
            this.gbNSOutput.Controls.Add(this.stNSSuffix);
            this.gbNSOutput.Controls.Add(this.cbNOutNameSuffix);
            this.gbNSOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbNSOutput.ForeColor = System.Drawing.Color.Blue;
            this.gbNSOutput.Location = new System.Drawing.Point(313, 34);
            this.gbNSOutput.Name = "gbNSOutput";
            this.gbNSOutput.Size = new System.Drawing.Size(319, 380);
            this.gbNSOutput.TabIndex = 8;
            this.gbNSOutput.TabStop = false;
            this.gbNSOutput.Text = "Output Name Columns";
            // 
            // stNSPrefix2
            // 
            this.stNSPrefix2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSPrefix2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSPrefix2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSPrefix2.Location = new System.Drawing.Point(72, 194);
            this.stNSPrefix2.Name = "stNSPrefix2";
            this.stNSPrefix2.Size = new System.Drawing.Size(80, 21);
            this.stNSPrefix2.TabIndex = 18;
            this.stNSPrefix2.Text = "Prefix:";
            this.stNSPrefix2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSFirstName2
            // 
            this.stNSFirstName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSFirstName2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSFirstName2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSFirstName2.Location = new System.Drawing.Point(2, 221);
            this.stNSFirstName2.Name = "stNSFirstName2";
            this.stNSFirstName2.Size = new System.Drawing.Size(150, 21);
            this.stNSFirstName2.TabIndex = 19;
            this.stNSFirstName2.Text = "First Name :";
            this.stNSFirstName2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSGender2
            // 
            this.stNSGender2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSGender2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSGender2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSGender2.Location = new System.Drawing.Point(2, 329);
            this.stNSGender2.Name = "stNSGender2";
            this.stNSGender2.Size = new System.Drawing.Size(150, 21);
            this.stNSGender2.TabIndex = 23;
            this.stNSGender2.Text = "Gender:";
            this.stNSGender2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSMiddle2
            // 
            this.stNSMiddle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSMiddle2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSMiddle2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSMiddle2.Location = new System.Drawing.Point(2, 248);
            this.stNSMiddle2.Name = "stNSMiddle2";
            this.stNSMiddle2.Size = new System.Drawing.Size(150, 21);
            this.stNSMiddle2.TabIndex = 20;
            this.stNSMiddle2.Text = "Middle Name:";
            this.stNSMiddle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSLast2
            // 
            this.stNSLast2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSLast2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSLast2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSLast2.Location = new System.Drawing.Point(2, 275);
            this.stNSLast2.Name = "stNSLast2";
            this.stNSLast2.Size = new System.Drawing.Size(150, 21);
            this.stNSLast2.TabIndex = 21;
            this.stNSLast2.Text = "Last Name:";
            this.stNSLast2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSSuffix2
            // 
            this.stNSSuffix2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSSuffix2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSSuffix2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSSuffix2.Location = new System.Drawing.Point(2, 302);
            this.stNSSuffix2.Name = "stNSSuffix2";
            this.stNSSuffix2.Size = new System.Drawing.Size(150, 21);
            this.stNSSuffix2.TabIndex = 22;
            this.stNSSuffix2.Text = "Suffix:";
            this.stNSSuffix2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSOutput1
            // 
            this.stNSOutput1.AutoSize = true;
            this.stNSOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stNSOutput1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSOutput1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSOutput1.Location = new System.Drawing.Point(14, 22);
            this.stNSOutput1.Name = "stNSOutput1";
            this.stNSOutput1.Size = new System.Drawing.Size(54, 13);
            this.stNSOutput1.TabIndex = 24;
            this.stNSOutput1.Text = "Name 1:";
            // 
            // cbNOutNamePrefix
            // 
            this.cbNOutNamePrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNamePrefix.FormattingEnabled = true;
            this.cbNOutNamePrefix.Location = new System.Drawing.Point(158, 19);
            this.cbNOutNamePrefix.Name = "cbNOutNamePrefix";
            this.cbNOutNamePrefix.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNamePrefix.TabIndex = 0;
            // 
            // stNSPrefix
            // 
            this.stNSPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSPrefix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSPrefix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSPrefix.Location = new System.Drawing.Point(74, 17);
            this.stNSPrefix.Name = "stNSPrefix";
            this.stNSPrefix.Size = new System.Drawing.Size(80, 21);
            this.stNSPrefix.TabIndex = 12;
            this.stNSPrefix.Text = "Prefix:";
            this.stNSPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNOutGender2
            // 
            this.cbNOutGender2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutGender2.FormattingEnabled = true;
            this.cbNOutGender2.Location = new System.Drawing.Point(158, 329);
            this.cbNOutGender2.Name = "cbNOutGender2";
            this.cbNOutGender2.Size = new System.Drawing.Size(149, 21);
            this.cbNOutGender2.TabIndex = 11;
            // 
            // cbNOutNameFirst
            // 
            this.cbNOutNameFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameFirst.FormattingEnabled = true;
            this.cbNOutNameFirst.Location = new System.Drawing.Point(158, 46);
            this.cbNOutNameFirst.Name = "cbNOutNameFirst";
            this.cbNOutNameFirst.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameFirst.TabIndex = 1;
            // 
            // cbNOutNameSuffix2
            // 
            this.cbNOutNameSuffix2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameSuffix2.FormattingEnabled = true;
            this.cbNOutNameSuffix2.Location = new System.Drawing.Point(158, 302);
            this.cbNOutNameSuffix2.Name = "cbNOutNameSuffix2";
            this.cbNOutNameSuffix2.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameSuffix2.TabIndex = 10;
            // 
            // stNSFirst
            // 
            this.stNSFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSFirst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSFirst.Location = new System.Drawing.Point(4, 44);
            this.stNSFirst.Name = "stNSFirst";
            this.stNSFirst.Size = new System.Drawing.Size(150, 21);
            this.stNSFirst.TabIndex = 13;
            this.stNSFirst.Text = "First Name:";
            this.stNSFirst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNOutNameMiddle
            // 
            this.cbNOutNameMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameMiddle.FormattingEnabled = true;
            this.cbNOutNameMiddle.Location = new System.Drawing.Point(158, 73);
            this.cbNOutNameMiddle.Name = "cbNOutNameMiddle";
            this.cbNOutNameMiddle.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameMiddle.TabIndex = 2;
            // 
            // stNSOutput2
            // 
            this.stNSOutput2.AutoSize = true;
            this.stNSOutput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stNSOutput2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSOutput2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSOutput2.Location = new System.Drawing.Point(12, 197);
            this.stNSOutput2.Name = "stNSOutput2";
            this.stNSOutput2.Size = new System.Drawing.Size(54, 13);
            this.stNSOutput2.TabIndex = 25;
            this.stNSOutput2.Text = "Name 2:";
            // 
            // stNSGender
            // 
            this.stNSGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSGender.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSGender.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSGender.Location = new System.Drawing.Point(4, 152);
            this.stNSGender.Name = "stNSGender";
            this.stNSGender.Size = new System.Drawing.Size(150, 21);
            this.stNSGender.TabIndex = 17;
            this.stNSGender.Text = "Gender:";
            this.stNSGender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNOutNameLast2
            // 
            this.cbNOutNameLast2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameLast2.FormattingEnabled = true;
            this.cbNOutNameLast2.Location = new System.Drawing.Point(158, 275);
            this.cbNOutNameLast2.Name = "cbNOutNameLast2";
            this.cbNOutNameLast2.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameLast2.TabIndex = 9;
            // 
            // stNSMiddle
            // 
            this.stNSMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSMiddle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSMiddle.Location = new System.Drawing.Point(4, 71);
            this.stNSMiddle.Name = "stNSMiddle";
            this.stNSMiddle.Size = new System.Drawing.Size(150, 21);
            this.stNSMiddle.TabIndex = 14;
            this.stNSMiddle.Text = "Middle Name:";
            this.stNSMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNOutNamePrefix2
            // 
            this.cbNOutNamePrefix2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNamePrefix2.FormattingEnabled = true;
            this.cbNOutNamePrefix2.Location = new System.Drawing.Point(158, 194);
            this.cbNOutNamePrefix2.Name = "cbNOutNamePrefix2";
            this.cbNOutNamePrefix2.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNamePrefix2.TabIndex = 6;
            // 
            // cbNOutNameFirst2
            // 
            this.cbNOutNameFirst2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameFirst2.FormattingEnabled = true;
            this.cbNOutNameFirst2.Location = new System.Drawing.Point(158, 221);
            this.cbNOutNameFirst2.Name = "cbNOutNameFirst2";
            this.cbNOutNameFirst2.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameFirst2.TabIndex = 7;
            // 
            // cbNOutGender
            // 
            this.cbNOutGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutGender.FormattingEnabled = true;
            this.cbNOutGender.Location = new System.Drawing.Point(158, 154);
            this.cbNOutGender.Name = "cbNOutGender";
            this.cbNOutGender.Size = new System.Drawing.Size(149, 21);
            this.cbNOutGender.TabIndex = 5;
            // 
            // cbNOutNameMiddle2
            // 
            this.cbNOutNameMiddle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameMiddle2.FormattingEnabled = true;
            this.cbNOutNameMiddle2.Location = new System.Drawing.Point(158, 248);
            this.cbNOutNameMiddle2.Name = "cbNOutNameMiddle2";
            this.cbNOutNameMiddle2.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameMiddle2.TabIndex = 8;
            // 
            // cbNOutNameLast
            // 
            this.cbNOutNameLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameLast.FormattingEnabled = true;
            this.cbNOutNameLast.Location = new System.Drawing.Point(158, 100);
            this.cbNOutNameLast.Name = "cbNOutNameLast";
            this.cbNOutNameLast.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameLast.TabIndex = 3;
            // 
            // stNSLast
            // 
            this.stNSLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSLast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSLast.Location = new System.Drawing.Point(4, 98);
            this.stNSLast.Name = "stNSLast";
            this.stNSLast.Size = new System.Drawing.Size(150, 21);
            this.stNSLast.TabIndex = 15;
            this.stNSLast.Text = "Last Name:";
            this.stNSLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stNSSuffix
            // 
            this.stNSSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSSuffix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSSuffix.Location = new System.Drawing.Point(4, 125);
            this.stNSSuffix.Name = "stNSSuffix";
            this.stNSSuffix.Size = new System.Drawing.Size(150, 21);
            this.stNSSuffix.TabIndex = 16;
            this.stNSSuffix.Text = "Suffix:";
            this.stNSSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNOutNameSuffix
            // 
            this.cbNOutNameSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNOutNameSuffix.FormattingEnabled = true;
            this.cbNOutNameSuffix.Location = new System.Drawing.Point(158, 127);
            this.cbNOutNameSuffix.Name = "cbNOutNameSuffix";
            this.cbNOutNameSuffix.Size = new System.Drawing.Size(149, 21);
            this.cbNOutNameSuffix.TabIndex = 4;
            // 
            // gbNSInput
            // 
            this.gbNSInput.BackColor = System.Drawing.Color.Transparent;
            this.gbNSInput.Controls.Add(this.stNSCompany);
            this.gbNSInput.Controls.Add(this.cbNInCompany);
            this.gbNSInput.Controls.Add(this.stNSFullName);
            this.gbNSInput.Controls.Add(this.cbNInFullName);
            this.gbNSInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbNSInput.ForeColor = System.Drawing.Color.Blue;
            this.gbNSInput.Location = new System.Drawing.Point(5, 34);
            this.gbNSInput.Name = "gbNSInput";
            this.gbNSInput.Size = new System.Drawing.Size(302, 83);
            this.gbNSInput.TabIndex = 6;
            this.gbNSInput.TabStop = false;
            this.gbNSInput.Text = "Input Columns";
            // 
            // stNSCompany
            // 
            this.stNSCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSCompany.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSCompany.Location = new System.Drawing.Point(13, 45);
            this.stNSCompany.Name = "stNSCompany";
            this.stNSCompany.Size = new System.Drawing.Size(153, 21);
            this.stNSCompany.TabIndex = 3;
            this.stNSCompany.Text = "Company:";
            this.stNSCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNInCompany
            // 
            this.cbNInCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNInCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNInCompany.FormattingEnabled = true;
            this.cbNInCompany.Location = new System.Drawing.Point(172, 45);
            this.cbNInCompany.Name = "cbNInCompany";
            this.cbNInCompany.Size = new System.Drawing.Size(124, 21);
            this.cbNInCompany.TabIndex = 1;
            this.cbNInCompany.DropDownClosed += new System.EventHandler(this.cbNInCompany_DropDownClosed);
            // 
            // stNSFullName
            // 
            this.stNSFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.stNSFullName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stNSFullName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSFullName.Location = new System.Drawing.Point(13, 18);
            this.stNSFullName.Name = "stNSFullName";
            this.stNSFullName.Size = new System.Drawing.Size(153, 21);
            this.stNSFullName.TabIndex = 2;
            this.stNSFullName.Text = "Full Name:";
            this.stNSFullName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNInFullName
            // 
            this.cbNInFullName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNInFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNInFullName.FormattingEnabled = true;
            this.cbNInFullName.Location = new System.Drawing.Point(172, 18);
            this.cbNInFullName.Name = "cbNInFullName";
            this.cbNInFullName.Size = new System.Drawing.Size(124, 21);
            this.cbNInFullName.TabIndex = 0;
            this.cbNInFullName.DropDownClosed += new System.EventHandler(this.cbNInFullName_DropDownClosed);
            // 
            // stNSDesc
            // 
            this.stNSDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stNSDesc.Location = new System.Drawing.Point(14, 9);
            this.stNSDesc.Name = "stNSDesc";
            this.stNSDesc.Size = new System.Drawing.Size(609, 46);
            this.stNSDesc.TabIndex = 1;
            this.stNSDesc.Text = "Parse and genderize a full name into its respective components.  Also allows you " +
    "to filter out detected company names, vulgarities, and/or suspicious names.";
            // 
            // tpAddress
            // 
            this.tpAddress.Controls.Add(this.panelAVFields1);
            this.tpAddress.Location = new System.Drawing.Point(4, 22);
            this.tpAddress.Name = "tpAddress";
            this.tpAddress.Size = new System.Drawing.Size(646, 507);
            this.tpAddress.TabIndex = 5;
            this.tpAddress.Text = "Address";
            this.tpAddress.UseVisualStyleBackColor = true;
            // 
            // panelAVFields1
            // 
            this.panelAVFields1.Controls.Add(this.gbAddressOptions);
            this.panelAVFields1.Controls.Add(this.bnAVAdditionalColumns);
            this.panelAVFields1.Controls.Add(this.stAVInDesc);
            this.panelAVFields1.Controls.Add(this.gbAVInput);
            this.panelAVFields1.Location = new System.Drawing.Point(4, 3);
            this.panelAVFields1.Name = "panelAVFields1";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
