using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using System.Web.UI;

namespace DorbeTec
{
    /// <summary>
    /// Only compile-time constants shared by the pipeline component; the {0} in the pin names is
    /// filled with the pin index when inputs and outputs are built.
    /// </summary>
    public class GlobalPersonatorConstants
    {
        /* GENERAL */

        // components display name  
        public const string DISPLAY_NAME = "MD Personator World";

        // config file path
        public const string CONFIG_PATH = @"Norvira DATA\GlobalPersonator";

        // config file name
        public const string CONFIG_FILE = "GlobalPersonator.SSIS.Config";

        // config section
        public const string CONFIG_SECTION = "GlobalPersonator";

        // config default settings file
        public const string DEFAULT_SETTINGS_FILE = "GlobalPersonator.SSIS.DefaultSettings.Config";

        // the number of inputs the component will have
        public const int INPUT_PIN_NO = 1;

        // input buffer name
        public const string INPUT_PIN = "Personator World Input {0}";

        // the number of outputs the component will have
        public const int OUTPUT_PIN_NO = 4;

        // output buffer name
        public const string OUTPUT_PIN = "Personator World Output {0}";

        // license variable Key name for environment and component properties
        public const string LICENSE_ENV = "MD_LICENSE";

        // Data Path variable Key name for environment and component properties
        public const string DATAPATH_ENV = "MD_DATA_PATH";

        // URL to advanced help
        public const string HELP_ADVANCED_OFFPREMISE_TEST_URL = @"http://help.vendor.example/webhelp/ssis/updated/index.htm";

        // number of records before a progress event is sent (value must be > 0)
        public const int PROGRESS_INTERVAL = 1000;
    }
}
