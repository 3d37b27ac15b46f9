/// <summary>
/// Fixed names, paths, counts and keys shared across the component, kept as compile-time constants.
/// </summary>
class EVCConstants
{
    /// <summary>
    /// constant for the SSIS grid
    /// </summary>
    public const string DISPLAY_NAME = "MD Contact Verify";
    /// <summary>
    /// Same product name as DISPLAY_NAME without its leading prefix.
    /// </summary>
    public const string SHORT_NAME = "Contact Verify";
    /// <summary>
    /// where the config files are located
    /// </summary>
    public const string CONFIG_PATH = "/Norvira DATA/EVC";
    /// <summary>
    /// config file name
    /// </summary>
    public const string CONFIG_FILE = "EVC.SSIS.Config";
    /// <summary>
    /// config file SECTION
    /// </summary>
    public const string CONFIG_SECTION = "EVC";
    /// <summary>
    /// config file name
    /// </summary>
    public const string DEFAULT_SETTINGS_FILE = "EVC.SSIS.DefaultSettings.Config";
    /// <summary>
    /// How many input Pins EVC has
    /// </summary>
    public const int INPUT_PIN_NO = 1;
    /// <summary>
    /// name of the input
    /// </summary>
    public const string INPUT_PIN = "Contact Verification Input {0}";
    /// <summary>
    /// How many Output pins EVC has
    /// </summary>
    public const int OUTPUT_PIN_NO = 4;
    /// <summary>
    /// name of the output
    /// </summary>
    public const string OUTPUT_PIN = "Contact Verification Output {0}";
    /// <summary>
    /// Data path environment variable
    /// </summary>
    public const string DATAPATH_ENV = "MD_DATA_PATH";
    /// <summary>
    /// License path environment variable
    /// </summary>
    public const string LICENSE_ENV = "MD_LICENSE";
    /// <summary>
    /// SSIS Editor env variable
    /// </summary>
    public const string SSIS_TESTER = "SSIS_TESTER";
    /// <summary>
    /// Standard path name for files.
    /// </summary>
    public const string INSTALL_PATH = "EVC";
    /// <summary>
    /// file name to be used for help
    /// </summary>
    public const string HELP_FILE = @"ContactVerification_Ref.pdf";
    /// <summary>
    /// the frequency to display the progress
    /// </summary>
    public const int PROGRESS_INTERVAL = 1000;
    ////////////////////////////////////////////////////
    // What to display when webservice fails
    ////////////////////////////////////////////////////
    public const string VALNETRO_ERROR = "Error Submitting records to ValneTro {0}";
    ////////////////////////////////////////////////////
    // Service names (Used for checking configs)
    ////////////////////////////////////////////////////
    public const string ADDR_SERVICE_NAME = "AddressCheck";
    /// <summary>
    /// Matched against config entries as written; EMAIL and RBDI are upper case while the other
    /// names are mixed case.
    /// </summary>
    public const string GEOCODE_SERVICE_NAME = "Geocode";
    public const string NAME_SERVICE_NAME = "Name";
    public const string PHONE_SERVICE_NAME = "Phone";
    public const string EMAIL_SERVICE_NAME = "EMAIL";
    /// <summary>
    /// RBDI sends address keys rather than addresses, so it has a separate service name from
    /// AddressCheck.
    /// </summary>
    public const string RBDI_SERVICE_NAME = "RBDI";

    // ADDRESS LICENSE
    public const string ADDRESS_LICENSE_US_CAN = "YOUR_ADDRESS_LICENSE_US_CAN";
    /// <summary>
    /// Address checks have two licence strings, one for US only and one for US plus Canada.
    /// </summary>
    public const string ADDRESS_LICENSE_US = "YOUR_ADDRESS_LICENSE_US";
    /// <summary>
    /// One licence string per remaining service; Geocode and RBDI have none here.
    /// </summary>
    public const string NAME_LICENSE = "YOUR_NAME_LICENSE";
    public const string PHONE_LICENSE = "YOUR_PHONE_LICENSE";
    public const string EMAIL_LICENSE = "YOUR_EMAIL_LICENSE";
}
