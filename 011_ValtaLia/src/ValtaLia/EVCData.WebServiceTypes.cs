/*
 * Declares the shared data shapes for the web-service side of the partial class. These are
 * connection settings, one input and one output record per entry, and enums naming the services, a
 * customer status and fail-over modes. A parameterless string-returning delegate is also declared.
 * All records are structs with public fields, so assigning or passing one copies every field. Both
 * records carry an int Id alongside their text fields.
 */
using System;

using System.Web.Script.Serialization;

namespace ValtaLia
{
  public partial class EVCData
  {
    public partial class WebServiceObject
    {
      #region Object Definitions
      /// <summary>
      /// Each member is a separate bit, so modes combine with | and are tested with &amp;. For
      /// example, TryFailOver | UsingWebService is 0x09. There is no zero member, so a value of 0
      /// has no name.
      /// </summary>
      [Flags]
      private enum eFailOverMode
      {
        TryFailOver = 0x01,
        RetryPrimary = 0x02,
        UsingAppliance = 0x04,
        UsingWebService = 0x08,
      }

      /// <summary>
      /// Valid is pinned to 0 and the rest count up implicitly: NoId is 1, Invalid 2, NoPackage 3,
      /// Connectivity 4 and Unknown 5. Reordering members changes these numbers, and a
      /// default-initialized value reads as Valid.
      /// </summary>
      public enum eCustomerStatus
      {
        Valid = 0,
        NoId,
        Invalid,
        NoPackage,
        Connectivity,
        Unknown,
      }

      /// <summary>
      /// Field prefixes group the input the same way as the result groups in OutputRecord. In a
      /// default instance every string is null, not empty, and Id is 0.
      /// </summary>
      public struct InputRecord
      {
        public int Id;
        public string nFullName;
        public string aLastName;
        public string aCompany;
        public string aAddress;
        public string aAddress2;
        public string aSuite;
        public string aUrbanization;
        public string aCity;
        public string aState;
        public string aZip;
        public string aPlus4;
        public string aCountry;
        public string gAddressKey;
        public string gAddress;
        public string gAddress2;
        public string gCity;
        public string gState;
        public string gZip;
        public string pPhone;
        public string eEmail;
      }

      /// <summary>
      /// Each commented group ends with its own result string, and ResultCode closes the record.
      /// gLatitude and gLongitude are doubles, so a default instance reports 0.0, 0.0 rather than
      /// an absent coordinate.
      /// </summary>
      public struct OutputRecord
      {
        public int Id;
        // Name Results
        public string nPrefix;
        public string nFirstName;
        public string nMiddleName;
        public string nLastName;
        public string nSuffix;
        public string nGender;
        public string nPrefix2;
        public string nFirstName2;
        public string nMiddleName2;
        public string nLastName2;
        public string nSuffix2;
        public string nGender2;
        public string nSalutation;
        public string nResult;

        // Address Results
        public string aAddress;
        public string aAddress2;
        public string aSuite;
        public string aUrbanization;
        public string aCity;
        public string aState;
        public string aZip;
        public string aPlus4;
        public string aPrivateMailbox;
        public string aCountryCode;
        public string aAddressKey;
        public string aAddressType;
        public string aAddressTypeString;
        public string aZipType;
        public string aCRRT;
        public string aCMRA;
        public string aDP;
        public string aDPCD;
        public string aELotNo;
        public string aELotOrder;
        public string aCityAbbreviation;
        public string aCounty;
        public string aCountyFIPS;
        public string aCongressionalDistrict;
        public string aTimeZone;
        public string aTimeZoneCode;
        public string aParsedRange;
        public string aParsedPreDir;
        public string aParsedName;
        public string aParsedSuffix;
        public string aParsedPostDir;
        public string aParsedSuiteName;
        public string aParsedSuiteRange;
        public string aParsedPrivateMailboxName;
        public string aParsedPrivateMailboxRange;
        public string aParsedRouteService;
        public string aParsedLockBox;
        public string aParsedDeliveryInstallation;
        public string aParsedGarbage;
        public string aResult;

        // RBDI Results
        public string rRBDI;

        // Geocode Results
        public double gLatitude;
        public double gLongitude;
        public string gCounty;
        public string gCountyFIPS;
        public string gPlaceCode;
        public string gPlaceName;
        public string gTimeZone;
        public string gTimeZoneCode;
        public string gCBSACode;
        public string gCBSALevel;
        public string gCBSATitle;
        public string gCBSADivisionCode;
        public string gCBSADivisionLevel;
        public string gCBSADivisionTitle;
        public string gCensusBlock;
        public string gCensusTract;
        public string gResult;

        // Phone Results
        public string pAreaCode;
        public string pNewAreaCode;
        public string pPrefix;
        public string pSuffix;
        public string pExtension;
        public string pCity;
        public string pState;
        public string pCounty;
        public string pCountyFIPS;
        public string pCountryCode;
        public string pTimeZone;
        public string pTimeZoneCode;
        public string pResult;

        // Email Results
        public string eEmail;
        public string eMailBox;
        public string eDomain;
        public string eTopLevelDomain;
        public string eTopLevelDomainDesc;
        public string eDateChecked;
        public string eResult;

        // Result Code
        public string ResultCode;
      }

      /// <summary>
      /// In a default instance IsProxy is false, TimeOut is 0 and URL, ProxyURL, ProxyUser and
      /// ProxyPassword are null. No unit for TimeOut is stated here.
      /// </summary>
      public struct SettingsWebData
      {
        public int TimeOut;
        public String URL;
        public bool IsProxy;
        public String ProxyURL;
        public String ProxyUser;
        public String ProxyPassword;
      }

      /// <summary>
      /// Members take implicit values from Name = 0 to Email = 5, in the same order as the result
      /// groups in OutputRecord.
      /// </summary>
      public enum eServices
      {
        Name,
        Address,
        RBDI,
        GeoCode,
        Phone,
        Email
      }

      /// <summary>
      /// Being private, this delegate type can be named only inside WebServiceObject and its nested
      /// types.
      /// </summary>
      private delegate String WebServiceFunction();
      #endregion
    }
  }
}
