/*
 * Holds fixed names, configuration locations, pin label templates and demo limits as compile-time
 * constants, with no logic or state of its own.
 */
using System;

class FuzzyMatchingConstants
{
    public const String DISPLAY_NAME = "MD Fuzzy Match";
    public const String SHORT_NAME = "Fuzzy Match";
    public const String CONFIG_PATH = "/Norvira DATA/FuzzyMatching";
    public const String CONFIG_FILE = "FuzzyMatching.SSIS.Config";
    public const String CONFIG_SECTION = "FuzzyMatching";
    public const String DEFAULT_SETTINGS_FILE = "FuzzyMatching.SSIS.DefaultSettings.Config";
    public const String LOOKUP_REPLACE_CONFIG_PATH = "/Norvira DATA/Lookup & Replace";
    public const String LOOKUP_REPLACE_CONFIG_FILE = "LookupReplace.SSIS.Config";
    public const String LOOKUP_REPLACE_CONFIG_SECTION = "LookupReplace";
    public const Int32 INPUT_PIN_NO = 2;
    /// <summary>
    /// The {0} placeholder takes a number through String.Format, so index 1 yields "GartaBex Input
    /// 1"; OUTPUT_PIN follows the same pattern.
    /// </summary>
    public const String INPUT_PIN = "GartaBex Input {0}";
    public const Int32 OUTPUT_PIN_NO = 3;
    public const String OUTPUT_PIN = "GartaBex Output {0}";
    public const String LICENSE_ENV = "MD_LICENSE";
    public const String INSTALL_PATH = "FuzzyMatching";
    public const String HELP_FILE = "FuzzyMatching_Ref.pdf";

    /// <summary>
    /// Members carry explicit, non-contiguous values, so casting 2 or 3 to this enum gives no named
    /// member.
    /// </summary>
    public enum DEMO_ALLOWED_MATCHTYPES
    {
        ADDRESS = 1,
        NAME = 4,
        SOUNDEX = 5
    };

    public const Int32 DEMO_MATCHFIELD_LIMIT = 2;
};
