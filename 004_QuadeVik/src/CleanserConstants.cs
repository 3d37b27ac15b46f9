/*
 * Declares an assembly-level attribute that carries a build number string. Also holds shared
 * constants: configuration paths, file and section names, pin numbers and names, environment
 * variable names, and the no-rule placeholder.
 */
using System;
using System.Linq;

/// <summary>
/// Can only be applied to an assembly, and the constructor stores the given string unchanged in
/// BuildNumber.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute
{
    public string BuildNumber;
    public AssemblyBuildNumber(string buildNumber)
    {
        BuildNumber = buildNumber;
    }
}

class CleanserConstants
{
    public const string DISPLAY_NAME = "MD Generalized Cleanser";
    public const string CONFIG_PATH = "Norvira DATA\\Cleanser";
    public const string CONFIG_FILE = "Cleanser.SSIS.Config";
    public const string CONFIG_SECTION = "Cleanser";
    public const string DEFAULT_SETTINGS_FILE = "Cleanser.SSIS.DefaultSettings.Config";
    public const string RULES_FILE = "Cleanser.Rules.txt";
    public const string LOOKUP_REPLACE_PATH = "Norvira DATA\\Lookup & Replace";
    public const string LOOKUP_REPLACE_FILE = "Cleanser.LookupReplace.SSIS.Config";
    public const string LOOKUP_REPLACE_SECTION = "LookupReplace";

    public const int INPUT_PIN_NO     = 1;
    public const string INPUT_PIN   = "Generalized Cleanser Source Input";

    public const int OUTPUT_PIN_NO    = 1;
    /// <summary>
    /// This is a format template, so string.Format with 1 gives "Generalized Cleanser Output 1".
    /// </summary>
    public const string OUTPUT_PIN  = "Generalized Cleanser Output {0}";

    public const string DATAPATH_ENV  = "MD_DATA_PATH";
    public const string LICENSE_ENV   = "MD_LICENSE";

    public const string NO_RULE = "[Select Rule]";
}
