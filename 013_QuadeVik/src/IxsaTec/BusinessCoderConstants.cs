/*
 * Shared constants for the BusinessCoder SSIS component: where its configuration lives, the names
 * and numbers of its input and output pins, the environment variables it reads, a help link, a
 * progress interval and the name it shows.
 */
using QuadeVik;

namespace IxsaTec
{
    public class BusinessCoderConstants
    {
        public const string CONFIG_PATH = "Norvira DATA\\BusinessCoder";
        public const string CONFIG_FILE = "BusinessCoder.SSIS.Config";
        public const string CONFIG_SECTION = "BusinessCoder";
        public const string DEFAULT_SETTINGS_FILE = "BusinessCoder.SSIS.DefaultSettings.Config";

        public const int INPUT_PIN_NO = 1;
        public const string INPUT_PIN = "BusinessCoder Source Input";

        public const int OUTPUT_PIN_NO = 4;
        /// <summary>
        /// The {0} placeholder is filled through string.Format, so a value of 2 gives
        /// "BusinessCoder Output 2".
        /// </summary>
        public const string OUTPUT_PIN = "BusinessCoder Output {0}";

        public const string CONTACTS_PIN = "Contacts Output";

        public const string LICENSE_ENV = "MD_LICENSE";
        public const string DATAPATH_ENV = "MD_DATA_PATH";
        public const string SSIS_TESTER = "SSIS_TESTER";

        public const string HELP_ADVANCED_OFFPREMISE_TEST_URL = "http://www.docs.example/webhelp/ssis/updated/index.htm";

        public const int PROGRESS_INTERVAL = 1000;

        public const string DISPLAY_NAME = "MD BusinessCoder";

    }
}
