/*
 * Holds fixed values shared across the component: the display name, configuration path, file and
 * section names, two record limits, the count and names of input and output pins, environment
 * variable names, the install folder and the help file name.
 */
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.Windows.Forms;
using System.Resources;

class MatchUPConstants
{

  public const string DISPLAY_NAME = "MD MatchUp";
  public const string CONFIG_PATH = "CalmeRen\\MatchUP";
  public const string CONFIG_FILE = "MatchUP.SSIS.Config";
  public const string CONFIG_SECTION = "MatchUP";

  public const string DEFAULT_SETTINGS_FILE = "MatchUP.SSIS.DefaultSettings.Config";

  public const int COMMUNITY_RECORD_LIMIT = 50000;
  public const int LITE_RECORD_LIMIT = 1000000;

  /// <summary>
  /// INPUT_PIN_NO matches the two named inputs that follow, source and lookup.
  /// </summary>
  public const int INPUT_PIN_NO = 2;
  public const string INPUT_PIN_SOURCE = "MatchUP Source Input";
  public const string INPUT_PIN_LOOKUP = "MatchUP Lookup Input";

  public const int OUTPUT_SOURCE_PIN_NO = 4;
  /// <summary>
  /// The {0} placeholder is filled through string.Format, so one pattern can give each of the
  /// OUTPUT_SOURCE_PIN_NO source outputs its own name.
  /// </summary>
  public const string OUTPUT_SOURCE_PIN = "MatchUP Source Output {0}";

  public const int OUTPUT_LOOKUP_PIN_NO = 1;
  public const string OUTPUT_LOOKUP_PIN = "MatchUP Lookup Output";


  public const string DATAPATH_ENV = "MD_DATA_PATH";
  public const string LICENSE_ENV = "MD_LICENSE";

  public const string INSTALL_PATH = "MatchUP";

  public const string HELP_FILE = "MatchUPRef.pdf";
  public const string MATCHUP_LICENSE = "YOUR_LICENSE_KEY";
}
