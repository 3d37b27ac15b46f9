namespace QuadeVik
{
  /// <summary>
  ///   A strongly-typed resource class, for looking up localized strings, etc.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
  internal class MDHelpUrlsLoc
  {
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal MDHelpUrlsLoc()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals(resourceMan, null))
        {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalriRex.utilSSIS.QuadeVik.MDHelpUrlsLoc", typeof(MDHelpUrlsLoc).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    internal static string BusinessCoderHtm
    {
      get { return ResourceManager.GetString("BusinessCoderHtm", resourceCulture); }
    }

    internal static string BusinessCoderResultsCodeHtm
    {
      get { return ResourceManager.GetString("BusinessCoderResultsCodeHtm", resourceCulture); }
    }

    internal static string BusinessCoderTutorialHtm
    {
      get { return ResourceManager.GetString("BusinessCoderTutorialHtm", resourceCulture); }
    }

    internal static string CleanserAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("CleanserAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string CleanserHtm
    {
      get { return ResourceManager.GetString("CleanserHtm", resourceCulture); }
    }

    internal static string CommunityEditionHtm
    {
      get { return ResourceManager.GetString("CommunityEditionHtm", resourceCulture); }
    }

    internal static string CommunityEditionLicenseHtm
    {
      get { return ResourceManager.GetString("CommunityEditionLicenseHtm", resourceCulture); }
    }

    internal static string ContactVerifyAddressAdditionalInputHtm
    {
      get { return ResourceManager.GetString("ContactVerifyAddressAdditionalInputHtm", resourceCulture); }
    }

    internal static string ContactVerifyAddressAdditionalOutputHtm
    {
      get { return ResourceManager.GetString("ContactVerifyAddressAdditionalOutputHtm", resourceCulture); }
    }

    internal static string ContactVerifyAddressHtm
    {
      get { return ResourceManager.GetString("ContactVerifyAddressHtm", resourceCulture); }
    }

    internal static string ContactVerifyAddressOptionsHtm
    {
      get { return ResourceManager.GetString("ContactVerifyAddressOptionsHtm", resourceCulture); }
    }

    internal static string ContactVerifyAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("ContactVerifyAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string ContactVerifyEmailAdditionalOutputHtm
    {
      get { return ResourceManager.GetString("ContactVerifyEmailAdditionalOutputHtm", resourceCulture); }
    }

    internal static string ContactVerifyGeoCodeHtm
    {
      get { return ResourceManager.GetString("ContactVerifyGeoCodeHtm", resourceCulture); }
    }

    internal static string ContactVerifyGeoCodeOutputHtm
    {
      get { return ResourceManager.GetString("ContactVerifyGeoCodeOutputHtm", resourceCulture); }
    }

    internal static string ContactVerifyHtm
    {
      get { return ResourceManager.GetString("ContactVerifyHtm", resourceCulture); }
    }

    internal static string ContactVerifyNameHtm
    {
      get { return ResourceManager.GetString("ContactVerifyNameHtm", resourceCulture); }
    }

    internal static string ContactVerifyNameOptionsHtm
    {
      get { return ResourceManager.GetString("ContactVerifyNameOptionsHtm", resourceCulture); }
    }

    internal static string ContactVerifyOutputFilterHtm
    {
      get { return ResourceManager.GetString("ContactVerifyOutputFilterHtm", resourceCulture); }
    }

    internal static string ContactVerifyPassThroughHtm
    {
      get { return ResourceManager.GetString("ContactVerifyPassThroughHtm", resourceCulture); }
    }

    internal static string ContactVerifyPhoneAdditionalOutputHtm
    {
      get { return ResourceManager.GetString("ContactVerifyPhoneAdditionalOutputHtm", resourceCulture); }
    }

    internal static string ContactVerifyPhoneEmailHtm
    {
      get { return ResourceManager.GetString("ContactVerifyPhoneEmailHtm", resourceCulture); }
    }

    internal static string ContactVerifyServerHtm
    {
      get { return ResourceManager.GetString("ContactVerifyServerHtm", resourceCulture); }
    }

    internal static string FuzzyMatchAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("FuzzyMatchAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string FuzzyMatchComparePassThroughHtm
    {
      get { return ResourceManager.GetString("FuzzyMatchComparePassThroughHtm", resourceCulture); }
    }

    internal static string FuzzyMatchHtm
    {
      get { return ResourceManager.GetString("FuzzyMatchHtm", resourceCulture); }
    }

    internal static string FuzzyMatchMatchesTabHtm
    {
      get { return ResourceManager.GetString("FuzzyMatchMatchesTabHtm", resourceCulture); }
    }

    internal static string FuzzyMatchOptionsHtm
    {
      get { return ResourceManager.GetString("FuzzyMatchOptionsHtm", resourceCulture); }
    }

    internal static string FuzzyMatchSourcePassThroughHtm
    {
      get { return ResourceManager.GetString("FuzzyMatchSourcePassThroughHtm", resourceCulture); }
    }

    internal static string GlobalVerifyAddressPage1Htm
    {
      get { return ResourceManager.GetString("GlobalVerifyAddressPage1Htm", resourceCulture); }
    }

    internal static string GlobalVerifyAddressPage2Htm
    {
      get { return ResourceManager.GetString("GlobalVerifyAddressPage2Htm", resourceCulture); }
    }

    internal static string GlobalVerifyAddressPage3Htm
    {
      get { return ResourceManager.GetString("GlobalVerifyAddressPage3Htm", resourceCulture); }
    }

    internal static string GlobalVerifyAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("GlobalVerifyAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string GlobalVerifyEmailHtm
    {
      get { return ResourceManager.GetString("GlobalVerifyEmailHtm", resourceCulture); }
    }

    internal static string GlobalVerifyHtm
    {
      get { return ResourceManager.GetString("GlobalVerifyHtm", resourceCulture); }
    }

    internal static string GlobalVerifyNameHtm
    {
      get { return ResourceManager.GetString("GlobalVerifyNameHtm", resourceCulture); }
    }

    internal static string GlobalVerifyOutputFilterHtm
    {
      get { return ResourceManager.GetString("GlobalVerifyOutputFilterHtm", resourceCulture); }
    }

    internal static string GlobalVerifyPassThroughHtm
    {
      get { return ResourceManager.GetString("GlobalVerifyPassThroughHtm", resourceCulture); }
    }

    internal static string GlobalVerifyPhoneHtm
    {
      get { return ResourceManager.GetString("GlobalVerifyPhoneHtm", resourceCulture); }
    }

    internal static string IPLocatorAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("IPLocatorAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string IPLocatorHtm
    {
      get { return ResourceManager.GetString("IPLocatorHtm", resourceCulture); }
    }

    internal static string IPLocatorInputHtm
    {
      get { return ResourceManager.GetString("IPLocatorInputHtm", resourceCulture); }
    }

    internal static string IPLocatorOutputFilterHtm
    {
      get { return ResourceManager.GetString("IPLocatorOutputFilterHtm", resourceCulture); }
    }

    internal static string IPLocatorPassThroughHtm
    {
      get { return ResourceManager.GetString("IPLocatorPassThroughHtm", resourceCulture); }
    }

    internal static string MatchUpAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("MatchUpAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string MatchUpFieldMappingHtm
    {
      get { return ResourceManager.GetString("MatchUpFieldMappingHtm", resourceCulture); }
    }

    internal static string MatchUpHtm
    {
      get { return ResourceManager.GetString("MatchUpHtm", resourceCulture); }
    }

    internal static string MatchUpMatchcodeEditorHtm
    {
      get { return ResourceManager.GetString("MatchUpMatchcodeEditorHtm", resourceCulture); }
    }

    internal static string MatchUpMatchcodeHtm
    {
      get { return ResourceManager.GetString("MatchUpMatchcodeHtm", resourceCulture); }
    }

    internal static string MatchUpOptionsHtm
    {
      get { return ResourceManager.GetString("MatchUpOptionsHtm", resourceCulture); }
    }

    internal static string MatchUpOutputFilterHtm
    {
      get { return ResourceManager.GetString("MatchUpOutputFilterHtm", resourceCulture); }
    }

    internal static string MatchUpSurvivorshipPassThroughHtm
    {
      get { return ResourceManager.GetString("MatchUpSurvivorshipPassThroughHtm", resourceCulture); }
    }

    internal static string MDContactHtm
    {
      get { return ResourceManager.GetString("MDContactHtm", resourceCulture); }
    }

    internal static string MDUserAccount
    {
      get { return ResourceManager.GetString("MDUserAccount", resourceCulture); }
    }

    internal static string NorviraCreditInfoHtm
    {
      get { return ResourceManager.GetString("NorviraCreditInfoHtm", resourceCulture); }
    }

    internal static string NorviraDataHtm
    {
      get { return ResourceManager.GetString("NorviraDataHtm", resourceCulture); }
    }

    internal static string PersonatorActionsHtm
    {
      get { return ResourceManager.GetString("PersonatorActionsHtm", resourceCulture); }
    }

    internal static string PersonatorAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("PersonatorAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string PersonatorHtm
    {
      get { return ResourceManager.GetString("PersonatorHtm", resourceCulture); }
    }

    internal static string PersonatorInputHtm
    {
      get { return ResourceManager.GetString("PersonatorInputHtm", resourceCulture); }
    }

    internal static string PersonatorOptionsHtm
    {
      get { return ResourceManager.GetString("PersonatorOptionsHtm", resourceCulture); }
    }

    internal static string PersonatorOutputFilterHtm
    {
      get { return ResourceManager.GetString("PersonatorOutputFilterHtm", resourceCulture); }
    }

    internal static string PersonatorOutputHtm
    {
      get { return ResourceManager.GetString("PersonatorOutputHtm", resourceCulture); }
    }

    internal static string PersonatorPassThroughHtm
    {
      get { return ResourceManager.GetString("PersonatorPassThroughHtm", resourceCulture); }
    }

    internal static string ProfilerAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("ProfilerAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string ProfilerAdvancedSettingsHtm
    {
      get { return ResourceManager.GetString("ProfilerAdvancedSettingsHtm", resourceCulture); }
    }

    internal static string ProfilerHtm
    {
      get { return ResourceManager.GetString("ProfilerHtm", resourceCulture); }
    }

    internal static string ProfilerInputHtm
    {
      get { return ResourceManager.GetString("ProfilerInputHtm", resourceCulture); }
    }

    internal static string ProfilerOptionsHtm
    {
      get { return ResourceManager.GetString("ProfilerOptionsHtm", resourceCulture); }
    }

    internal static string ProfilerOutputHtm
    {
      get { return ResourceManager.GetString("ProfilerOutputHtm", resourceCulture); }
    }

    internal static string PropertyAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("PropertyAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string PropertyHtm
    {
      get { return ResourceManager.GetString("PropertyHtm", resourceCulture); }
    }

    internal static string PropertyInputHtm
    {
      get { return ResourceManager.GetString("PropertyInputHtm", resourceCulture); }
    }

    internal static string PropertyOutputFilterHtm
    {
      get { return ResourceManager.GetString("PropertyOutputFilterHtm", resourceCulture); }
    }

    internal static string PropertyOutputHtm
    {
      get { return ResourceManager.GetString("PropertyOutputHtm", resourceCulture); }
    }

    internal static string PropertyPassThroughHtm
    {
      get { return ResourceManager.GetString("PropertyPassThroughHtm", resourceCulture); }
    }

    internal static string PropertyResultsCodesHtm
    {
      get { return ResourceManager.GetString("PropertyResultsCodesHtm", resourceCulture); }
    }

    internal static string ResultsCodesHtm
    {
      get { return ResourceManager.GetString("ResultsCodesHtm", resourceCulture); }
    }

    internal static string SmartMoverAdvancedConfigurationHtm
    {
      get { return ResourceManager.GetString("SmartMoverAdvancedConfigurationHtm", resourceCulture); }
    }

    internal static string SmartMoverHtm
    {
      get { return ResourceManager.GetString("SmartMoverHtm", resourceCulture); }
    }

    internal static string SmartMoverInputHtm
    {
      get { return ResourceManager.GetString("SmartMoverInputHtm", resourceCulture); }
    }

    internal static string SmartMoverOptionsHtm
    {
      get { return ResourceManager.GetString("SmartMoverOptionsHtm", resourceCulture); }
    }

    internal static string SmartMoverOutputFilterHtm
    {
      get { return ResourceManager.GetString("SmartMoverOutputFilterHtm", resourceCulture); }
    }

    internal static string SmartMoverOutputHtm
    {
      get { return ResourceManager.GetString("SmartMoverOutputHtm", resourceCulture); }
    }

    internal static string SmartMoverPassThroughHtm
    {
      get { return ResourceManager.GetString("SmartMoverPassThroughHtm", resourceCulture); }
    }
  }
}
