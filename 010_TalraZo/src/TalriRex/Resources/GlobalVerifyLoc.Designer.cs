namespace TalriRex.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GlobalVerifyLoc
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GlobalVerifyLoc()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalriRex.Resources.GlobalVerifyLoc", typeof(GlobalVerifyLoc).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string advBadLicenseDll
        {
            get
            {
                return ResourceManager.GetString("advBadLicenseDll", resourceCulture);
            }
        }

        internal static string advBadLicenseDll2
        {
            get
            {
                return ResourceManager.GetString("advBadLicenseDll2", resourceCulture);
            }
        }

        internal static string advBadLicenseDllt
        {
            get
            {
                return ResourceManager.GetString("advBadLicenseDllt", resourceCulture);
            }
        }

        internal static string advCommunityEdition
        {
            get
            {
                return ResourceManager.GetString("advCommunityEdition", resourceCulture);
            }
        }

        internal static string advExpiredLicense
        {
            get
            {
                return ResourceManager.GetString("advExpiredLicense", resourceCulture);
            }
        }

        internal static string advExpiredLicenset
        {
            get
            {
                return ResourceManager.GetString("advExpiredLicenset", resourceCulture);
            }
        }

        internal static string advInvalidLicense1
        {
            get
            {
                return ResourceManager.GetString("advInvalidLicense1", resourceCulture);
            }
        }

        internal static string advInvalidLicense2
        {
            get
            {
                return ResourceManager.GetString("advInvalidLicense2", resourceCulture);
            }
        }

        internal static string advInvalidLicenset
        {
            get
            {
                return ResourceManager.GetString("advInvalidLicenset", resourceCulture);
            }
        }

        internal static string advInvalidRetries1
        {
            get
            {
                return ResourceManager.GetString("advInvalidRetries1", resourceCulture);
            }
        }

        internal static string advInvalidRetries2
        {
            get
            {
                return ResourceManager.GetString("advInvalidRetries2", resourceCulture);
            }
        }

        internal static string advInvalidTimeout1
        {
            get
            {
                return ResourceManager.GetString("advInvalidTimeout1", resourceCulture);
            }
        }

        internal static string advInvalidTimeout2
        {
            get
            {
                return ResourceManager.GetString("advInvalidTimeout2", resourceCulture);
            }
        }

        internal static string advInvalidTransCount1
        {
            get
            {
                return ResourceManager.GetString("advInvalidTransCount1", resourceCulture);
            }
        }

        internal static string advInvalidTransCount2
        {
            get
            {
                return ResourceManager.GetString("advInvalidTransCount2", resourceCulture);
            }
        }

        internal static string advInvalidTransSize1
        {
            get
            {
                return ResourceManager.GetString("advInvalidTransSize1", resourceCulture);
            }
        }

        internal static string advInvalidTransSize2
        {
            get
            {
                return ResourceManager.GetString("advInvalidTransSize2", resourceCulture);
            }
        }

        internal static string advLicenseSuccess
        {
            get
            {
                return ResourceManager.GetString("advLicenseSuccess", resourceCulture);
            }
        }

        internal static string advMissingCustomerId
        {
            get
            {
                return ResourceManager.GetString("advMissingCustomerId", resourceCulture);
            }
        }

        internal static string advMissingCustomerIdt
        {
            get
            {
                return ResourceManager.GetString("advMissingCustomerIdt", resourceCulture);
            }
        }

        internal static string advMissingLicense
        {
            get
            {
                return ResourceManager.GetString("advMissingLicense", resourceCulture);
            }
        }

        internal static string advMissingProxyURL1
        {
            get
            {
                return ResourceManager.GetString("advMissingProxyURL1", resourceCulture);
            }
        }

        internal static string advMissingProxyURL2
        {
            get
            {
                return ResourceManager.GetString("advMissingProxyURL2", resourceCulture);
            }
        }

        internal static string advMissingRequiredDll
        {
            get
            {
                return ResourceManager.GetString("advMissingRequiredDll", resourceCulture);
            }
        }

        internal static string advProgCheckWebPkg
        {
            get
            {
                return ResourceManager.GetString("advProgCheckWebPkg", resourceCulture);
            }
        }

        internal static string advProgCheckWebPkgOk
        {
            get
            {
                return ResourceManager.GetString("advProgCheckWebPkgOk", resourceCulture);
            }
        }

        internal static string advProgOnPremiseLic
        {
            get
            {
                return ResourceManager.GetString("advProgOnPremiseLic", resourceCulture);
            }
        }

        internal static string advProgVerifyLic
        {
            get
            {
                return ResourceManager.GetString("advProgVerifyLic", resourceCulture);
            }
        }

        internal static string advProgWebSrv
        {
            get
            {
                return ResourceManager.GetString("advProgWebSrv", resourceCulture);
            }
        }

        internal static string advProgWebSrvFail
        {
            get
            {
                return ResourceManager.GetString("advProgWebSrvFail", resourceCulture);
            }
        }

        internal static string advProgWebSrvSuccess
        {
            get
            {
                return ResourceManager.GetString("advProgWebSrvSuccess", resourceCulture);
            }
        }

        internal static string advTestResultSuccess
        {
            get
            {
                return ResourceManager.GetString("advTestResultSuccess", resourceCulture);
            }
        }

        internal static string advWebServiceError1
        {
            get
            {
                return ResourceManager.GetString("advWebServiceError1", resourceCulture);
            }
        }

        internal static string advWebServiceError2
        {
            get
            {
                return ResourceManager.GetString("advWebServiceError2", resourceCulture);
            }
        }

        internal static string advWebServiceError3
        {
            get
            {
                return ResourceManager.GetString("advWebServiceError3", resourceCulture);
            }
        }

        internal static string AInAddressLine11
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine11", resourceCulture);
            }
        }

        internal static string AInAddressLine12
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine12", resourceCulture);
            }
        }

        internal static string AInAddressLine21
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine21", resourceCulture);
            }
        }

        internal static string AInAddressLine22
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine22", resourceCulture);
            }
        }

        internal static string AInAddressLine31
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine31", resourceCulture);
            }
        }

        internal static string AInAddressLine32
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine32", resourceCulture);
            }
        }

        internal static string AInAddressLine41
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine41", resourceCulture);
            }
        }

        internal static string AInAddressLine42
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine42", resourceCulture);
            }
        }

        internal static string AInAddressLine51
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine51", resourceCulture);
            }
        }

        internal static string AInAddressLine52
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine52", resourceCulture);
            }
        }

        internal static string AInAddressLine61
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine61", resourceCulture);
            }
        }

        internal static string AInAddressLine62
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine62", resourceCulture);
            }
        }

        internal static string AInAddressLine71
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine71", resourceCulture);
            }
        }

        internal static string AInAddressLine72
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine72", resourceCulture);
            }
        }

        internal static string AInAddressLine81
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine81", resourceCulture);
            }
        }

        internal static string AInAddressLine82
        {
            get
            {
                return ResourceManager.GetString("AInAddressLine82", resourceCulture);
            }
        }

        internal static string AInAdministrativeArea1
        {
            get
            {
                return ResourceManager.GetString("AInAdministrativeArea1", resourceCulture);
            }
        }

        internal static string AInAdministrativeArea2
        {
            get
            {
                return ResourceManager.GetString("AInAdministrativeArea2", resourceCulture);
            }
        }

        internal static string AInCountry1
        {
            get
            {
                return ResourceManager.GetString("AInCountry1", resourceCulture);
            }
        }

        internal static string AInCountry2
        {
            get
            {
                return ResourceManager.GetString("AInCountry2", resourceCulture);
            }
        }

        internal static string AInDefaultCountry1
        {
            get
            {
                return ResourceManager.GetString("AInDefaultCountry1", resourceCulture);
            }
        }

        internal static string AInDefaultCountry2
        {
            get
            {
                return ResourceManager.GetString("AInDefaultCountry2", resourceCulture);
            }
        }

        internal static string AInDependentLocality1
        {
            get
            {
                return ResourceManager.GetString("AInDependentLocality1", resourceCulture);
            }
        }

        internal static string AInDependentLocality2
        {
            get
            {
                return ResourceManager.GetString("AInDependentLocality2", resourceCulture);
            }
        }

        internal static string AInDoubleDependentLocality1
        {
            get
            {
                return ResourceManager.GetString("AInDoubleDependentLocality1", resourceCulture);
            }
        }

        internal static string AInDoubleDependentLocality2
        {
            get
            {
                return ResourceManager.GetString("AInDoubleDependentLocality2", resourceCulture);
            }
        }

        internal static string AInExtraOutput1
        {
            get
            {
                return ResourceManager.GetString("AInExtraOutput1", resourceCulture);
            }
        }

        internal static string AInExtraOutput2
        {
            get
            {
                return ResourceManager.GetString("AInExtraOutput2", resourceCulture);
            }
        }

        internal static string AInLastName1
        {
            get
            {
                return ResourceManager.GetString("AInLastName1", resourceCulture);
            }
        }

        internal static string AInLastName2
        {
            get
            {
                return ResourceManager.GetString("AInLastName2", resourceCulture);
            }
        }

        internal static string AInLocality1
        {
            get
            {
                return ResourceManager.GetString("AInLocality1", resourceCulture);
            }
        }

        internal static string AInLocality2
        {
            get
            {
                return ResourceManager.GetString("AInLocality2", resourceCulture);
            }
        }

        internal static string AInOrganization1
        {
            get
            {
                return ResourceManager.GetString("AInOrganization1", resourceCulture);
            }
        }

        internal static string AInOrganization2
        {
            get
            {
                return ResourceManager.GetString("AInOrganization2", resourceCulture);
            }
        }

        internal static string AInPostalCode1
        {
            get
            {
                return ResourceManager.GetString("AInPostalCode1", resourceCulture);
            }
        }

        internal static string AInPostalCode2
        {
            get
            {
                return ResourceManager.GetString("AInPostalCode2", resourceCulture);
            }
        }

        internal static string AInSubAdministrativeArea1
        {
            get
            {
                return ResourceManager.GetString("AInSubAdministrativeArea1", resourceCulture);
            }
        }

        internal static string AInSubAdministrativeArea2
        {
            get
            {
                return ResourceManager.GetString("AInSubAdministrativeArea2", resourceCulture);
            }
        }

        internal static string AInSubNationalArea1
        {
            get
            {
                return ResourceManager.GetString("AInSubNationalArea1", resourceCulture);
            }
        }

        internal static string AInSubNationalArea2
        {
            get
            {
                return ResourceManager.GetString("AInSubNationalArea2", resourceCulture);
            }
        }

        internal static string AOpDelimiter1
        {
            get
            {
                return ResourceManager.GetString("AOpDelimiter1", resourceCulture);
            }
        }

        internal static string AOpDelimiter2
        {
            get
            {
                return ResourceManager.GetString("AOpDelimiter2", resourceCulture);
            }
        }

        internal static string AOpDeliveryLines1
        {
            get
            {
                return ResourceManager.GetString("AOpDeliveryLines1", resourceCulture);
            }
        }

        internal static string AOpDeliveryLines2
        {
            get
            {
                return ResourceManager.GetString("AOpDeliveryLines2", resourceCulture);
            }
        }

        internal static string AOpOrigin1
        {
            get
            {
                return ResourceManager.GetString("AOpOrigin1", resourceCulture);
            }
        }

        internal static string AOpOrigin2
        {
            get
            {
                return ResourceManager.GetString("AOpOrigin2", resourceCulture);
            }
        }

        internal static string AOpScript1
        {
            get
            {
                return ResourceManager.GetString("AOpScript1", resourceCulture);
            }
        }

        internal static string AOpScript2
        {
            get
            {
                return ResourceManager.GetString("AOpScript2", resourceCulture);
            }
        }

        internal static string AOptDelivery
        {
            get
            {
                return ResourceManager.GetString("AOptDelivery", resourceCulture);
            }
        }

        internal static string AOptDetailedResults1
        {
            get
            {
                return ResourceManager.GetString("AOptDetailedResults1", resourceCulture);
            }
        }

        internal static string AOptDetailedResults2
        {
            get
            {
                return ResourceManager.GetString("AOptDetailedResults2", resourceCulture);
            }
        }

        internal static string AOptMultiLine
        {
            get
            {
                return ResourceManager.GetString("AOptMultiLine", resourceCulture);
            }
        }

        internal static string AOptUSPreferredCityNames1
        {
            get
            {
                return ResourceManager.GetString("AOptUSPreferredCityNames1", resourceCulture);
            }
        }

        internal static string AOptUSPreferredCityNames2
        {
            get
            {
                return ResourceManager.GetString("AOptUSPreferredCityNames2", resourceCulture);
            }
        }

        internal static string AOpUSStandardizationType1
        {
            get
            {
                return ResourceManager.GetString("AOpUSStandardizationType1", resourceCulture);
            }
        }

        internal static string AOpUSStandardizationType2
        {
            get
            {
                return ResourceManager.GetString("AOpUSStandardizationType2", resourceCulture);
            }
        }

        internal static string AOutAddressKey1
        {
            get
            {
                return ResourceManager.GetString("AOutAddressKey1", resourceCulture);
            }
        }

        internal static string AOutAddressKey2
        {
            get
            {
                return ResourceManager.GetString("AOutAddressKey2", resourceCulture);
            }
        }

        internal static string AOutAddressLine11
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine11", resourceCulture);
            }
        }

        internal static string AOutAddressLine12
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine12", resourceCulture);
            }
        }

        internal static string AOutAddressLine21
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine21", resourceCulture);
            }
        }

        internal static string AOutAddressLine22
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine22", resourceCulture);
            }
        }

        internal static string AOutAddressLine31
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine31", resourceCulture);
            }
        }

        internal static string AOutAddressLine32
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine32", resourceCulture);
            }
        }

        internal static string AOutAddressLine41
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine41", resourceCulture);
            }
        }

        internal static string AOutAddressLine42
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine42", resourceCulture);
            }
        }

        internal static string AOutAddressLine51
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine51", resourceCulture);
            }
        }

        internal static string AOutAddressLine52
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine52", resourceCulture);
            }
        }

        internal static string AOutAddressLine61
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine61", resourceCulture);
            }
        }

        internal static string AOutAddressLine62
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine62", resourceCulture);
            }
        }

        internal static string AOutAddressLine71
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine71", resourceCulture);
            }
        }

        internal static string AOutAddressLine72
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine72", resourceCulture);
            }
        }

        internal static string AOutAddressLine81
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine81", resourceCulture);
            }
        }

        internal static string AOutAddressLine82
        {
            get
            {
                return ResourceManager.GetString("AOutAddressLine82", resourceCulture);
            }
        }

        internal static string AOutAddressType1
        {
            get
            {
                return ResourceManager.GetString("AOutAddressType1", resourceCulture);
            }
        }

        internal static string AOutAddressType2
        {
            get
            {
                return ResourceManager.GetString("AOutAddressType2", resourceCulture);
            }
        }

        internal static string AOutAdministrativeArea1
        {
            get
            {
                return ResourceManager.GetString("AOutAdministrativeArea1", resourceCulture);
            }
        }

        internal static string AOutAdministrativeArea2
        {
            get
            {
                return ResourceManager.GetString("AOutAdministrativeArea2", resourceCulture);
            }
        }

        internal static string AOutBuilding1
        {
            get
            {
                return ResourceManager.GetString("AOutBuilding1", resourceCulture);
            }
        }

        internal static string AOutBuilding2
        {
            get
            {
                return ResourceManager.GetString("AOutBuilding2", resourceCulture);
            }
        }

        internal static string AOutCensusKey1
        {
            get
            {
                return ResourceManager.GetString("AOutCensusKey1", resourceCulture);
            }
        }

        internal static string AOutCensusKey2
        {
            get
            {
                return ResourceManager.GetString("AOutCensusKey2", resourceCulture);
            }
        }

        internal static string AOutCountryISO3166_1_Alpha21
        {
            get
            {
                return ResourceManager.GetString("AOutCountryISO3166_1_Alpha21", resourceCulture);
            }
        }

        internal static string AOutCountryISO3166_1_Alpha22
        {
            get
            {
                return ResourceManager.GetString("AOutCountryISO3166_1_Alpha22", resourceCulture);
            }
        }

        internal static string AOutCountryISO3166_1_Alpha31
        {
            get
            {
                return ResourceManager.GetString("AOutCountryISO3166_1_Alpha31", resourceCulture);
            }
        }

        internal static string AOutCountryISO3166_1_Alpha32
        {
            get
            {
                return ResourceManager.GetString("AOutCountryISO3166_1_Alpha32", resourceCulture);
            }
        }

        internal static string AOutCountryISO3166_1_Numeric1
        {
            get
            {
                return ResourceManager.GetString("AOutCountryISO3166_1_Numeric1", resourceCulture);
            }
        }

        internal static string AOutCountryISO3166_1_Numeric2
        {
            get
            {
                return ResourceManager.GetString("AOutCountryISO3166_1_Numeric2", resourceCulture);
            }
        }

        internal static string AOutCountryName1
        {
            get
            {
                return ResourceManager.GetString("AOutCountryName1", resourceCulture);
            }
        }

        internal static string AOutCountryName2
        {
            get
            {
                return ResourceManager.GetString("AOutCountryName2", resourceCulture);
            }
        }

        internal static string AOutCountrySubdivisionCode
        {
            get
            {
                return ResourceManager.GetString("AOutCountrySubdivisionCode", resourceCulture);
            }
        }

        internal static string AOutCountrySubdivisionCode1
        {
            get
            {
                return ResourceManager.GetString("AOutCountrySubdivisionCode1", resourceCulture);
            }
        }

        internal static string AOutDeliveryIndicator1
        {
            get
            {
                return ResourceManager.GetString("AOutDeliveryIndicator1", resourceCulture);
            }
        }

        internal static string AOutDeliveryIndicator2
        {
            get
            {
                return ResourceManager.GetString("AOutDeliveryIndicator2", resourceCulture);
            }
        }

        internal static string AOutDeliveryPointSuffix1
        {
            get
            {
                return ResourceManager.GetString("AOutDeliveryPointSuffix1", resourceCulture);
            }
        }

        internal static string AOutDeliveryPointSuffix2
        {
            get
            {
                return ResourceManager.GetString("AOutDeliveryPointSuffix2", resourceCulture);
            }
        }

        internal static string AOutDependentLocality1
        {
            get
            {
                return ResourceManager.GetString("AOutDependentLocality1", resourceCulture);
            }
        }

        internal static string AOutDependentLocality2
        {
            get
            {
                return ResourceManager.GetString("AOutDependentLocality2", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfare1
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfare1", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfare2
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfare2", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfareLeadingType1
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfareLeadingType1", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfareLeadingType2
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfareLeadingType2", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfareName1
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfareName1", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfareName2
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfareName2", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfarePostDirection1
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfarePostDirection1", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfarePostDirection2
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfarePostDirection2", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfarePreDirection1
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfarePreDirection1", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfarePreDirection2
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfarePreDirection2", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfareTrailingType1
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfareTrailingType1", resourceCulture);
            }
        }

        internal static string AOutDependentThoroughfareTrailingType2
        {
            get
            {
                return ResourceManager.GetString("AOutDependentThoroughfareTrailingType2", resourceCulture);
            }
        }

        internal static string AOutDoubleDependentLocality1
        {
            get
            {
                return ResourceManager.GetString("AOutDoubleDependentLocality1", resourceCulture);
            }
        }

        internal static string AOutDoubleDependentLocality2
        {
            get
            {
                return ResourceManager.GetString("AOutDoubleDependentLocality2", resourceCulture);
            }
        }

        internal static string AOutDST1
        {
            get
            {
                return ResourceManager.GetString("AOutDST1", resourceCulture);
            }
        }

        internal static string AOutDST2
        {
            get
            {
                return ResourceManager.GetString("AOutDST2", resourceCulture);
            }
        }

        internal static string AOutFormattedAddress1
        {
            get
            {
                return ResourceManager.GetString("AOutFormattedAddress1", resourceCulture);
            }
        }

        internal static string AOutFormattedAddress2
        {
            get
            {
                return ResourceManager.GetString("AOutFormattedAddress2", resourceCulture);
            }
        }

        internal static string AOutLatitude1
        {
            get
            {
                return ResourceManager.GetString("AOutLatitude1", resourceCulture);
            }
        }

        internal static string AOutLatitude2
        {
            get
            {
                return ResourceManager.GetString("AOutLatitude2", resourceCulture);
            }
        }

        internal static string AOutLocality1
        {
            get
            {
                return ResourceManager.GetString("AOutLocality1", resourceCulture);
            }
        }

        internal static string AOutLocality2
        {
            get
            {
                return ResourceManager.GetString("AOutLocality2", resourceCulture);
            }
        }

        internal static string AOutLongitude1
        {
            get
            {
                return ResourceManager.GetString("AOutLongitude1", resourceCulture);
            }
        }

        internal static string AOutLongitude2
        {
            get
            {
                return ResourceManager.GetString("AOutLongitude2", resourceCulture);
            }
        }

        internal static string AOutNorviraAddressKey1
        {
            get
            {
                return ResourceManager.GetString("AOutNorviraAddressKey1", resourceCulture);
            }
        }

        internal static string AOutNorviraAddressKey2
        {
            get
            {
                return ResourceManager.GetString("AOutNorviraAddressKey2", resourceCulture);
            }
        }

        internal static string AOutNorviraAddressKeyBase1
        {
            get
            {
                return ResourceManager.GetString("AOutNorviraAddressKeyBase1", resourceCulture);
            }
        }

        internal static string AOutNorviraAddressKeyBase2
        {
            get
            {
                return ResourceManager.GetString("AOutNorviraAddressKeyBase2", resourceCulture);
            }
        }

        internal static string AOutOrganization1
        {
            get
            {
                return ResourceManager.GetString("AOutOrganization1", resourceCulture);
            }
        }

        internal static string AOutOrganization2
        {
            get
            {
                return ResourceManager.GetString("AOutOrganization2", resourceCulture);
            }
        }

        internal static string AOutPostalCode1
        {
            get
            {
                return ResourceManager.GetString("AOutPostalCode1", resourceCulture);
            }
        }

        internal static string AOutPostalCode2
        {
            get
            {
                return ResourceManager.GetString("AOutPostalCode2", resourceCulture);
            }
        }

        internal static string AOutPostalCodeType1
        {
            get
            {
                return ResourceManager.GetString("AOutPostalCodeType1", resourceCulture);
            }
        }

        internal static string AOutPostalCodeType2
        {
            get
            {
                return ResourceManager.GetString("AOutPostalCodeType2", resourceCulture);
            }
        }

        internal static string AOutPostBox1
        {
            get
            {
                return ResourceManager.GetString("AOutPostBox1", resourceCulture);
            }
        }

        internal static string AOutPostBox2
        {
            get
            {
                return ResourceManager.GetString("AOutPostBox2", resourceCulture);
            }
        }

        internal static string AOutPostOfficeLocation1
        {
            get
            {
                return ResourceManager.GetString("AOutPostOfficeLocation1", resourceCulture);
            }
        }

        internal static string AOutPostOfficeLocation2
        {
            get
            {
                return ResourceManager.GetString("AOutPostOfficeLocation2", resourceCulture);
            }
        }

        internal static string AOutPremisesNumber1
        {
            get
            {
                return ResourceManager.GetString("AOutPremisesNumber1", resourceCulture);
            }
        }

        internal static string AOutPremisesNumber2
        {
            get
            {
                return ResourceManager.GetString("AOutPremisesNumber2", resourceCulture);
            }
        }

        internal static string AOutPremisesType1
        {
            get
            {
                return ResourceManager.GetString("AOutPremisesType1", resourceCulture);
            }
        }

        internal static string AOutPremisesType2
        {
            get
            {
                return ResourceManager.GetString("AOutPremisesType2", resourceCulture);
            }
        }

        internal static string AOutSubAdministrativeArea1
        {
            get
            {
                return ResourceManager.GetString("AOutSubAdministrativeArea1", resourceCulture);
            }
        }

        internal static string AOutSubAdministrativeArea2
        {
            get
            {
                return ResourceManager.GetString("AOutSubAdministrativeArea2", resourceCulture);
            }
        }

        internal static string AOutSubBuilding1
        {
            get
            {
                return ResourceManager.GetString("AOutSubBuilding1", resourceCulture);
            }
        }

        internal static string AOutSubBuilding2
        {
            get
            {
                return ResourceManager.GetString("AOutSubBuilding2", resourceCulture);
            }
        }

        internal static string AOutSubNationalArea1
        {
            get
            {
                return ResourceManager.GetString("AOutSubNationalArea1", resourceCulture);
            }
        }

        internal static string AOutSubNationalArea2
        {
            get
            {
                return ResourceManager.GetString("AOutSubNationalArea2", resourceCulture);
            }
        }

        internal static string AOutSubPremiseLevel1
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremiseLevel1", resourceCulture);
            }
        }

        internal static string AOutSubPremiseLevel2
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremiseLevel2", resourceCulture);
            }
        }

        internal static string AOutSubPremises1
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremises1", resourceCulture);
            }
        }

        internal static string AOutSubPremises2
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremises2", resourceCulture);
            }
        }

        internal static string AOutSubPremisesNumber1
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremisesNumber1", resourceCulture);
            }
        }

        internal static string AOutSubPremisesNumber2
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremisesNumber2", resourceCulture);
            }
        }

        internal static string AOutSubPremisesType1
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremisesType1", resourceCulture);
            }
        }

        internal static string AOutSubPremisesType2
        {
            get
            {
                return ResourceManager.GetString("AOutSubPremisesType2", resourceCulture);
            }
        }

        internal static string AOutThoroughfare1
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfare1", resourceCulture);
            }
        }

        internal static string AOutThoroughfare2
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfare2", resourceCulture);
            }
        }

        internal static string AOutThoroughfareLeadingType1
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfareLeadingType1", resourceCulture);
            }
        }

        internal static string AOutThoroughfareLeadingType2
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfareLeadingType2", resourceCulture);
            }
        }

        internal static string AOutThoroughfareName1
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfareName1", resourceCulture);
            }
        }

        internal static string AOutThoroughfareName2
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfareName2", resourceCulture);
            }
        }

        internal static string AOutThoroughfarePostDirection1
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfarePostDirection1", resourceCulture);
            }
        }

        internal static string AOutThoroughfarePostDirection2
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfarePostDirection2", resourceCulture);
            }
        }

        internal static string AOutThoroughfarePreDirection1
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfarePreDirection1", resourceCulture);
            }
        }

        internal static string AOutThoroughfarePreDirection2
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfarePreDirection2", resourceCulture);
            }
        }

        internal static string AOutThoroughfareTrailingType1
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfareTrailingType1", resourceCulture);
            }
        }

        internal static string AOutThoroughfareTrailingType2
        {
            get
            {
                return ResourceManager.GetString("AOutThoroughfareTrailingType2", resourceCulture);
            }
        }

        internal static string AOutUTC1
        {
            get
            {
                return ResourceManager.GetString("AOutUTC1", resourceCulture);
            }
        }

        internal static string AOutUTC2
        {
            get
            {
                return ResourceManager.GetString("AOutUTC2", resourceCulture);
            }
        }

        internal static string bnAVAdditionalColumns1
        {
            get
            {
                return ResourceManager.GetString("bnAVAdditionalColumns1", resourceCulture);
            }
        }

        internal static string bnAVAdditionalColumns2
        {
            get
            {
                return ResourceManager.GetString("bnAVAdditionalColumns2", resourceCulture);
            }
        }

        internal static string bnAVAddlBack1
        {
            get
            {
                return ResourceManager.GetString("bnAVAddlBack1", resourceCulture);
            }
        }

        internal static string bnAVAddlBack2
        {
            get
            {
                return ResourceManager.GetString("bnAVAddlBack2", resourceCulture);
            }
        }

        internal static string bnAVAddlOutColumns1
        {
            get
            {
                return ResourceManager.GetString("bnAVAddlOutColumns1", resourceCulture);
            }
        }

        internal static string bnAVAddlOutColumns2
        {
            get
            {
                return ResourceManager.GetString("bnAVAddlOutColumns2", resourceCulture);
            }
        }

        internal static string bnAVOutColumnsBack1
        {
            get
            {
                return ResourceManager.GetString("bnAVOutColumnsBack1", resourceCulture);
            }
        }

        internal static string bnAVOutColumnsBack2
        {
            get
            {
                return ResourceManager.GetString("bnAVOutColumnsBack2", resourceCulture);
            }
        }

        internal static string bnOFCustom
        {
            get
            {
                return ResourceManager.GetString("bnOFCustom", resourceCulture);
            }
        }

        internal static string bnOFCustom1
        {
            get
            {
                return ResourceManager.GetString("bnOFCustom1", resourceCulture);
            }
        }

        internal static string cbOFPreBuilts
        {
            get
            {
                return ResourceManager.GetString("cbOFPreBuilts", resourceCulture);
            }
        }

        internal static string cbOFPreBuilts1
        {
            get
            {
                return ResourceManager.GetString("cbOFPreBuilts1", resourceCulture);
            }
        }

        internal static string cbOFResultCode
        {
            get
            {
                return ResourceManager.GetString("cbOFResultCode", resourceCulture);
            }
        }

        internal static string cbOFResultCode1
        {
            get
            {
                return ResourceManager.GetString("cbOFResultCode1", resourceCulture);
            }
        }

        internal static string chkExtraOutput
        {
            get
            {
                return ResourceManager.GetString("chkExtraOutput", resourceCulture);
            }
        }

        internal static string chkExtraOutput1
        {
            get
            {
                return ResourceManager.GetString("chkExtraOutput1", resourceCulture);
            }
        }

        internal static string CommunityEditionMode
        {
            get
            {
                return ResourceManager.GetString("CommunityEditionMode", resourceCulture);
            }
        }

        internal static string CommunityEditionText
        {
            get
            {
                return ResourceManager.GetString("CommunityEditionText", resourceCulture);
            }
        }

        internal static string edOFCustoms
        {
            get
            {
                return ResourceManager.GetString("edOFCustoms", resourceCulture);
            }
        }

        internal static string edOFCustoms1
        {
            get
            {
                return ResourceManager.GetString("edOFCustoms1", resourceCulture);
            }
        }

        internal static string edOFNames
        {
            get
            {
                return ResourceManager.GetString("edOFNames", resourceCulture);
            }
        }

        internal static string edOFNames1
        {
            get
            {
                return ResourceManager.GetString("edOFNames1", resourceCulture);
            }
        }

        internal static string EInEmail1
        {
            get
            {
                return ResourceManager.GetString("EInEmail1", resourceCulture);
            }
        }

        internal static string EInEmail2
        {
            get
            {
                return ResourceManager.GetString("EInEmail2", resourceCulture);
            }
        }

        internal static string EmailOptions
        {
            get
            {
                return ResourceManager.GetString("EmailOptions", resourceCulture);
            }
        }

        internal static string EOptAllowQuotes1
        {
            get
            {
                return ResourceManager.GetString("EOptAllowQuotes1", resourceCulture);
            }
        }

        internal static string EOptAllowQuotes2
        {
            get
            {
                return ResourceManager.GetString("EOptAllowQuotes2", resourceCulture);
            }
        }

        internal static string EOptBounceCheck1
        {
            get
            {
                return ResourceManager.GetString("EOptBounceCheck1", resourceCulture);
            }
        }

        internal static string EOptBounceCheck2
        {
            get
            {
                return ResourceManager.GetString("EOptBounceCheck2", resourceCulture);
            }
        }

        internal static string EOptDomainCorrection1
        {
            get
            {
                return ResourceManager.GetString("EOptDomainCorrection1", resourceCulture);
            }
        }

        internal static string EOptDomainCorrection2
        {
            get
            {
                return ResourceManager.GetString("EOptDomainCorrection2", resourceCulture);
            }
        }

        internal static string EOptFast1
        {
            get
            {
                return ResourceManager.GetString("EOptFast1", resourceCulture);
            }
        }

        internal static string EOptFast2
        {
            get
            {
                return ResourceManager.GetString("EOptFast2", resourceCulture);
            }
        }

        internal static string EOptRealTime1
        {
            get
            {
                return ResourceManager.GetString("EOptRealTime1", resourceCulture);
            }
        }

        internal static string EOptRealTime2
        {
            get
            {
                return ResourceManager.GetString("EOptRealTime2", resourceCulture);
            }
        }

        internal static string EOptTimeToWait1
        {
            get
            {
                return ResourceManager.GetString("EOptTimeToWait1", resourceCulture);
            }
        }

        internal static string EOptTimeToWait2
        {
            get
            {
                return ResourceManager.GetString("EOptTimeToWait2", resourceCulture);
            }
        }

        internal static string EOptWhoIsLookup1
        {
            get
            {
                return ResourceManager.GetString("EOptWhoIsLookup1", resourceCulture);
            }
        }

        internal static string EOptWhoIsLookup2
        {
            get
            {
                return ResourceManager.GetString("EOptWhoIsLookup2", resourceCulture);
            }
        }

        internal static string EOutBreachCount1
        {
            get
            {
                return ResourceManager.GetString("EOutBreachCount1", resourceCulture);
            }
        }

        internal static string EOutBreachCount2
        {
            get
            {
                return ResourceManager.GetString("EOutBreachCount2", resourceCulture);
            }
        }

        internal static string EOutDateChecked1
        {
            get
            {
                return ResourceManager.GetString("EOutDateChecked1", resourceCulture);
            }
        }

        internal static string EOutDateChecked2
        {
            get
            {
                return ResourceManager.GetString("EOutDateChecked2", resourceCulture);
            }
        }

        internal static string EOutDeliverabilityConfidenceScore1
        {
            get
            {
                return ResourceManager.GetString("EOutDeliverabilityConfidenceScore1", resourceCulture);
            }
        }

        internal static string EOutDeliverabilityConfidenceScore2
        {
            get
            {
                return ResourceManager.GetString("EOutDeliverabilityConfidenceScore2", resourceCulture);
            }
        }

        internal static string EOutDomainAddress11
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAddress11", resourceCulture);
            }
        }

        internal static string EOutDomainAddress12
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAddress12", resourceCulture);
            }
        }

        internal static string EOutDomainAdministrativeArea1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAdministrativeArea1", resourceCulture);
            }
        }

        internal static string EOutDomainAdministrativeArea2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAdministrativeArea2", resourceCulture);
            }
        }

        internal static string EOutDomainAgeEstimated1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAgeEstimated1", resourceCulture);
            }
        }

        internal static string EOutDomainAgeEstimated2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAgeEstimated2", resourceCulture);
            }
        }

        internal static string EOutDomainAuthenticationStatus1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAuthenticationStatus1", resourceCulture);
            }
        }

        internal static string EOutDomainAuthenticationStatus2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAuthenticationStatus2", resourceCulture);
            }
        }

        internal static string EOutDomainAvailability1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAvailability1", resourceCulture);
            }
        }

        internal static string EOutDomainAvailability2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainAvailability2", resourceCulture);
            }
        }

        internal static string EOutDomainCountry1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainCountry1", resourceCulture);
            }
        }

        internal static string EOutDomainCountry2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainCountry2", resourceCulture);
            }
        }

        internal static string EOutDomainCountryCode1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainCountryCode1", resourceCulture);
            }
        }

        internal static string EOutDomainCountryCode2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainCountryCode2", resourceCulture);
            }
        }

        internal static string EOutDomainCreatedDate1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainCreatedDate1", resourceCulture);
            }
        }

        internal static string EOutDomainCreatedDate2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainCreatedDate2", resourceCulture);
            }
        }

        internal static string EOutDomainEmail1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainEmail1", resourceCulture);
            }
        }

        internal static string EOutDomainEmail2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainEmail2", resourceCulture);
            }
        }

        internal static string EOutDomainExpirationDate1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainExpirationDate1", resourceCulture);
            }
        }

        internal static string EOutDomainExpirationDate2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainExpirationDate2", resourceCulture);
            }
        }

        internal static string EOutDomainLocality1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainLocality1", resourceCulture);
            }
        }

        internal static string EOutDomainLocality2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainLocality2", resourceCulture);
            }
        }

        internal static string EOutDomainName1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainName1", resourceCulture);
            }
        }

        internal static string EOutDomainName2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainName2", resourceCulture);
            }
        }

        internal static string EOutDomainOrganization1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainOrganization1", resourceCulture);
            }
        }

        internal static string EOutDomainOrganization2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainOrganization2", resourceCulture);
            }
        }

        internal static string EOutDomainPostalCode1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainPostalCode1", resourceCulture);
            }
        }

        internal static string EOutDomainPostalCode2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainPostalCode2", resourceCulture);
            }
        }

        internal static string EOutDomainPrivateProxy1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainPrivateProxy1", resourceCulture);
            }
        }

        internal static string EOutDomainPrivateProxy2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainPrivateProxy2", resourceCulture);
            }
        }

        internal static string EOutDomainTypeIndicator1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainTypeIndicator1", resourceCulture);
            }
        }

        internal static string EOutDomainTypeIndicator2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainTypeIndicator2", resourceCulture);
            }
        }

        internal static string EOutDomainUpdatedDate1
        {
            get
            {
                return ResourceManager.GetString("EOutDomainUpdatedDate1", resourceCulture);
            }
        }

        internal static string EOutDomainUpdatedDate2
        {
            get
            {
                return ResourceManager.GetString("EOutDomainUpdatedDate2", resourceCulture);
            }
        }

        internal static string EOutEmailAddress1
        {
            get
            {
                return ResourceManager.GetString("EOutEmailAddress1", resourceCulture);
            }
        }

        internal static string EOutEmailAddress2
        {
            get
            {
                return ResourceManager.GetString("EOutEmailAddress2", resourceCulture);
            }
        }

        internal static string EOutEmailAgeEstimated1
        {
            get
            {
                return ResourceManager.GetString("EOutEmailAgeEstimated1", resourceCulture);
            }
        }

        internal static string EOutEmailAgeEstimated2
        {
            get
            {
                return ResourceManager.GetString("EOutEmailAgeEstimated2", resourceCulture);
            }
        }

        internal static string EOutMailboxName1
        {
            get
            {
                return ResourceManager.GetString("EOutMailboxName1", resourceCulture);
            }
        }

        internal static string EOutMailboxName2
        {
            get
            {
                return ResourceManager.GetString("EOutMailboxName2", resourceCulture);
            }
        }

        internal static string EOutMXServer1
        {
            get
            {
                return ResourceManager.GetString("EOutMXServer1", resourceCulture);
            }
        }

        internal static string EOutMXServer2
        {
            get
            {
                return ResourceManager.GetString("EOutMXServer2", resourceCulture);
            }
        }

        internal static string EOutPrivacyFlag1
        {
            get
            {
                return ResourceManager.GetString("EOutPrivacyFlag1", resourceCulture);
            }
        }

        internal static string EOutPrivacyFlag2
        {
            get
            {
                return ResourceManager.GetString("EOutPrivacyFlag2", resourceCulture);
            }
        }

        internal static string EOutTopLevelDomain1
        {
            get
            {
                return ResourceManager.GetString("EOutTopLevelDomain1", resourceCulture);
            }
        }

        internal static string EOutTopLevelDomain2
        {
            get
            {
                return ResourceManager.GetString("EOutTopLevelDomain2", resourceCulture);
            }
        }

        internal static string EOutTopLevelDomainName1
        {
            get
            {
                return ResourceManager.GetString("EOutTopLevelDomainName1", resourceCulture);
            }
        }

        internal static string EOutTopLevelDomainName2
        {
            get
            {
                return ResourceManager.GetString("EOutTopLevelDomainName2", resourceCulture);
            }
        }

        internal static string gvcContactInfo
        {
            get
            {
                return ResourceManager.GetString("gvcContactInfo", resourceCulture);
            }
        }

        internal static string gvcCtyABW
        {
            get
            {
                return ResourceManager.GetString("gvcCtyABW", resourceCulture);
            }
        }

        internal static string gvcCtyAFG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyAFG", resourceCulture);
            }
        }

        internal static string gvcCtyAGO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyAGO", resourceCulture);
            }
        }

        internal static string gvcCtyAIA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyAIA", resourceCulture);
            }
        }

        internal static string gvcCtyALA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyALA", resourceCulture);
            }
        }

        internal static string gvcCtyALB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyALB", resourceCulture);
            }
        }

        internal static string gvcCtyAND
        {
            get
            {
                return ResourceManager.GetString("gvcCtyAND", resourceCulture);
            }
        }

        internal static string gvcCtyANT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyANT", resourceCulture);
            }
        }

        internal static string gvcCtyARE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyARE", resourceCulture);
            }
        }

        internal static string gvcCtyARG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyARG", resourceCulture);
            }
        }

        internal static string gvcCtyARM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyARM", resourceCulture);
            }
        }

        internal static string gvcCtyASM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyASM", resourceCulture);
            }
        }

        internal static string gvcCtyATA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyATA", resourceCulture);
            }
        }

        internal static string gvcCtyATF
        {
            get
            {
                return ResourceManager.GetString("gvcCtyATF", resourceCulture);
            }
        }

        internal static string gvcCtyATG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyATG", resourceCulture);
            }
        }

        internal static string gvcCtyAUS
        {
            get
            {
                return ResourceManager.GetString("gvcCtyAUS", resourceCulture);
            }
        }

        internal static string gvcCtyAUT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyAUT", resourceCulture);
            }
        }

        internal static string gvcCtyAZE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyAZE", resourceCulture);
            }
        }

        internal static string gvcCtyBDI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBDI", resourceCulture);
            }
        }

        internal static string gvcCtyBEL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBEL", resourceCulture);
            }
        }

        internal static string gvcCtyBEN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBEN", resourceCulture);
            }
        }

        internal static string gvcCtyBFA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBFA", resourceCulture);
            }
        }

        internal static string gvcCtyBGD
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBGD", resourceCulture);
            }
        }

        internal static string gvcCtyBGR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBGR", resourceCulture);
            }
        }

        internal static string gvcCtyBHR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBHR", resourceCulture);
            }
        }

        internal static string gvcCtyBHS
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBHS", resourceCulture);
            }
        }

        internal static string gvcCtyBIH
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBIH", resourceCulture);
            }
        }

        internal static string gvcCtyBLM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBLM", resourceCulture);
            }
        }

        internal static string gvcCtyBLR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBLR", resourceCulture);
            }
        }

        internal static string gvcCtyBLZ
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBLZ", resourceCulture);
            }
        }

        internal static string gvcCtyBMU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBMU", resourceCulture);
            }
        }

        internal static string gvcCtyBOL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBOL", resourceCulture);
            }
        }

        internal static string gvcCtyBRA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBRA", resourceCulture);
            }
        }

        internal static string gvcCtyBRB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBRB", resourceCulture);
            }
        }

        internal static string gvcCtyBRN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBRN", resourceCulture);
            }
        }

        internal static string gvcCtyBTN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBTN", resourceCulture);
            }
        }

        internal static string gvcCtyBVT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBVT", resourceCulture);
            }
        }

        internal static string gvcCtyBWA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyBWA", resourceCulture);
            }
        }

        internal static string gvcCtyCAF
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCAF", resourceCulture);
            }
        }

        internal static string gvcCtyCAN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCAN", resourceCulture);
            }
        }

        internal static string gvcCtyCCK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCCK", resourceCulture);
            }
        }

        internal static string gvcCtyCHE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCHE", resourceCulture);
            }
        }

        internal static string gvcCtyCHL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCHL", resourceCulture);
            }
        }

        internal static string gvcCtyCHN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCHN", resourceCulture);
            }
        }

        internal static string gvcCtyCIV
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCIV", resourceCulture);
            }
        }

        internal static string gvcCtyCMR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCMR", resourceCulture);
            }
        }

        internal static string gvcCtyCOD
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCOD", resourceCulture);
            }
        }

        internal static string gvcCtyCOG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCOG", resourceCulture);
            }
        }

        internal static string gvcCtyCOK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCOK", resourceCulture);
            }
        }

        internal static string gvcCtyCOL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCOL", resourceCulture);
            }
        }

        internal static string gvcCtyCOM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCOM", resourceCulture);
            }
        }

        internal static string gvcCtyCPV
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCPV", resourceCulture);
            }
        }

        internal static string gvcCtyCRI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCRI", resourceCulture);
            }
        }

        internal static string gvcCtyCUB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCUB", resourceCulture);
            }
        }

        internal static string gvcCtyCXR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCXR", resourceCulture);
            }
        }

        internal static string gvcCtyCYM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCYM", resourceCulture);
            }
        }

        internal static string gvcCtyCYP
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCYP", resourceCulture);
            }
        }

        internal static string gvcCtyCZE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyCZE", resourceCulture);
            }
        }

        internal static string gvcCtyDEU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyDEU", resourceCulture);
            }
        }

        internal static string gvcCtyDJI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyDJI", resourceCulture);
            }
        }

        internal static string gvcCtyDMA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyDMA", resourceCulture);
            }
        }

        internal static string gvcCtyDNK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyDNK", resourceCulture);
            }
        }

        internal static string gvcCtyDOM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyDOM", resourceCulture);
            }
        }

        internal static string gvcCtyDZA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyDZA", resourceCulture);
            }
        }

        internal static string gvcCtyECU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyECU", resourceCulture);
            }
        }

        internal static string gvcCtyEGY
        {
            get
            {
                return ResourceManager.GetString("gvcCtyEGY", resourceCulture);
            }
        }

        internal static string gvcCtyERI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyERI", resourceCulture);
            }
        }

        internal static string gvcCtyESH
        {
            get
            {
                return ResourceManager.GetString("gvcCtyESH", resourceCulture);
            }
        }

        internal static string gvcCtyESP
        {
            get
            {
                return ResourceManager.GetString("gvcCtyESP", resourceCulture);
            }
        }

        internal static string gvcCtyEST
        {
            get
            {
                return ResourceManager.GetString("gvcCtyEST", resourceCulture);
            }
        }

        internal static string gvcCtyETH
        {
            get
            {
                return ResourceManager.GetString("gvcCtyETH", resourceCulture);
            }
        }

        internal static string gvcCtyFIN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyFIN", resourceCulture);
            }
        }

        internal static string gvcCtyFJI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyFJI", resourceCulture);
            }
        }

        internal static string gvcCtyFLK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyFLK", resourceCulture);
            }
        }

        internal static string gvcCtyFRA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyFRA", resourceCulture);
            }
        }

        internal static string gvcCtyFRO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyFRO", resourceCulture);
            }
        }

        internal static string gvcCtyFSM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyFSM", resourceCulture);
            }
        }

        internal static string gvcCtyGAB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGAB", resourceCulture);
            }
        }

        internal static string gvcCtyGBR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGBR", resourceCulture);
            }
        }

        internal static string gvcCtyGEO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGEO", resourceCulture);
            }
        }

        internal static string gvcCtyGGY
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGGY", resourceCulture);
            }
        }

        internal static string gvcCtyGHA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGHA", resourceCulture);
            }
        }

        internal static string gvcCtyGIB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGIB", resourceCulture);
            }
        }

        internal static string gvcCtyGIN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGIN", resourceCulture);
            }
        }

        internal static string gvcCtyGLP
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGLP", resourceCulture);
            }
        }

        internal static string gvcCtyGMB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGMB", resourceCulture);
            }
        }

        internal static string gvcCtyGNB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGNB", resourceCulture);
            }
        }

        internal static string gvcCtyGNQ
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGNQ", resourceCulture);
            }
        }

        internal static string gvcCtyGRC
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGRC", resourceCulture);
            }
        }

        internal static string gvcCtyGRD
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGRD", resourceCulture);
            }
        }

        internal static string gvcCtyGRL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGRL", resourceCulture);
            }
        }

        internal static string gvcCtyGTM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGTM", resourceCulture);
            }
        }

        internal static string gvcCtyGUF
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGUF", resourceCulture);
            }
        }

        internal static string gvcCtyGUM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGUM", resourceCulture);
            }
        }

        internal static string gvcCtyGUY
        {
            get
            {
                return ResourceManager.GetString("gvcCtyGUY", resourceCulture);
            }
        }

        internal static string gvcCtyHKG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyHKG", resourceCulture);
            }
        }

        internal static string gvcCtyHMD
        {
            get
            {
                return ResourceManager.GetString("gvcCtyHMD", resourceCulture);
            }
        }

        internal static string gvcCtyHND
        {
            get
            {
                return ResourceManager.GetString("gvcCtyHND", resourceCulture);
            }
        }

        internal static string gvcCtyHRV
        {
            get
            {
                return ResourceManager.GetString("gvcCtyHRV", resourceCulture);
            }
        }

        internal static string gvcCtyHTI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyHTI", resourceCulture);
            }
        }

        internal static string gvcCtyHUN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyHUN", resourceCulture);
            }
        }

        internal static string gvcCtyIDN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyIDN", resourceCulture);
            }
        }

        internal static string gvcCtyIMN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyIMN", resourceCulture);
            }
        }

        internal static string gvcCtyIND
        {
            get
            {
                return ResourceManager.GetString("gvcCtyIND", resourceCulture);
            }
        }

        internal static string gvcCtyIOT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyIOT", resourceCulture);
            }
        }

        internal static string gvcCtyIRL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyIRL", resourceCulture);
            }
        }

        internal static string gvcCtyIRN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyIRN", resourceCulture);
            }
        }

        internal static string gvcCtyIRQ
        {
            get
            {
                return ResourceManager.GetString("gvcCtyIRQ", resourceCulture);
            }
        }

        internal static string gvcCtyISL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyISL", resourceCulture);
            }
        }

        internal static string gvcCtyISR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyISR", resourceCulture);
            }
        }

        internal static string gvcCtyITA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyITA", resourceCulture);
            }
        }

        internal static string gvcCtyJAM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyJAM", resourceCulture);
            }
        }

        internal static string gvcCtyJEY
        {
            get
            {
                return ResourceManager.GetString("gvcCtyJEY", resourceCulture);
            }
        }

        internal static string gvcCtyJOR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyJOR", resourceCulture);
            }
        }

        internal static string gvcCtyJPN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyJPN", resourceCulture);
            }
        }

        internal static string gvcCtyKAZ
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKAZ", resourceCulture);
            }
        }

        internal static string gvcCtyKEN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKEN", resourceCulture);
            }
        }

        internal static string gvcCtyKGZ
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKGZ", resourceCulture);
            }
        }

        internal static string gvcCtyKHM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKHM", resourceCulture);
            }
        }

        internal static string gvcCtyKIR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKIR", resourceCulture);
            }
        }

        internal static string gvcCtyKNA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKNA", resourceCulture);
            }
        }

        internal static string gvcCtyKOR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKOR", resourceCulture);
            }
        }

        internal static string gvcCtyKWT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyKWT", resourceCulture);
            }
        }

        internal static string gvcCtyLAO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLAO", resourceCulture);
            }
        }

        internal static string gvcCtyLBN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLBN", resourceCulture);
            }
        }

        internal static string gvcCtyLBR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLBR", resourceCulture);
            }
        }

        internal static string gvcCtyLBY
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLBY", resourceCulture);
            }
        }

        internal static string gvcCtyLCA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLCA", resourceCulture);
            }
        }

        internal static string gvcCtyLIE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLIE", resourceCulture);
            }
        }

        internal static string gvcCtyLKA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLKA", resourceCulture);
            }
        }

        internal static string gvcCtyLSO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLSO", resourceCulture);
            }
        }

        internal static string gvcCtyLTU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLTU", resourceCulture);
            }
        }

        internal static string gvcCtyLUX
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLUX", resourceCulture);
            }
        }

        internal static string gvcCtyLVA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyLVA", resourceCulture);
            }
        }

        internal static string gvcCtyMAC
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMAC", resourceCulture);
            }
        }

        internal static string gvcCtyMAF
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMAF", resourceCulture);
            }
        }

        internal static string gvcCtyMAR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMAR", resourceCulture);
            }
        }

        internal static string gvcCtyMCO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMCO", resourceCulture);
            }
        }

        internal static string gvcCtyMDA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMDA", resourceCulture);
            }
        }

        internal static string gvcCtyMDG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMDG", resourceCulture);
            }
        }

        internal static string gvcCtyMDV
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMDV", resourceCulture);
            }
        }

        internal static string gvcCtyMEX
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMEX", resourceCulture);
            }
        }

        internal static string gvcCtyMHL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMHL", resourceCulture);
            }
        }

        internal static string gvcCtyMKD
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMKD", resourceCulture);
            }
        }

        internal static string gvcCtyMLI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMLI", resourceCulture);
            }
        }

        internal static string gvcCtyMLT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMLT", resourceCulture);
            }
        }

        internal static string gvcCtyMMR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMMR", resourceCulture);
            }
        }

        internal static string gvcCtyMNE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMNE", resourceCulture);
            }
        }

        internal static string gvcCtyMNG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMNG", resourceCulture);
            }
        }

        internal static string gvcCtyMNP
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMNP", resourceCulture);
            }
        }

        internal static string gvcCtyMOZ
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMOZ", resourceCulture);
            }
        }

        internal static string gvcCtyMRT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMRT", resourceCulture);
            }
        }

        internal static string gvcCtyMSR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMSR", resourceCulture);
            }
        }

        internal static string gvcCtyMTQ
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMTQ", resourceCulture);
            }
        }

        internal static string gvcCtyMUS
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMUS", resourceCulture);
            }
        }

        internal static string gvcCtyMWI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMWI", resourceCulture);
            }
        }

        internal static string gvcCtyMYS
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMYS", resourceCulture);
            }
        }

        internal static string gvcCtyMYT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyMYT", resourceCulture);
            }
        }

        internal static string gvcCtyNAM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNAM", resourceCulture);
            }
        }

        internal static string gvcCtyNCL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNCL", resourceCulture);
            }
        }

        internal static string gvcCtyNER
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNER", resourceCulture);
            }
        }

        internal static string gvcCtyNFK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNFK", resourceCulture);
            }
        }

        internal static string gvcCtyNGA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNGA", resourceCulture);
            }
        }

        internal static string gvcCtyNIC
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNIC", resourceCulture);
            }
        }

        internal static string gvcCtyNIU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNIU", resourceCulture);
            }
        }

        internal static string gvcCtyNLD
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNLD", resourceCulture);
            }
        }

        internal static string gvcCtyNone
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNone", resourceCulture);
            }
        }

        internal static string gvcCtyNOR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNOR", resourceCulture);
            }
        }

        internal static string gvcCtyNPL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNPL", resourceCulture);
            }
        }

        internal static string gvcCtyNRU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNRU", resourceCulture);
            }
        }

        internal static string gvcCtyNZL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyNZL", resourceCulture);
            }
        }

        internal static string gvcCtyOMN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyOMN", resourceCulture);
            }
        }

        internal static string gvcCtyPAK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPAK", resourceCulture);
            }
        }

        internal static string gvcCtyPAN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPAN", resourceCulture);
            }
        }

        internal static string gvcCtyPCN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPCN", resourceCulture);
            }
        }

        internal static string gvcCtyPER
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPER", resourceCulture);
            }
        }

        internal static string gvcCtyPHL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPHL", resourceCulture);
            }
        }

        internal static string gvcCtyPLW
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPLW", resourceCulture);
            }
        }

        internal static string gvcCtyPNG
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPNG", resourceCulture);
            }
        }

        internal static string gvcCtyPOL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPOL", resourceCulture);
            }
        }

        internal static string gvcCtyPRI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPRI", resourceCulture);
            }
        }

        internal static string gvcCtyPRK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPRK", resourceCulture);
            }
        }

        internal static string gvcCtyPRT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPRT", resourceCulture);
            }
        }

        internal static string gvcCtyPRY
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPRY", resourceCulture);
            }
        }

        internal static string gvcCtyPSE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPSE", resourceCulture);
            }
        }

        internal static string gvcCtyPYF
        {
            get
            {
                return ResourceManager.GetString("gvcCtyPYF", resourceCulture);
            }
        }

        internal static string gvcCtyQAT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyQAT", resourceCulture);
            }
        }

        internal static string gvcCtyREU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyREU", resourceCulture);
            }
        }

        internal static string gvcCtyROU
        {
            get
            {
                return ResourceManager.GetString("gvcCtyROU", resourceCulture);
            }
        }

        internal static string gvcCtyRUS
        {
            get
            {
                return ResourceManager.GetString("gvcCtyRUS", resourceCulture);
            }
        }

        internal static string gvcCtyRWA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyRWA", resourceCulture);
            }
        }

        internal static string gvcCtySAU
        {
            get
            {
                return ResourceManager.GetString("gvcCtySAU", resourceCulture);
            }
        }

        internal static string gvcCtySCG
        {
            get
            {
                return ResourceManager.GetString("gvcCtySCG", resourceCulture);
            }
        }

        internal static string gvcCtySDN
        {
            get
            {
                return ResourceManager.GetString("gvcCtySDN", resourceCulture);
            }
        }

        internal static string gvcCtySEN
        {
            get
            {
                return ResourceManager.GetString("gvcCtySEN", resourceCulture);
            }
        }

        internal static string gvcCtySGP
        {
            get
            {
                return ResourceManager.GetString("gvcCtySGP", resourceCulture);
            }
        }

        internal static string gvcCtySGS
        {
            get
            {
                return ResourceManager.GetString("gvcCtySGS", resourceCulture);
            }
        }

        internal static string gvcCtySHN
        {
            get
            {
                return ResourceManager.GetString("gvcCtySHN", resourceCulture);
            }
        }

        internal static string gvcCtySJM
        {
            get
            {
                return ResourceManager.GetString("gvcCtySJM", resourceCulture);
            }
        }

        internal static string gvcCtySLB
        {
            get
            {
                return ResourceManager.GetString("gvcCtySLB", resourceCulture);
            }
        }

        internal static string gvcCtySLE
        {
            get
            {
                return ResourceManager.GetString("gvcCtySLE", resourceCulture);
            }
        }

        internal static string gvcCtySLV
        {
            get
            {
                return ResourceManager.GetString("gvcCtySLV", resourceCulture);
            }
        }

        internal static string gvcCtySMR
        {
            get
            {
                return ResourceManager.GetString("gvcCtySMR", resourceCulture);
            }
        }

        internal static string gvcCtySOM
        {
            get
            {
                return ResourceManager.GetString("gvcCtySOM", resourceCulture);
            }
        }

        internal static string gvcCtySPM
        {
            get
            {
                return ResourceManager.GetString("gvcCtySPM", resourceCulture);
            }
        }

        internal static string gvcCtySSD
        {
            get
            {
                return ResourceManager.GetString("gvcCtySSD", resourceCulture);
            }
        }

        internal static string gvcCtySTP
        {
            get
            {
                return ResourceManager.GetString("gvcCtySTP", resourceCulture);
            }
        }

        internal static string gvcCtySUR
        {
            get
            {
                return ResourceManager.GetString("gvcCtySUR", resourceCulture);
            }
        }

        internal static string gvcCtySVK
        {
            get
            {
                return ResourceManager.GetString("gvcCtySVK", resourceCulture);
            }
        }

        internal static string gvcCtySVN
        {
            get
            {
                return ResourceManager.GetString("gvcCtySVN", resourceCulture);
            }
        }

        internal static string gvcCtySWE
        {
            get
            {
                return ResourceManager.GetString("gvcCtySWE", resourceCulture);
            }
        }

        internal static string gvcCtySWZ
        {
            get
            {
                return ResourceManager.GetString("gvcCtySWZ", resourceCulture);
            }
        }

        internal static string gvcCtySYC
        {
            get
            {
                return ResourceManager.GetString("gvcCtySYC", resourceCulture);
            }
        }

        internal static string gvcCtySYR
        {
            get
            {
                return ResourceManager.GetString("gvcCtySYR", resourceCulture);
            }
        }

        internal static string gvcCtyTCA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTCA", resourceCulture);
            }
        }

        internal static string gvcCtyTCD
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTCD", resourceCulture);
            }
        }

        internal static string gvcCtyTGO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTGO", resourceCulture);
            }
        }

        internal static string gvcCtyTHA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTHA", resourceCulture);
            }
        }

        internal static string gvcCtyTJK
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTJK", resourceCulture);
            }
        }

        internal static string gvcCtyTKL
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTKL", resourceCulture);
            }
        }

        internal static string gvcCtyTKM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTKM", resourceCulture);
            }
        }

        internal static string gvcCtyTLS
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTLS", resourceCulture);
            }
        }

        internal static string gvcCtyTON
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTON", resourceCulture);
            }
        }

        internal static string gvcCtyTTO
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTTO", resourceCulture);
            }
        }

        internal static string gvcCtyTUN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTUN", resourceCulture);
            }
        }

        internal static string gvcCtyTUR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTUR", resourceCulture);
            }
        }

        internal static string gvcCtyTUV
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTUV", resourceCulture);
            }
        }

        internal static string gvcCtyTWN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTWN", resourceCulture);
            }
        }

        internal static string gvcCtyTZA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyTZA", resourceCulture);
            }
        }

        internal static string gvcCtyUGA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyUGA", resourceCulture);
            }
        }

        internal static string gvcCtyUKR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyUKR", resourceCulture);
            }
        }

        internal static string gvcCtyUMI
        {
            get
            {
                return ResourceManager.GetString("gvcCtyUMI", resourceCulture);
            }
        }

        internal static string gvcCtyURY
        {
            get
            {
                return ResourceManager.GetString("gvcCtyURY", resourceCulture);
            }
        }

        internal static string gvcCtyUSA
        {
            get
            {
                return ResourceManager.GetString("gvcCtyUSA", resourceCulture);
            }
        }

        internal static string gvcCtyUZB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyUZB", resourceCulture);
            }
        }

        internal static string gvcCtyVAT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyVAT", resourceCulture);
            }
        }

        internal static string gvcCtyVCT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyVCT", resourceCulture);
            }
        }

        internal static string gvcCtyVEN
        {
            get
            {
                return ResourceManager.GetString("gvcCtyVEN", resourceCulture);
            }
        }

        internal static string gvcCtyVGB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyVGB", resourceCulture);
            }
        }

        internal static string gvcCtyVIR
        {
            get
            {
                return ResourceManager.GetString("gvcCtyVIR", resourceCulture);
            }
        }

        internal static string gvcCtyVNM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyVNM", resourceCulture);
            }
        }

        internal static string gvcCtyVUT
        {
            get
            {
                return ResourceManager.GetString("gvcCtyVUT", resourceCulture);
            }
        }

        internal static string gvcCtyWLF
        {
            get
            {
                return ResourceManager.GetString("gvcCtyWLF", resourceCulture);
            }
        }

        internal static string gvcCtyWSM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyWSM", resourceCulture);
            }
        }

        internal static string gvcCtyYEM
        {
            get
            {
                return ResourceManager.GetString("gvcCtyYEM", resourceCulture);
            }
        }

        internal static string gvcCtyZAF
        {
            get
            {
                return ResourceManager.GetString("gvcCtyZAF", resourceCulture);
            }
        }

        internal static string gvcCtyZMB
        {
            get
            {
                return ResourceManager.GetString("gvcCtyZMB", resourceCulture);
            }
        }

        internal static string gvcCtyZWE
        {
            get
            {
                return ResourceManager.GetString("gvcCtyZWE", resourceCulture);
            }
        }

        internal static string gvcDescription
        {
            get
            {
                return ResourceManager.GetString("gvcDescription", resourceCulture);
            }
        }

        internal static string gvcDisplayName
        {
            get
            {
                return ResourceManager.GetString("gvcDisplayName", resourceCulture);
            }
        }

        internal static string gvcOFCustomSaveAs1
        {
            get
            {
                return ResourceManager.GetString("gvcOFCustomSaveAs1", resourceCulture);
            }
        }

        internal static string gvcOFCustomSaveAs2
        {
            get
            {
                return ResourceManager.GetString("gvcOFCustomSaveAs2", resourceCulture);
            }
        }

        internal static string gvcOFCustomSaveAs3
        {
            get
            {
                return ResourceManager.GetString("gvcOFCustomSaveAs3", resourceCulture);
            }
        }

        internal static string gvcOFCustomSaveAs4
        {
            get
            {
                return ResourceManager.GetString("gvcOFCustomSaveAs4", resourceCulture);
            }
        }

        internal static string gvcOFPreBuiltDelete1
        {
            get
            {
                return ResourceManager.GetString("gvcOFPreBuiltDelete1", resourceCulture);
            }
        }

        internal static string gvcOFPreBuiltDelete2
        {
            get
            {
                return ResourceManager.GetString("gvcOFPreBuiltDelete2", resourceCulture);
            }
        }

        internal static string gvcOFPreBuilts1
        {
            get
            {
                return ResourceManager.GetString("gvcOFPreBuilts1", resourceCulture);
            }
        }

        internal static string gvcOFPreBuilts2
        {
            get
            {
                return ResourceManager.GetString("gvcOFPreBuilts2", resourceCulture);
            }
        }

        internal static string gvcOkStatus0
        {
            get
            {
                return ResourceManager.GetString("gvcOkStatus0", resourceCulture);
            }
        }

        internal static string gvcOkStatus01
        {
            get
            {
                return ResourceManager.GetString("gvcOkStatus01", resourceCulture);
            }
        }

        internal static string gvcOkStatus1
        {
            get
            {
                return ResourceManager.GetString("gvcOkStatus1", resourceCulture);
            }
        }

        internal static string gvcOkStatus2
        {
            get
            {
                return ResourceManager.GetString("gvcOkStatus2", resourceCulture);
            }
        }

        internal static string gvcOkStatus3
        {
            get
            {
                return ResourceManager.GetString("gvcOkStatus3", resourceCulture);
            }
        }

        internal static string gvcOkStatus4
        {
            get
            {
                return ResourceManager.GetString("gvcOkStatus4", resourceCulture);
            }
        }

        internal static string gvcOpenCfg1
        {
            get
            {
                return ResourceManager.GetString("gvcOpenCfg1", resourceCulture);
            }
        }

        internal static string gvcOpenCfg2
        {
            get
            {
                return ResourceManager.GetString("gvcOpenCfg2", resourceCulture);
            }
        }

        internal static string gvcOpenCfg3
        {
            get
            {
                return ResourceManager.GetString("gvcOpenCfg3", resourceCulture);
            }
        }

        internal static string gvcOpenCfg4
        {
            get
            {
                return ResourceManager.GetString("gvcOpenCfg4", resourceCulture);
            }
        }

        internal static string gvcOpenCfg5
        {
            get
            {
                return ResourceManager.GetString("gvcOpenCfg5", resourceCulture);
            }
        }

        internal static string gvcOpenDSN1
        {
            get
            {
                return ResourceManager.GetString("gvcOpenDSN1", resourceCulture);
            }
        }

        internal static string gvcOpenDSN2
        {
            get
            {
                return ResourceManager.GetString("gvcOpenDSN2", resourceCulture);
            }
        }

        internal static string gvcOpenDSN3
        {
            get
            {
                return ResourceManager.GetString("gvcOpenDSN3", resourceCulture);
            }
        }

        internal static string gvcOpenDSN4
        {
            get
            {
                return ResourceManager.GetString("gvcOpenDSN4", resourceCulture);
            }
        }

        internal static string gvcPassThrough1
        {
            get
            {
                return ResourceManager.GetString("gvcPassThrough1", resourceCulture);
            }
        }

        internal static string gvcPassThrough2
        {
            get
            {
                return ResourceManager.GetString("gvcPassThrough2", resourceCulture);
            }
        }

        internal static string gvcPassThrough3
        {
            get
            {
                return ResourceManager.GetString("gvcPassThrough3", resourceCulture);
            }
        }

        internal static string gvcPassThrough4
        {
            get
            {
                return ResourceManager.GetString("gvcPassThrough4", resourceCulture);
            }
        }

        internal static string gvcPassThruCheck
        {
            get
            {
                return ResourceManager.GetString("gvcPassThruCheck", resourceCulture);
            }
        }

        internal static string gvcPassThruCheck1
        {
            get
            {
                return ResourceManager.GetString("gvcPassThruCheck1", resourceCulture);
            }
        }

        internal static string gvcRgnAF
        {
            get
            {
                return ResourceManager.GetString("gvcRgnAF", resourceCulture);
            }
        }

        internal static string gvcRgnAS
        {
            get
            {
                return ResourceManager.GetString("gvcRgnAS", resourceCulture);
            }
        }

        internal static string gvcRgnCA
        {
            get
            {
                return ResourceManager.GetString("gvcRgnCA", resourceCulture);
            }
        }

        internal static string gvcRgnCR
        {
            get
            {
                return ResourceManager.GetString("gvcRgnCR", resourceCulture);
            }
        }

        internal static string gvcRgnEU
        {
            get
            {
                return ResourceManager.GetString("gvcRgnEU", resourceCulture);
            }
        }

        internal static string gvcRgnNA
        {
            get
            {
                return ResourceManager.GetString("gvcRgnNA", resourceCulture);
            }
        }

        internal static string gvcRgnOC
        {
            get
            {
                return ResourceManager.GetString("gvcRgnOC", resourceCulture);
            }
        }

        internal static string gvcRgnSA
        {
            get
            {
                return ResourceManager.GetString("gvcRgnSA", resourceCulture);
            }
        }

        internal static string gvcSaveCfg1
        {
            get
            {
                return ResourceManager.GetString("gvcSaveCfg1", resourceCulture);
            }
        }

        internal static string gvcSaveCfg2
        {
            get
            {
                return ResourceManager.GetString("gvcSaveCfg2", resourceCulture);
            }
        }

        internal static string gvcSaveCfg3
        {
            get
            {
                return ResourceManager.GetString("gvcSaveCfg3", resourceCulture);
            }
        }

        internal static string gvcSaveCfg4
        {
            get
            {
                return ResourceManager.GetString("gvcSaveCfg4", resourceCulture);
            }
        }

        internal static string gvcSaveDefault1
        {
            get
            {
                return ResourceManager.GetString("gvcSaveDefault1", resourceCulture);
            }
        }

        internal static string gvcSaveDefault2
        {
            get
            {
                return ResourceManager.GetString("gvcSaveDefault2", resourceCulture);
            }
        }

        internal static string gvcSaveDSN1
        {
            get
            {
                return ResourceManager.GetString("gvcSaveDSN1", resourceCulture);
            }
        }

        internal static string gvcSaveDSN2
        {
            get
            {
                return ResourceManager.GetString("gvcSaveDSN2", resourceCulture);
            }
        }

        internal static string gvcSaveDSN3
        {
            get
            {
                return ResourceManager.GetString("gvcSaveDSN3", resourceCulture);
            }
        }

        internal static string gvcSaveDSN4
        {
            get
            {
                return ResourceManager.GetString("gvcSaveDSN4", resourceCulture);
            }
        }

        internal static string gvcScrLatn
        {
            get
            {
                return ResourceManager.GetString("gvcScrLatn", resourceCulture);
            }
        }

        internal static string gvcScrNative
        {
            get
            {
                return ResourceManager.GetString("gvcScrNative", resourceCulture);
            }
        }

        internal static string gvcScrNoChange
        {
            get
            {
                return ResourceManager.GetString("gvcScrNoChange", resourceCulture);
            }
        }

        internal static string gvcSepBr
        {
            get
            {
                return ResourceManager.GetString("gvcSepBr", resourceCulture);
            }
        }

        internal static string gvcSepCR
        {
            get
            {
                return ResourceManager.GetString("gvcSepCR", resourceCulture);
            }
        }

        internal static string gvcSepCRLF
        {
            get
            {
                return ResourceManager.GetString("gvcSepCRLF", resourceCulture);
            }
        }

        internal static string gvcSepLF
        {
            get
            {
                return ResourceManager.GetString("gvcSepLF", resourceCulture);
            }
        }

        internal static string gvcSepPipe
        {
            get
            {
                return ResourceManager.GetString("gvcSepPipe", resourceCulture);
            }
        }

        internal static string gvcSepSemicolon
        {
            get
            {
                return ResourceManager.GetString("gvcSepSemicolon", resourceCulture);
            }
        }

        internal static string gvcSepTab
        {
            get
            {
                return ResourceManager.GetString("gvcSepTab", resourceCulture);
            }
        }

        internal static string gvcStdTypeAuto
        {
            get
            {
                return ResourceManager.GetString("gvcStdTypeAuto", resourceCulture);
            }
        }

        internal static string gvcStdTypeLong
        {
            get
            {
                return ResourceManager.GetString("gvcStdTypeLong", resourceCulture);
            }
        }

        internal static string gvcStdTypeShort
        {
            get
            {
                return ResourceManager.GetString("gvcStdTypeShort", resourceCulture);
            }
        }

        internal static string NorviraDataTextLink
        {
            get
            {
                return ResourceManager.GetString("NorviraDataTextLink", resourceCulture);
            }
        }

        internal static string missingDefaultFile
        {
            get
            {
                return ResourceManager.GetString("missingDefaultFile", resourceCulture);
            }
        }

        internal static string missingDefaultFile1
        {
            get
            {
                return ResourceManager.GetString("missingDefaultFile1", resourceCulture);
            }
        }

        internal static string NameOptions
        {
            get
            {
                return ResourceManager.GetString("NameOptions", resourceCulture);
            }
        }

        internal static string NGenderAggressionAggressive
        {
            get
            {
                return ResourceManager.GetString("NGenderAggressionAggressive", resourceCulture);
            }
        }

        internal static string NGenderAggressionConservative
        {
            get
            {
                return ResourceManager.GetString("NGenderAggressionConservative", resourceCulture);
            }
        }

        internal static string NGenderAggressionNeutral
        {
            get
            {
                return ResourceManager.GetString("NGenderAggressionNeutral", resourceCulture);
            }
        }

        internal static string NGenderPopulationFemale
        {
            get
            {
                return ResourceManager.GetString("NGenderPopulationFemale", resourceCulture);
            }
        }

        internal static string NGenderPopulationMale
        {
            get
            {
                return ResourceManager.GetString("NGenderPopulationMale", resourceCulture);
            }
        }

        internal static string NGenderPopulationMixed
        {
            get
            {
                return ResourceManager.GetString("NGenderPopulationMixed", resourceCulture);
            }
        }

        internal static string NHintDefinitelyFull
        {
            get
            {
                return ResourceManager.GetString("NHintDefinitelyFull", resourceCulture);
            }
        }

        internal static string NHintDefinitelyInverse
        {
            get
            {
                return ResourceManager.GetString("NHintDefinitelyInverse", resourceCulture);
            }
        }

        internal static string NHintMixedFirstName
        {
            get
            {
                return ResourceManager.GetString("NHintMixedFirstName", resourceCulture);
            }
        }

        internal static string NHintMixedLastName
        {
            get
            {
                return ResourceManager.GetString("NHintMixedLastName", resourceCulture);
            }
        }

        internal static string NHintProbablyFull
        {
            get
            {
                return ResourceManager.GetString("NHintProbablyFull", resourceCulture);
            }
        }

        internal static string NHintProbablyInverse
        {
            get
            {
                return ResourceManager.GetString("NHintProbablyInverse", resourceCulture);
            }
        }

        internal static string NHintVarying
        {
            get
            {
                return ResourceManager.GetString("NHintVarying", resourceCulture);
            }
        }

        internal static string NHintVeryLikelyFull
        {
            get
            {
                return ResourceManager.GetString("NHintVeryLikelyFull", resourceCulture);
            }
        }

        internal static string NHintVeryLikelyInverse
        {
            get
            {
                return ResourceManager.GetString("NHintVeryLikelyInverse", resourceCulture);
            }
        }

        internal static string NInCompany1
        {
            get
            {
                return ResourceManager.GetString("NInCompany1", resourceCulture);
            }
        }

        internal static string NInCompany2
        {
            get
            {
                return ResourceManager.GetString("NInCompany2", resourceCulture);
            }
        }

        internal static string NInCountry1
        {
            get
            {
                return ResourceManager.GetString("NInCountry1", resourceCulture);
            }
        }

        internal static string NInCountry2
        {
            get
            {
                return ResourceManager.GetString("NInCountry2", resourceCulture);
            }
        }

        internal static string NInFullName1
        {
            get
            {
                return ResourceManager.GetString("NInFullName1", resourceCulture);
            }
        }

        internal static string NInFullName2
        {
            get
            {
                return ResourceManager.GetString("NInFullName2", resourceCulture);
            }
        }

        internal static string NLegacySalutationOff
        {
            get
            {
                return ResourceManager.GetString("NLegacySalutationOff", resourceCulture);
            }
        }

        internal static string NLegacySalutationOn
        {
            get
            {
                return ResourceManager.GetString("NLegacySalutationOn", resourceCulture);
            }
        }

        internal static string NMNLHyphenatedLast
        {
            get
            {
                return ResourceManager.GetString("NMNLHyphenatedLast", resourceCulture);
            }
        }

        internal static string NMNLMiddleName
        {
            get
            {
                return ResourceManager.GetString("NMNLMiddleName", resourceCulture);
            }
        }

        internal static string NMNLParseLogic
        {
            get
            {
                return ResourceManager.GetString("NMNLParseLogic", resourceCulture);
            }
        }

        internal static string NoInputAddressSpecified
        {
            get
            {
                return ResourceManager.GetString("NoInputAddressSpecified", resourceCulture);
            }
        }

        internal static string NoInputCompanySpecified
        {
            get
            {
                return ResourceManager.GetString("NoInputCompanySpecified", resourceCulture);
            }
        }

        internal static string NoInputEmailSpecified
        {
            get
            {
                return ResourceManager.GetString("NoInputEmailSpecified", resourceCulture);
            }
        }

        internal static string NoInputNameSpecified
        {
            get
            {
                return ResourceManager.GetString("NoInputNameSpecified", resourceCulture);
            }
        }

        internal static string NoInputPhoneSpecified
        {
            get
            {
                return ResourceManager.GetString("NoInputPhoneSpecified", resourceCulture);
            }
        }

        internal static string NoLicenseLinkText
        {
            get
            {
                return ResourceManager.GetString("NoLicenseLinkText", resourceCulture);
            }
        }

        internal static string NoLicenseMode
        {
            get
            {
                return ResourceManager.GetString("NoLicenseMode", resourceCulture);
            }
        }

        internal static string NoLicenseText
        {
            get
            {
                return ResourceManager.GetString("NoLicenseText", resourceCulture);
            }
        }

        internal static string None
        {
            get
            {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        internal static string NOptGenderAggression1
        {
            get
            {
                return ResourceManager.GetString("NOptGenderAggression1", resourceCulture);
            }
        }

        internal static string NOptGenderAggression2
        {
            get
            {
                return ResourceManager.GetString("NOptGenderAggression2", resourceCulture);
            }
        }

        internal static string NOptGenderPopulation1
        {
            get
            {
                return ResourceManager.GetString("NOptGenderPopulation1", resourceCulture);
            }
        }

        internal static string NOptGenderPopulation2
        {
            get
            {
                return ResourceManager.GetString("NOptGenderPopulation2", resourceCulture);
            }
        }

        internal static string NOptMiddleNameLogic1
        {
            get
            {
                return ResourceManager.GetString("NOptMiddleNameLogic1", resourceCulture);
            }
        }

        internal static string NOptMiddleNameLogic2
        {
            get
            {
                return ResourceManager.GetString("NOptMiddleNameLogic2", resourceCulture);
            }
        }

        internal static string NOptNameHint1
        {
            get
            {
                return ResourceManager.GetString("NOptNameHint1", resourceCulture);
            }
        }

        internal static string NOptNameHint2
        {
            get
            {
                return ResourceManager.GetString("NOptNameHint2", resourceCulture);
            }
        }

        internal static string NOptSalutation1
        {
            get
            {
                return ResourceManager.GetString("NOptSalutation1", resourceCulture);
            }
        }

        internal static string NOptSalutation2
        {
            get
            {
                return ResourceManager.GetString("NOptSalutation2", resourceCulture);
            }
        }

        internal static string NOptSalutationPrefix1
        {
            get
            {
                return ResourceManager.GetString("NOptSalutationPrefix1", resourceCulture);
            }
        }

        internal static string NOptSalutationPrefix2
        {
            get
            {
                return ResourceManager.GetString("NOptSalutationPrefix2", resourceCulture);
            }
        }

        internal static string NOptSalutationSlug1
        {
            get
            {
                return ResourceManager.GetString("NOptSalutationSlug1", resourceCulture);
            }
        }

        internal static string NOptSalutationSlug2
        {
            get
            {
                return ResourceManager.GetString("NOptSalutationSlug2", resourceCulture);
            }
        }

        internal static string NOptSalutationSuffix1
        {
            get
            {
                return ResourceManager.GetString("NOptSalutationSuffix1", resourceCulture);
            }
        }

        internal static string NOptSalutationSuffix2
        {
            get
            {
                return ResourceManager.GetString("NOptSalutationSuffix2", resourceCulture);
            }
        }

        internal static string NOutCompany1
        {
            get
            {
                return ResourceManager.GetString("NOutCompany1", resourceCulture);
            }
        }

        internal static string NOutCompany2
        {
            get
            {
                return ResourceManager.GetString("NOutCompany2", resourceCulture);
            }
        }

        internal static string NOutGender1
        {
            get
            {
                return ResourceManager.GetString("NOutGender1", resourceCulture);
            }
        }

        internal static string NOutGender2
        {
            get
            {
                return ResourceManager.GetString("NOutGender2", resourceCulture);
            }
        }

        internal static string NOutGender21
        {
            get
            {
                return ResourceManager.GetString("NOutGender21", resourceCulture);
            }
        }

        internal static string NOutGender22
        {
            get
            {
                return ResourceManager.GetString("NOutGender22", resourceCulture);
            }
        }

        internal static string NOutNameFirst1
        {
            get
            {
                return ResourceManager.GetString("NOutNameFirst1", resourceCulture);
            }
        }

        internal static string NOutNameFirst2
        {
            get
            {
                return ResourceManager.GetString("NOutNameFirst2", resourceCulture);
            }
        }

        internal static string NOutNameFirst21
        {
            get
            {
                return ResourceManager.GetString("NOutNameFirst21", resourceCulture);
            }
        }

        internal static string NOutNameFirst22
        {
            get
            {
                return ResourceManager.GetString("NOutNameFirst22", resourceCulture);
            }
        }

        internal static string NOutNameLast1
        {
            get
            {
                return ResourceManager.GetString("NOutNameLast1", resourceCulture);
            }
        }

        internal static string NOutNameLast2
        {
            get
            {
                return ResourceManager.GetString("NOutNameLast2", resourceCulture);
            }
        }

        internal static string NOutNameLast21
        {
            get
            {
                return ResourceManager.GetString("NOutNameLast21", resourceCulture);
            }
        }

        internal static string NOutNameLast22
        {
            get
            {
                return ResourceManager.GetString("NOutNameLast22", resourceCulture);
            }
        }

        internal static string NOutNameMiddle1
        {
            get
            {
                return ResourceManager.GetString("NOutNameMiddle1", resourceCulture);
            }
        }

        internal static string NOutNameMiddle2
        {
            get
            {
                return ResourceManager.GetString("NOutNameMiddle2", resourceCulture);
            }
        }

        internal static string NOutNameMiddle21
        {
            get
            {
                return ResourceManager.GetString("NOutNameMiddle21", resourceCulture);
            }
        }

        internal static string NOutNameMiddle22
        {
            get
            {
                return ResourceManager.GetString("NOutNameMiddle22", resourceCulture);
            }
        }

        internal static string NOutNameNickName1
        {
            get
            {
                return ResourceManager.GetString("NOutNameNickName1", resourceCulture);
            }
        }

        internal static string NOutNameNickName2
        {
            get
            {
                return ResourceManager.GetString("NOutNameNickName2", resourceCulture);
            }
        }

        internal static string NOutNameNickName21
        {
            get
            {
                return ResourceManager.GetString("NOutNameNickName21", resourceCulture);
            }
        }

        internal static string NOutNameNickName22
        {
            get
            {
                return ResourceManager.GetString("NOutNameNickName22", resourceCulture);
            }
        }

        internal static string NOutNamePrefix1
        {
            get
            {
                return ResourceManager.GetString("NOutNamePrefix1", resourceCulture);
            }
        }

        internal static string NOutNamePrefix2
        {
            get
            {
                return ResourceManager.GetString("NOutNamePrefix2", resourceCulture);
            }
        }

        internal static string NOutNamePrefix21
        {
            get
            {
                return ResourceManager.GetString("NOutNamePrefix21", resourceCulture);
            }
        }

        internal static string NOutNamePrefix22
        {
            get
            {
                return ResourceManager.GetString("NOutNamePrefix22", resourceCulture);
            }
        }

        internal static string NOutNameProfTitle1
        {
            get
            {
                return ResourceManager.GetString("NOutNameProfTitle1", resourceCulture);
            }
        }

        internal static string NOutNameProfTitle2
        {
            get
            {
                return ResourceManager.GetString("NOutNameProfTitle2", resourceCulture);
            }
        }

        internal static string NOutNameProfTitle21
        {
            get
            {
                return ResourceManager.GetString("NOutNameProfTitle21", resourceCulture);
            }
        }

        internal static string NOutNameProfTitle22
        {
            get
            {
                return ResourceManager.GetString("NOutNameProfTitle22", resourceCulture);
            }
        }

        internal static string NOutNameSuffix1
        {
            get
            {
                return ResourceManager.GetString("NOutNameSuffix1", resourceCulture);
            }
        }

        internal static string NOutNameSuffix2
        {
            get
            {
                return ResourceManager.GetString("NOutNameSuffix2", resourceCulture);
            }
        }

        internal static string NOutNameSuffix21
        {
            get
            {
                return ResourceManager.GetString("NOutNameSuffix21", resourceCulture);
            }
        }

        internal static string NOutNameSuffix22
        {
            get
            {
                return ResourceManager.GetString("NOutNameSuffix22", resourceCulture);
            }
        }

        internal static string NSalutationBlank
        {
            get
            {
                return ResourceManager.GetString("NSalutationBlank", resourceCulture);
            }
        }

        internal static string NSalutationCustomSlug
        {
            get
            {
                return ResourceManager.GetString("NSalutationCustomSlug", resourceCulture);
            }
        }

        internal static string NSalutationFirstLast
        {
            get
            {
                return ResourceManager.GetString("NSalutationFirstLast", resourceCulture);
            }
        }

        internal static string NSalutationFormal
        {
            get
            {
                return ResourceManager.GetString("NSalutationFormal", resourceCulture);
            }
        }

        internal static string NSalutationInformal
        {
            get
            {
                return ResourceManager.GetString("NSalutationInformal", resourceCulture);
            }
        }

        internal static string NSalutationPrefixCustom
        {
            get
            {
                return ResourceManager.GetString("NSalutationPrefixCustom", resourceCulture);
            }
        }

        internal static string NSalutationSlug
        {
            get
            {
                return ResourceManager.GetString("NSalutationSlug", resourceCulture);
            }
        }

        internal static string NSalutationSuffixCustom
        {
            get
            {
                return ResourceManager.GetString("NSalutationSuffixCustom", resourceCulture);
            }
        }

        internal static string optAddrDetailedResultOFF
        {
            get
            {
                return ResourceManager.GetString("optAddrDetailedResultOFF", resourceCulture);
            }
        }

        internal static string optAddrDetailedResultON
        {
            get
            {
                return ResourceManager.GetString("optAddrDetailedResultON", resourceCulture);
            }
        }

        internal static string optAddrUSPreferredCityNamesOFF
        {
            get
            {
                return ResourceManager.GetString("optAddrUSPreferredCityNamesOFF", resourceCulture);
            }
        }

        internal static string optAddrUSPreferredCityNamesON
        {
            get
            {
                return ResourceManager.GetString("optAddrUSPreferredCityNamesON", resourceCulture);
            }
        }

        internal static string optEmailAllowQuotesOFF
        {
            get
            {
                return ResourceManager.GetString("optEmailAllowQuotesOFF", resourceCulture);
            }
        }

        internal static string optEmailAllowQuotesON
        {
            get
            {
                return ResourceManager.GetString("optEmailAllowQuotesON", resourceCulture);
            }
        }

        internal static string optEmailBounceCheckOFF
        {
            get
            {
                return ResourceManager.GetString("optEmailBounceCheckOFF", resourceCulture);
            }
        }

        internal static string optEmailBounceCheckON
        {
            get
            {
                return ResourceManager.GetString("optEmailBounceCheckON", resourceCulture);
            }
        }

        internal static string optEmailDomainCorrectionOFF
        {
            get
            {
                return ResourceManager.GetString("optEmailDomainCorrectionOFF", resourceCulture);
            }
        }

        internal static string optEmailDomainCorrectionON
        {
            get
            {
                return ResourceManager.GetString("optEmailDomainCorrectionON", resourceCulture);
            }
        }

        internal static string optEmailWhoIsLookupOFF
        {
            get
            {
                return ResourceManager.GetString("optEmailWhoIsLookupOFF", resourceCulture);
            }
        }

        internal static string optEmailWhoIsLookupON
        {
            get
            {
                return ResourceManager.GetString("optEmailWhoIsLookupON", resourceCulture);
            }
        }

        internal static string OutputColumns
        {
            get
            {
                return ResourceManager.GetString("OutputColumns", resourceCulture);
            }
        }

        internal static string OutputCompany
        {
            get
            {
                return ResourceManager.GetString("OutputCompany", resourceCulture);
            }
        }

        internal static string OutputNameColumns
        {
            get
            {
                return ResourceManager.GetString("OutputNameColumns", resourceCulture);
            }
        }

        internal static string PInCountry1
        {
            get
            {
                return ResourceManager.GetString("PInCountry1", resourceCulture);
            }
        }

        internal static string PInCountry2
        {
            get
            {
                return ResourceManager.GetString("PInCountry2", resourceCulture);
            }
        }

        internal static string PInCountryOfOrigin1
        {
            get
            {
                return ResourceManager.GetString("PInCountryOfOrigin1", resourceCulture);
            }
        }

        internal static string PInCountryOfOrigin2
        {
            get
            {
                return ResourceManager.GetString("PInCountryOfOrigin2", resourceCulture);
            }
        }

        internal static string PInPhoneCountry1
        {
            get
            {
                return ResourceManager.GetString("PInPhoneCountry1", resourceCulture);
            }
        }

        internal static string PInPhoneCountry2
        {
            get
            {
                return ResourceManager.GetString("PInPhoneCountry2", resourceCulture);
            }
        }

        internal static string PInPhoneNumber1
        {
            get
            {
                return ResourceManager.GetString("PInPhoneNumber1", resourceCulture);
            }
        }

        internal static string PInPhoneNumber2
        {
            get
            {
                return ResourceManager.GetString("PInPhoneNumber2", resourceCulture);
            }
        }

        internal static string POptCallerID1
        {
            get
            {
                return ResourceManager.GetString("POptCallerID1", resourceCulture);
            }
        }

        internal static string POptCallerID2
        {
            get
            {
                return ResourceManager.GetString("POptCallerID2", resourceCulture);
            }
        }

        internal static string POptCalling1
        {
            get
            {
                return ResourceManager.GetString("POptCalling1", resourceCulture);
            }
        }

        internal static string POptCalling2
        {
            get
            {
                return ResourceManager.GetString("POptCalling2", resourceCulture);
            }
        }

        internal static string POptFast1
        {
            get
            {
                return ResourceManager.GetString("POptFast1", resourceCulture);
            }
        }

        internal static string POptFast2
        {
            get
            {
                return ResourceManager.GetString("POptFast2", resourceCulture);
            }
        }

        internal static string POptRealTime1
        {
            get
            {
                return ResourceManager.GetString("POptRealTime1", resourceCulture);
            }
        }

        internal static string POptRealTime2
        {
            get
            {
                return ResourceManager.GetString("POptRealTime2", resourceCulture);
            }
        }

        internal static string POptTimeToWait1
        {
            get
            {
                return ResourceManager.GetString("POptTimeToWait1", resourceCulture);
            }
        }

        internal static string POptTimeToWait2
        {
            get
            {
                return ResourceManager.GetString("POptTimeToWait2", resourceCulture);
            }
        }

        internal static string POutAdministrativeArea1
        {
            get
            {
                return ResourceManager.GetString("POutAdministrativeArea1", resourceCulture);
            }
        }

        internal static string POutAdministrativeArea2
        {
            get
            {
                return ResourceManager.GetString("POutAdministrativeArea2", resourceCulture);
            }
        }

        internal static string POutCallerID1
        {
            get
            {
                return ResourceManager.GetString("POutCallerID1", resourceCulture);
            }
        }

        internal static string POutCallerID2
        {
            get
            {
                return ResourceManager.GetString("POutCallerID2", resourceCulture);
            }
        }

        internal static string POutCarrier1
        {
            get
            {
                return ResourceManager.GetString("POutCarrier1", resourceCulture);
            }
        }

        internal static string POutCarrier2
        {
            get
            {
                return ResourceManager.GetString("POutCarrier2", resourceCulture);
            }
        }

        internal static string POutCountryAbbreviation1
        {
            get
            {
                return ResourceManager.GetString("POutCountryAbbreviation1", resourceCulture);
            }
        }

        internal static string POutCountryAbbreviation2
        {
            get
            {
                return ResourceManager.GetString("POutCountryAbbreviation2", resourceCulture);
            }
        }

        internal static string POutCountryName1
        {
            get
            {
                return ResourceManager.GetString("POutCountryName1", resourceCulture);
            }
        }

        internal static string POutCountryName2
        {
            get
            {
                return ResourceManager.GetString("POutCountryName2", resourceCulture);
            }
        }

        internal static string POutDST1
        {
            get
            {
                return ResourceManager.GetString("POutDST1", resourceCulture);
            }
        }

        internal static string POutDST2
        {
            get
            {
                return ResourceManager.GetString("POutDST2", resourceCulture);
            }
        }

        internal static string POutInternationalPhoneNumber1
        {
            get
            {
                return ResourceManager.GetString("POutInternationalPhoneNumber1", resourceCulture);
            }
        }

        internal static string POutInternationalPhoneNumber2
        {
            get
            {
                return ResourceManager.GetString("POutInternationalPhoneNumber2", resourceCulture);
            }
        }

        internal static string POutLanguage1
        {
            get
            {
                return ResourceManager.GetString("POutLanguage1", resourceCulture);
            }
        }

        internal static string POutLanguage2
        {
            get
            {
                return ResourceManager.GetString("POutLanguage2", resourceCulture);
            }
        }

        internal static string POutLatitude1
        {
            get
            {
                return ResourceManager.GetString("POutLatitude1", resourceCulture);
            }
        }

        internal static string POutLatitude2
        {
            get
            {
                return ResourceManager.GetString("POutLatitude2", resourceCulture);
            }
        }

        internal static string POutLocality1
        {
            get
            {
                return ResourceManager.GetString("POutLocality1", resourceCulture);
            }
        }

        internal static string POutLocality2
        {
            get
            {
                return ResourceManager.GetString("POutLocality2", resourceCulture);
            }
        }

        internal static string POutLongitude1
        {
            get
            {
                return ResourceManager.GetString("POutLongitude1", resourceCulture);
            }
        }

        internal static string POutLongitude2
        {
            get
            {
                return ResourceManager.GetString("POutLongitude2", resourceCulture);
            }
        }

        internal static string POutPhoneCountryDiallingCode1
        {
            get
            {
                return ResourceManager.GetString("POutPhoneCountryDiallingCode1", resourceCulture);
            }
        }

        internal static string POutPhoneCountryDiallingCode2
        {
            get
            {
                return ResourceManager.GetString("POutPhoneCountryDiallingCode2", resourceCulture);
            }
        }

        internal static string POutPhoneInternationalPrefix1
        {
            get
            {
                return ResourceManager.GetString("POutPhoneInternationalPrefix1", resourceCulture);
            }
        }

        internal static string POutPhoneInternationalPrefix2
        {
            get
            {
                return ResourceManager.GetString("POutPhoneInternationalPrefix2", resourceCulture);
            }
        }

        internal static string POutPhoneNationalDestinationCode1
        {
            get
            {
                return ResourceManager.GetString("POutPhoneNationalDestinationCode1", resourceCulture);
            }
        }

        internal static string POutPhoneNationalDestinationCode2
        {
            get
            {
                return ResourceManager.GetString("POutPhoneNationalDestinationCode2", resourceCulture);
            }
        }

        internal static string POutPhoneNationalPrefix1
        {
            get
            {
                return ResourceManager.GetString("POutPhoneNationalPrefix1", resourceCulture);
            }
        }

        internal static string POutPhoneNationalPrefix2
        {
            get
            {
                return ResourceManager.GetString("POutPhoneNationalPrefix2", resourceCulture);
            }
        }

        internal static string POutPhoneNumber1
        {
            get
            {
                return ResourceManager.GetString("POutPhoneNumber1", resourceCulture);
            }
        }

        internal static string POutPhoneNumber2
        {
            get
            {
                return ResourceManager.GetString("POutPhoneNumber2", resourceCulture);
            }
        }

        internal static string POutPhoneSubscriberNumber1
        {
            get
            {
                return ResourceManager.GetString("POutPhoneSubscriberNumber1", resourceCulture);
            }
        }

        internal static string POutPhoneSubscriberNumber2
        {
            get
            {
                return ResourceManager.GetString("POutPhoneSubscriberNumber2", resourceCulture);
            }
        }

        internal static string POutPostalCode1
        {
            get
            {
                return ResourceManager.GetString("POutPostalCode1", resourceCulture);
            }
        }

        internal static string POutPostalCode2
        {
            get
            {
                return ResourceManager.GetString("POutPostalCode2", resourceCulture);
            }
        }

        internal static string POutUTC1
        {
            get
            {
                return ResourceManager.GetString("POutUTC1", resourceCulture);
            }
        }

        internal static string POutUTC2
        {
            get
            {
                return ResourceManager.GetString("POutUTC2", resourceCulture);
            }
        }

        internal static string prcError1
        {
            get
            {
                return ResourceManager.GetString("prcError1", resourceCulture);
            }
        }

        internal static string prcError10
        {
            get
            {
                return ResourceManager.GetString("prcError10", resourceCulture);
            }
        }

        internal static string prcError11
        {
            get
            {
                return ResourceManager.GetString("prcError11", resourceCulture);
            }
        }

        internal static string prcError12
        {
            get
            {
                return ResourceManager.GetString("prcError12", resourceCulture);
            }
        }

        internal static string prcError2
        {
            get
            {
                return ResourceManager.GetString("prcError2", resourceCulture);
            }
        }

        internal static string prcError3
        {
            get
            {
                return ResourceManager.GetString("prcError3", resourceCulture);
            }
        }

        internal static string prcError3A
        {
            get
            {
                return ResourceManager.GetString("prcError3A", resourceCulture);
            }
        }

        internal static string prcError3B
        {
            get
            {
                return ResourceManager.GetString("prcError3B", resourceCulture);
            }
        }

        internal static string prcError4
        {
            get
            {
                return ResourceManager.GetString("prcError4", resourceCulture);
            }
        }

        internal static string prcError5
        {
            get
            {
                return ResourceManager.GetString("prcError5", resourceCulture);
            }
        }

        internal static string prcError6
        {
            get
            {
                return ResourceManager.GetString("prcError6", resourceCulture);
            }
        }

        internal static string prcError7
        {
            get
            {
                return ResourceManager.GetString("prcError7", resourceCulture);
            }
        }

        internal static string prcError8
        {
            get
            {
                return ResourceManager.GetString("prcError8", resourceCulture);
            }
        }

        internal static string prcStatus1
        {
            get
            {
                return ResourceManager.GetString("prcStatus1", resourceCulture);
            }
        }

        internal static string prcStatus1A
        {
            get
            {
                return ResourceManager.GetString("prcStatus1A", resourceCulture);
            }
        }

        internal static string prcStatus2
        {
            get
            {
                return ResourceManager.GetString("prcStatus2", resourceCulture);
            }
        }

        internal static string prcStatus2A
        {
            get
            {
                return ResourceManager.GetString("prcStatus2A", resourceCulture);
            }
        }

        internal static string prcStatus3
        {
            get
            {
                return ResourceManager.GetString("prcStatus3", resourceCulture);
            }
        }

        internal static string prcStatus4
        {
            get
            {
                return ResourceManager.GetString("prcStatus4", resourceCulture);
            }
        }

        internal static string prcStatus5
        {
            get
            {
                return ResourceManager.GetString("prcStatus5", resourceCulture);
            }
        }

        internal static string rsltAC01
        {
            get
            {
                return ResourceManager.GetString("rsltAC01", resourceCulture);
            }
        }

        internal static string rsltAC02
        {
            get
            {
                return ResourceManager.GetString("rsltAC02", resourceCulture);
            }
        }

        internal static string rsltAC03
        {
            get
            {
                return ResourceManager.GetString("rsltAC03", resourceCulture);
            }
        }

        internal static string rsltAC09
        {
            get
            {
                return ResourceManager.GetString("rsltAC09", resourceCulture);
            }
        }

        internal static string rsltAC10
        {
            get
            {
                return ResourceManager.GetString("rsltAC10", resourceCulture);
            }
        }

        internal static string rsltAC11
        {
            get
            {
                return ResourceManager.GetString("rsltAC11", resourceCulture);
            }
        }

        internal static string rsltAC12
        {
            get
            {
                return ResourceManager.GetString("rsltAC12", resourceCulture);
            }
        }

        internal static string rsltAC13
        {
            get
            {
                return ResourceManager.GetString("rsltAC13", resourceCulture);
            }
        }

        internal static string rsltAC14
        {
            get
            {
                return ResourceManager.GetString("rsltAC14", resourceCulture);
            }
        }

        internal static string rsltAC15
        {
            get
            {
                return ResourceManager.GetString("rsltAC15", resourceCulture);
            }
        }

        internal static string rsltAC16
        {
            get
            {
                return ResourceManager.GetString("rsltAC16", resourceCulture);
            }
        }

        internal static string rsltAC17
        {
            get
            {
                return ResourceManager.GetString("rsltAC17", resourceCulture);
            }
        }

        internal static string rsltAC18
        {
            get
            {
                return ResourceManager.GetString("rsltAC18", resourceCulture);
            }
        }

        internal static string rsltAC19
        {
            get
            {
                return ResourceManager.GetString("rsltAC19", resourceCulture);
            }
        }

        internal static string rsltAE01
        {
            get
            {
                return ResourceManager.GetString("rsltAE01", resourceCulture);
            }
        }

        internal static string rsltAE02
        {
            get
            {
                return ResourceManager.GetString("rsltAE02", resourceCulture);
            }
        }

        internal static string rsltAE03
        {
            get
            {
                return ResourceManager.GetString("rsltAE03", resourceCulture);
            }
        }

        internal static string rsltAE05
        {
            get
            {
                return ResourceManager.GetString("rsltAE05", resourceCulture);
            }
        }

        internal static string rsltAE08
        {
            get
            {
                return ResourceManager.GetString("rsltAE08", resourceCulture);
            }
        }

        internal static string rsltAE09
        {
            get
            {
                return ResourceManager.GetString("rsltAE09", resourceCulture);
            }
        }

        internal static string rsltAE10
        {
            get
            {
                return ResourceManager.GetString("rsltAE10", resourceCulture);
            }
        }

        internal static string rsltAE11
        {
            get
            {
                return ResourceManager.GetString("rsltAE11", resourceCulture);
            }
        }

        internal static string rsltAE12
        {
            get
            {
                return ResourceManager.GetString("rsltAE12", resourceCulture);
            }
        }

        internal static string rsltAE13
        {
            get
            {
                return ResourceManager.GetString("rsltAE13", resourceCulture);
            }
        }

        internal static string rsltAE14
        {
            get
            {
                return ResourceManager.GetString("rsltAE14", resourceCulture);
            }
        }

        internal static string rsltAE17
        {
            get
            {
                return ResourceManager.GetString("rsltAE17", resourceCulture);
            }
        }

        internal static string rsltAS01
        {
            get
            {
                return ResourceManager.GetString("rsltAS01", resourceCulture);
            }
        }

        internal static string rsltAS02
        {
            get
            {
                return ResourceManager.GetString("rsltAS02", resourceCulture);
            }
        }

        internal static string rsltAS03
        {
            get
            {
                return ResourceManager.GetString("rsltAS03", resourceCulture);
            }
        }

        internal static string rsltAS04
        {
            get
            {
                return ResourceManager.GetString("rsltAS04", resourceCulture);
            }
        }

        internal static string rsltAS09
        {
            get
            {
                return ResourceManager.GetString("rsltAS09", resourceCulture);
            }
        }

        internal static string rsltAS10
        {
            get
            {
                return ResourceManager.GetString("rsltAS10", resourceCulture);
            }
        }

        internal static string rsltAS11
        {
            get
            {
                return ResourceManager.GetString("rsltAS11", resourceCulture);
            }
        }

        internal static string rsltAS13
        {
            get
            {
                return ResourceManager.GetString("rsltAS13", resourceCulture);
            }
        }

        internal static string rsltAS14
        {
            get
            {
                return ResourceManager.GetString("rsltAS14", resourceCulture);
            }
        }

        internal static string rsltAS15
        {
            get
            {
                return ResourceManager.GetString("rsltAS15", resourceCulture);
            }
        }

        internal static string rsltAS16
        {
            get
            {
                return ResourceManager.GetString("rsltAS16", resourceCulture);
            }
        }

        internal static string rsltAS17
        {
            get
            {
                return ResourceManager.GetString("rsltAS17", resourceCulture);
            }
        }

        internal static string rsltAS18
        {
            get
            {
                return ResourceManager.GetString("rsltAS18", resourceCulture);
            }
        }

        internal static string rsltAS20
        {
            get
            {
                return ResourceManager.GetString("rsltAS20", resourceCulture);
            }
        }

        internal static string rsltAS22
        {
            get
            {
                return ResourceManager.GetString("rsltAS22", resourceCulture);
            }
        }

        internal static string rsltAS23
        {
            get
            {
                return ResourceManager.GetString("rsltAS23", resourceCulture);
            }
        }

        internal static string rsltAS24
        {
            get
            {
                return ResourceManager.GetString("rsltAS24", resourceCulture);
            }
        }

        internal static string rsltAS25
        {
            get
            {
                return ResourceManager.GetString("rsltAS25", resourceCulture);
            }
        }

        internal static string rsltAS26
        {
            get
            {
                return ResourceManager.GetString("rsltAS26", resourceCulture);
            }
        }

        internal static string rsltAS27
        {
            get
            {
                return ResourceManager.GetString("rsltAS27", resourceCulture);
            }
        }

        internal static string rsltAV11
        {
            get
            {
                return ResourceManager.GetString("rsltAV11", resourceCulture);
            }
        }

        internal static string rsltAV12
        {
            get
            {
                return ResourceManager.GetString("rsltAV12", resourceCulture);
            }
        }

        internal static string rsltAV13
        {
            get
            {
                return ResourceManager.GetString("rsltAV13", resourceCulture);
            }
        }

        internal static string rsltAV14
        {
            get
            {
                return ResourceManager.GetString("rsltAV14", resourceCulture);
            }
        }

        internal static string rsltAV21
        {
            get
            {
                return ResourceManager.GetString("rsltAV21", resourceCulture);
            }
        }

        internal static string rsltAV22
        {
            get
            {
                return ResourceManager.GetString("rsltAV22", resourceCulture);
            }
        }

        internal static string rsltAV23
        {
            get
            {
                return ResourceManager.GetString("rsltAV23", resourceCulture);
            }
        }

        internal static string rsltAV24
        {
            get
            {
                return ResourceManager.GetString("rsltAV24", resourceCulture);
            }
        }

        internal static string rsltAV25
        {
            get
            {
                return ResourceManager.GetString("rsltAV25", resourceCulture);
            }
        }

        internal static string rsltDE03
        {
            get
            {
                return ResourceManager.GetString("rsltDE03", resourceCulture);
            }
        }

        internal static string rsltDV01
        {
            get
            {
                return ResourceManager.GetString("rsltDV01", resourceCulture);
            }
        }

        internal static string rsltEE01
        {
            get
            {
                return ResourceManager.GetString("rsltEE01", resourceCulture);
            }
        }

        internal static string rsltEE02
        {
            get
            {
                return ResourceManager.GetString("rsltEE02", resourceCulture);
            }
        }

        internal static string rsltEE03
        {
            get
            {
                return ResourceManager.GetString("rsltEE03", resourceCulture);
            }
        }

        internal static string rsltEE04
        {
            get
            {
                return ResourceManager.GetString("rsltEE04", resourceCulture);
            }
        }

        internal static string rsltES01
        {
            get
            {
                return ResourceManager.GetString("rsltES01", resourceCulture);
            }
        }

        internal static string rsltES02
        {
            get
            {
                return ResourceManager.GetString("rsltES02", resourceCulture);
            }
        }

        internal static string rsltES03
        {
            get
            {
                return ResourceManager.GetString("rsltES03", resourceCulture);
            }
        }

        internal static string rsltES04
        {
            get
            {
                return ResourceManager.GetString("rsltES04", resourceCulture);
            }
        }

        internal static string rsltES05
        {
            get
            {
                return ResourceManager.GetString("rsltES05", resourceCulture);
            }
        }

        internal static string rsltES06
        {
            get
            {
                return ResourceManager.GetString("rsltES06", resourceCulture);
            }
        }

        internal static string rsltES07
        {
            get
            {
                return ResourceManager.GetString("rsltES07", resourceCulture);
            }
        }

        internal static string rsltES08
        {
            get
            {
                return ResourceManager.GetString("rsltES08", resourceCulture);
            }
        }

        internal static string rsltES09
        {
            get
            {
                return ResourceManager.GetString("rsltES09", resourceCulture);
            }
        }

        internal static string rsltES10
        {
            get
            {
                return ResourceManager.GetString("rsltES10", resourceCulture);
            }
        }

        internal static string rsltES11
        {
            get
            {
                return ResourceManager.GetString("rsltES11", resourceCulture);
            }
        }

        internal static string rsltES12
        {
            get
            {
                return ResourceManager.GetString("rsltES12", resourceCulture);
            }
        }

        internal static string rsltES13
        {
            get
            {
                return ResourceManager.GetString("rsltES13", resourceCulture);
            }
        }

        internal static string rsltES20
        {
            get
            {
                return ResourceManager.GetString("rsltES20", resourceCulture);
            }
        }

        internal static string rsltES21
        {
            get
            {
                return ResourceManager.GetString("rsltES21", resourceCulture);
            }
        }

        internal static string rsltES22
        {
            get
            {
                return ResourceManager.GetString("rsltES22", resourceCulture);
            }
        }

        internal static string rsltES23
        {
            get
            {
                return ResourceManager.GetString("rsltES23", resourceCulture);
            }
        }

        internal static string rsltES31
        {
            get
            {
                return ResourceManager.GetString("rsltES31", resourceCulture);
            }
        }

        internal static string rsltES32
        {
            get
            {
                return ResourceManager.GetString("rsltES32", resourceCulture);
            }
        }

        internal static string rsltES33
        {
            get
            {
                return ResourceManager.GetString("rsltES33", resourceCulture);
            }
        }

        internal static string rsltES34
        {
            get
            {
                return ResourceManager.GetString("rsltES34", resourceCulture);
            }
        }

        internal static string rsltES35
        {
            get
            {
                return ResourceManager.GetString("rsltES35", resourceCulture);
            }
        }

        internal static string rsltES36
        {
            get
            {
                return ResourceManager.GetString("rsltES36", resourceCulture);
            }
        }

        internal static string rsltES37
        {
            get
            {
                return ResourceManager.GetString("rsltES37", resourceCulture);
            }
        }

        internal static string rsltGE01
        {
            get
            {
                return ResourceManager.GetString("rsltGE01", resourceCulture);
            }
        }

        internal static string rsltGE02
        {
            get
            {
                return ResourceManager.GetString("rsltGE02", resourceCulture);
            }
        }

        internal static string rsltGE05
        {
            get
            {
                return ResourceManager.GetString("rsltGE05", resourceCulture);
            }
        }

        internal static string rsltGS01
        {
            get
            {
                return ResourceManager.GetString("rsltGS01", resourceCulture);
            }
        }

        internal static string rsltGS02
        {
            get
            {
                return ResourceManager.GetString("rsltGS02", resourceCulture);
            }
        }

        internal static string rsltGS03
        {
            get
            {
                return ResourceManager.GetString("rsltGS03", resourceCulture);
            }
        }

        internal static string rsltGS05
        {
            get
            {
                return ResourceManager.GetString("rsltGS05", resourceCulture);
            }
        }

        internal static string rsltGS06
        {
            get
            {
                return ResourceManager.GetString("rsltGS06", resourceCulture);
            }
        }

        internal static string rsltNE01
        {
            get
            {
                return ResourceManager.GetString("rsltNE01", resourceCulture);
            }
        }

        internal static string rsltNE02
        {
            get
            {
                return ResourceManager.GetString("rsltNE02", resourceCulture);
            }
        }

        internal static string rsltNE03
        {
            get
            {
                return ResourceManager.GetString("rsltNE03", resourceCulture);
            }
        }

        internal static string rsltNE04
        {
            get
            {
                return ResourceManager.GetString("rsltNE04", resourceCulture);
            }
        }

        internal static string rsltNE05
        {
            get
            {
                return ResourceManager.GetString("rsltNE05", resourceCulture);
            }
        }

        internal static string rsltNE06
        {
            get
            {
                return ResourceManager.GetString("rsltNE06", resourceCulture);
            }
        }

        internal static string rsltNE08
        {
            get
            {
                return ResourceManager.GetString("rsltNE08", resourceCulture);
            }
        }

        internal static string rsltNS01
        {
            get
            {
                return ResourceManager.GetString("rsltNS01", resourceCulture);
            }
        }

        internal static string rsltNS02
        {
            get
            {
                return ResourceManager.GetString("rsltNS02", resourceCulture);
            }
        }

        internal static string rsltNS03
        {
            get
            {
                return ResourceManager.GetString("rsltNS03", resourceCulture);
            }
        }

        internal static string rsltNS04
        {
            get
            {
                return ResourceManager.GetString("rsltNS04", resourceCulture);
            }
        }

        internal static string rsltNS05
        {
            get
            {
                return ResourceManager.GetString("rsltNS05", resourceCulture);
            }
        }

        internal static string rsltNS06
        {
            get
            {
                return ResourceManager.GetString("rsltNS06", resourceCulture);
            }
        }

        internal static string rsltNS07
        {
            get
            {
                return ResourceManager.GetString("rsltNS07", resourceCulture);
            }
        }

        internal static string rsltNS08
        {
            get
            {
                return ResourceManager.GetString("rsltNS08", resourceCulture);
            }
        }

        internal static string rsltPE01
        {
            get
            {
                return ResourceManager.GetString("rsltPE01", resourceCulture);
            }
        }

        internal static string rsltPE02
        {
            get
            {
                return ResourceManager.GetString("rsltPE02", resourceCulture);
            }
        }

        internal static string rsltPE03
        {
            get
            {
                return ResourceManager.GetString("rsltPE03", resourceCulture);
            }
        }

        internal static string rsltPE04
        {
            get
            {
                return ResourceManager.GetString("rsltPE04", resourceCulture);
            }
        }

        internal static string rsltPE05
        {
            get
            {
                return ResourceManager.GetString("rsltPE05", resourceCulture);
            }
        }

        internal static string rsltPE06
        {
            get
            {
                return ResourceManager.GetString("rsltPE06", resourceCulture);
            }
        }

        internal static string rsltPS01
        {
            get
            {
                return ResourceManager.GetString("rsltPS01", resourceCulture);
            }
        }

        internal static string rsltPS02
        {
            get
            {
                return ResourceManager.GetString("rsltPS02", resourceCulture);
            }
        }

        internal static string rsltPS03
        {
            get
            {
                return ResourceManager.GetString("rsltPS03", resourceCulture);
            }
        }

        internal static string rsltPS06
        {
            get
            {
                return ResourceManager.GetString("rsltPS06", resourceCulture);
            }
        }

        internal static string rsltPS07
        {
            get
            {
                return ResourceManager.GetString("rsltPS07", resourceCulture);
            }
        }

        internal static string rsltPS08
        {
            get
            {
                return ResourceManager.GetString("rsltPS08", resourceCulture);
            }
        }

        internal static string rsltPS09
        {
            get
            {
                return ResourceManager.GetString("rsltPS09", resourceCulture);
            }
        }

        internal static string rsltPS10
        {
            get
            {
                return ResourceManager.GetString("rsltPS10", resourceCulture);
            }
        }

        internal static string rsltPS11
        {
            get
            {
                return ResourceManager.GetString("rsltPS11", resourceCulture);
            }
        }

        internal static string rsltPS12
        {
            get
            {
                return ResourceManager.GetString("rsltPS12", resourceCulture);
            }
        }

        internal static string rsltPS13
        {
            get
            {
                return ResourceManager.GetString("rsltPS13", resourceCulture);
            }
        }

        internal static string rsltPS14
        {
            get
            {
                return ResourceManager.GetString("rsltPS14", resourceCulture);
            }
        }

        internal static string rsltPS18
        {
            get
            {
                return ResourceManager.GetString("rsltPS18", resourceCulture);
            }
        }

        internal static string rsltPS20
        {
            get
            {
                return ResourceManager.GetString("rsltPS20", resourceCulture);
            }
        }

        internal static string rsltPS22
        {
            get
            {
                return ResourceManager.GetString("rsltPS22", resourceCulture);
            }
        }

        internal static string String1
        {
            get
            {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string tstNonExpiring
        {
            get
            {
                return ResourceManager.GetString("tstNonExpiring", resourceCulture);
            }
        }

        internal static string VerifyProxySetting
        {
            get
            {
                return ResourceManager.GetString("VerifyProxySetting", resourceCulture);
            }
        }

        internal static string vldAddressError
        {
            get
            {
                return ResourceManager.GetString("vldAddressError", resourceCulture);
            }
        }

        internal static string vldAdvancedError
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError", resourceCulture);
            }
        }

        internal static string vldAdvancedError1
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError1", resourceCulture);
            }
        }

        internal static string vldAdvancedError1t
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError1t", resourceCulture);
            }
        }

        internal static string vldAdvancedError2
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError2", resourceCulture);
            }
        }

        internal static string vldAdvancedError2t
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError2t", resourceCulture);
            }
        }

        internal static string vldAdvancedError3
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError3", resourceCulture);
            }
        }

        internal static string vldAdvancedError3t
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError3t", resourceCulture);
            }
        }

        internal static string vldAdvancedError4
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError4", resourceCulture);
            }
        }

        internal static string vldAdvancedError4t
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedError4t", resourceCulture);
            }
        }

        internal static string vldAdvancedErrorMsg
        {
            get
            {
                return ResourceManager.GetString("vldAdvancedErrorMsg", resourceCulture);
            }
        }

        internal static string vldDuplicateWarning
        {
            get
            {
                return ResourceManager.GetString("vldDuplicateWarning", resourceCulture);
            }
        }

        internal static string vldDuplicateWarningt
        {
            get
            {
                return ResourceManager.GetString("vldDuplicateWarningt", resourceCulture);
            }
        }

        internal static string vldEmailError
        {
            get
            {
                return ResourceManager.GetString("vldEmailError", resourceCulture);
            }
        }

        internal static string vldFilterError
        {
            get
            {
                return ResourceManager.GetString("vldFilterError", resourceCulture);
            }
        }

        internal static string vldFilterError1
        {
            get
            {
                return ResourceManager.GetString("vldFilterError1", resourceCulture);
            }
        }

        internal static string vldFilterError1t
        {
            get
            {
                return ResourceManager.GetString("vldFilterError1t", resourceCulture);
            }
        }

        internal static string vldFilterError2
        {
            get
            {
                return ResourceManager.GetString("vldFilterError2", resourceCulture);
            }
        }

        internal static string vldFilterError2t
        {
            get
            {
                return ResourceManager.GetString("vldFilterError2t", resourceCulture);
            }
        }

        internal static string vldFilterError3
        {
            get
            {
                return ResourceManager.GetString("vldFilterError3", resourceCulture);
            }
        }

        internal static string vldFilterError3t
        {
            get
            {
                return ResourceManager.GetString("vldFilterError3t", resourceCulture);
            }
        }

        internal static string vldFilterError4
        {
            get
            {
                return ResourceManager.GetString("vldFilterError4", resourceCulture);
            }
        }

        internal static string vldFilterError4t
        {
            get
            {
                return ResourceManager.GetString("vldFilterError4t", resourceCulture);
            }
        }

        internal static string vldFilterError5
        {
            get
            {
                return ResourceManager.GetString("vldFilterError5", resourceCulture);
            }
        }

        internal static string vldFilterError5t
        {
            get
            {
                return ResourceManager.GetString("vldFilterError5t", resourceCulture);
            }
        }

        internal static string vldFilterError6
        {
            get
            {
                return ResourceManager.GetString("vldFilterError6", resourceCulture);
            }
        }

        internal static string vldFilterError6t
        {
            get
            {
                return ResourceManager.GetString("vldFilterError6t", resourceCulture);
            }
        }

        internal static string vldInputDTError
        {
            get
            {
                return ResourceManager.GetString("vldInputDTError", resourceCulture);
            }
        }

        internal static string vldInputDTErrort
        {
            get
            {
                return ResourceManager.GetString("vldInputDTErrort", resourceCulture);
            }
        }

        internal static string vldInputWarning
        {
            get
            {
                return ResourceManager.GetString("vldInputWarning", resourceCulture);
            }
        }

        internal static string vldNameError
        {
            get
            {
                return ResourceManager.GetString("vldNameError", resourceCulture);
            }
        }

        internal static string vldOutputColError
        {
            get
            {
                return ResourceManager.GetString("vldOutputColError", resourceCulture);
            }
        }

        internal static string vldOutputColError1
        {
            get
            {
                return ResourceManager.GetString("vldOutputColError1", resourceCulture);
            }
        }

        internal static string vldOutputError
        {
            get
            {
                return ResourceManager.GetString("vldOutputError", resourceCulture);
            }
        }

        internal static string vldOutputError1
        {
            get
            {
                return ResourceManager.GetString("vldOutputError1", resourceCulture);
            }
        }

        internal static string vldOutputError2
        {
            get
            {
                return ResourceManager.GetString("vldOutputError2", resourceCulture);
            }
        }

        internal static string vldOutputError2t
        {
            get
            {
                return ResourceManager.GetString("vldOutputError2t", resourceCulture);
            }
        }

        internal static string vldOutputWarning
        {
            get
            {
                return ResourceManager.GetString("vldOutputWarning", resourceCulture);
            }
        }

        internal static string vldOutputWarningt
        {
            get
            {
                return ResourceManager.GetString("vldOutputWarningt", resourceCulture);
            }
        }

        internal static string vldPhoneError
        {
            get
            {
                return ResourceManager.GetString("vldPhoneError", resourceCulture);
            }
        }

        internal static string vldProcessSelectError
        {
            get
            {
                return ResourceManager.GetString("vldProcessSelectError", resourceCulture);
            }
        }

        internal static string vldProcessSelectError1
        {
            get
            {
                return ResourceManager.GetString("vldProcessSelectError1", resourceCulture);
            }
        }

        internal static string vldProcessSelectError1t
        {
            get
            {
                return ResourceManager.GetString("vldProcessSelectError1t", resourceCulture);
            }
        }

        internal static string vldResultsError
        {
            get
            {
                return ResourceManager.GetString("vldResultsError", resourceCulture);
            }
        }

        internal static string wsGE01
        {
            get
            {
                return ResourceManager.GetString("wsGE01", resourceCulture);
            }
        }

        internal static string wsGE02
        {
            get
            {
                return ResourceManager.GetString("wsGE02", resourceCulture);
            }
        }

        internal static string wsGE03
        {
            get
            {
                return ResourceManager.GetString("wsGE03", resourceCulture);
            }
        }

        internal static string wsGE04
        {
            get
            {
                return ResourceManager.GetString("wsGE04", resourceCulture);
            }
        }

        internal static string wsGE05
        {
            get
            {
                return ResourceManager.GetString("wsGE05", resourceCulture);
            }
        }

        internal static string wsGE06
        {
            get
            {
                return ResourceManager.GetString("wsGE06", resourceCulture);
            }
        }

        internal static string wsGE07
        {
            get
            {
                return ResourceManager.GetString("wsGE07", resourceCulture);
            }
        }

        internal static string wsGE08
        {
            get
            {
                return ResourceManager.GetString("wsGE08", resourceCulture);
            }
        }

        internal static string wsSE01
        {
            get
            {
                return ResourceManager.GetString("wsSE01", resourceCulture);
            }
        }
    }
}
