/*
 * Loads pipe-separated country code data into static dictionaries and converts between two-letter
 * codes, three-letter codes, three-digit numeric codes and upper-cased country names. All state is
 * static and shared by every caller, so LoadIsoResourceDataFromFile, and
 * LoadOldCountryResourceFromFile for the old-name lookups, must run before any conversion; until
 * then the dictionaries are null and lookups throw. Forward lookups go straight to a key. Reverse
 * lookups scan the values and take the first match in enumeration order. On a miss some methods
 * return null and others return an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;


/* ********* IsoConverter Resource file samples: ********

GB|GBR|826|UNITED KINGDOM
GD|GRD|308|GRENADA
GE|GEO|268|GEORGIA

********************** End of sample ******************** */

namespace QuadeVik
{
    public class IsoConverter
    {
        /// <summary>
        /// Set to the number of records loaded; it is reset to 0 at the start of a load and only
        /// set again after every line has been added.
        /// </summary>
        protected static int CountryCount;

        /// <summary>
        /// Keys are stored exactly as they appear in the data; only the names are upper-cased.
        /// Lookups that upper-case their input therefore need upper-case codes in the file.
        /// </summary>
        protected static Dictionary<string, string> Iso2_Iso3;
        protected static Dictionary<string, string> Iso2_Name;
        protected static Dictionary<string, string> Iso2_NumericIsoCode;

        protected static Dictionary<string, string> Iso3_Name;
        protected static Dictionary<string, string> Iso3_NumericIsoCode;

        protected static Dictionary<string, string> NumericIsoCode_Name;


        /// <summary>
        /// Maps a region name to a comma-separated list of two-letter codes. A code may appear
        /// under several regions, for example GB under both NorthernEurope and
        /// UnitedKingdomAndTerritories.
        /// </summary>
        protected Dictionary<string, string> RegionsList = new Dictionary<string, string>
        {
            { "NorthAmerica", "CA,MX,US,AI,AG,AW,BS,BB,BM,VG,KY,CU,CW,DM,DO,GD,GP,HT,JM,MQ,MS,PR,BL,KN,LC,MF,PM,VC,SX,TT,TC,VI,BZ,CR,SV,GT,HN,NI,PA" },
            { "SouthAmerica", "AR,BO,BR,CL,CO,EC,GF,FK,GY,PY,PE,SR,UY,VE" },
            { "EasternEurope", "BY,BG,CZ,HU,GALRARIX,PL,RO,RU,SK,UA" },
            { "NorthernEurope", "DK,EE,FO,FI,GL,GG,IS,IE,IM,JE,LV,LT,NO,SE,SJ,GB" },
            { "SouthernEurope", "AL,AD,BA,HR,GI,GR,VA,IT,MK,MT,ME,PT,SM,RS,SI,ES,XK" },
            { "WesternEurope", "AT,BE,FR,DE,LI,LU,MC,NL,CH" },
            { "EasternAsia", "CN,HK,MO,JP,KP,KR,MN,TW" },
            { "SouthAsia", "AF,BD,BT,IN,IR,KZ,KG,MV,NP,PK,LK,TJ,TM,UZ,BN,KH,ID,LA,MY,MM,PH,TH,SG,TL,VN" },
            { "WesternAsia", "AM,AZ,BH,CY,GE,IQ,IL,JO,KW,LB,OM,QA,SA,SY,TR,AE,YE,PS" },
            { "MiddleEast", "BH,EG,IR,IQ,QA,TR,SA,YE,SY,AE,IL,JO,KW,LB" },
            { "NorthernAfrica", "DZ,EG,LY,MA,SS,SD,TN,EH" },
            { "EasternAfrica", "BI,KM,DJ,ER,ET,KE,MG,MW,MU,MZ,RE,RW,SC,SO,TZ,UG,YT,ZM,ZW" },
            { "WesternAfrica", "BJ,BF,CV,CI,GM,GH,GN,GW,LR,ML,MR,NE,NG,SH,SN,SL,TG" },
            { "SouthCentralAfrica", "BW,LS,NA,ZA,SZ,AO,CM,CF,TD,CD,CG,GQ,GA,ST" },
            { "Oceania", "AU,CX,CC,NZ,NF,FJ,NC,PG,IO,SB,VU,AS,GU,KI,MH,FM,NR,MP,PW,CK,PF,NU,PN,WS,TK,TO,TV,WF,UM" },
            { "Antarctic", "AQ,BV,TF,HM,GS" },
            { "UnitedKingdomAndTerritories", "GB,CY,AI,BM,IO,VG,KY,FK,GI,MS,PN,SH,TC,BQ,GG,GS,IM,JE" },
            { "FranceAndTerritories", "FR,GF,PF,GP,MQ,YT,NC,RE,BL,MF,PM,WF,TF" },
            { "NorwayAndTerritories", "NO,BV,SJ" },
            { "NetherlandsAndTerritories", "NL,AW,CW,SX" }
        };

        protected static Dictionary<string, string> CountryName_Iso2;
        /// <summary>
        /// Filled by LoadOldCountryResourceFromFile from the first and second columns. The key is
        /// read back only after the caller's text is upper-cased, so keys must be upper-case in the
        /// data to be found.
        /// </summary>
        protected static Dictionary<string, string> OldCountryName_Iso2;

        /// <summary>
        /// TheWorld's value 900 is the same code that NumericIsoCodeToIso2 and NumericIsoCodeToIso3
        /// treat as a request for every country.
        /// </summary>
        public enum eRegionIsoCode
        {
            TheWorld = 900,
            NorthAmerica = 901,
            SouthAmerica = 910,
            NorthernEurope = 920,
            SouthernEurope = 921,
            EasternEurope = 922,
            WesternEurope = 923,
            UnitedKingdomAndTerritories = 924,
            EasternAsia = 930,
            SouthAsia = 931,
            WesternAsia = 932,
            MiddleEast = 935,
            NorthernAfrica = 940,
            SouthCentralAfrica = 941,
            EasternAfrica = 942,
            WesternAfrica = 943,
            Oceania = 950,
            Antarctic = 960
        }

        /// <summary>
        /// Each call replaces all six dictionaries. A line with fewer than four fields throws
        /// IndexOutOfRangeException. A repeated two-letter, three-letter or numeric code throws
        /// ArgumentException from Add, which leaves the tables partly filled and CountryCount at 0.
        /// </summary>
        public static void LoadIsoResourceDataFromFile(string resource_data)
        {
            // Create small objects to match iso and country names against.
            // Columns: iso2, iso3, numeric iso code, then country name

            // Create the individual entries
            Iso2_Iso3 = new Dictionary<string, string>();
            Iso2_Name = new Dictionary<string, string>();
            Iso2_NumericIsoCode = new Dictionary<string, string>();

            Iso3_NumericIsoCode = new Dictionary<string, string>();
            Iso3_Name = new Dictionary<string, string>();

            NumericIsoCode_Name = new Dictionary<string, string>();

            CountryCount = 0;

            // Records are separated by any of the common line endings (CRLF, CR or LF).
            string[] isoLines = resource_data.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var line in isoLines)
            {
                var lineFields = line.Split('|');
                Iso2_Iso3.Add(lineFields[0], lineFields[1]);
                // Numeric codes are kept as written. The numeric lookups pad their input to three
                // digits, so the data must hold padded forms such as "008" for a match.
                Iso2_NumericIsoCode.Add(lineFields[0], lineFields[2]);
                // Names are upper-cased so GetIso2FromCountryName and GetIso3FromCountryName can
                // match input in any case after upper-casing it.
                Iso2_Name.Add(lineFields[0], lineFields[3].ToUpper());

                Iso3_NumericIsoCode.Add(lineFields[1], lineFields[2]);
                Iso3_Name.Add(lineFields[1], lineFields[3].ToUpper());

                NumericIsoCode_Name.Add(lineFields[2], lineFields[3].ToUpper());
            }

            CountryCount = Iso2_Iso3.Count;
        }

        /// <summary>
        /// Replaces the old-name table on each call. Each line needs at least two fields, and a
        /// repeated first column throws ArgumentException.
        /// </summary>
        public static void LoadOldCountryResourceFromFile(string resource_data)
        {
            //sample:
            //ABW|AW
            //ABY|SK

            OldCountryName_Iso2 = new Dictionary<string, string>();

            // Create the individual entries

            string[] OldCountryDataLines = resource_data.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var line in OldCountryDataLines)
            {
                var lineFields = line.Split('|');
                OldCountryName_Iso2.Add(lineFields[0], lineFields[1]);
            }

        }



        /// <summary>
        /// Returns 0 before a successful load, or when a load failed part way.
        /// </summary>
        public static int GetNumericIsoCodeCount()
        {

            return CountryCount;
        }



        // convert between forms

        // -----------------------------------------------------------
        // Convert ISO3 to ISO2
        // -----------------------------------------------------------
        public static string Iso3ToIso2(string iso3)
        {

            // ToUpper throws on a null argument.
            iso3 = iso3.ToUpper();

            // Scans every pair for the three-letter code. When nothing matches, FirstOrDefault
            // yields a default pair whose Key is null, and the check below turns that into "".
            var result = Iso2_Iso3.FirstOrDefault(x => x.Value == iso3);
            var iso2 = result.Key;

            if (string.IsNullOrEmpty(iso2))
            {
                return "";
            }

            return iso2;
        }



        // -----------------------------------------------------------
        // Convert ISO2 to ISO3
        // -----------------------------------------------------------
        public static string Iso2ToIso3(string iso2)
        {
            iso2 = iso2.ToUpper();

            string iso3;
            // TryGetValue leaves iso3 null on a miss. This method therefore returns null, while
            // Iso3ToIso2 returns "" for an unknown code.
            Iso2_Iso3.TryGetValue(iso2, out iso3);

            return iso3;
        }



        // -----------------------------------------------------------
        // Convert ISO3 country code to numeric ISO code (3 digit number)
        // -----------------------------------------------------------
        public static string Iso3ToNumericIsoCode(string iso3)
        {
            iso3 = iso3.ToUpper();
            string numericIsoCode;
            Iso3_NumericIsoCode.TryGetValue(iso3, out numericIsoCode);

            return numericIsoCode;
        }



        // -----------------------------------------------------------
        // Convert ISO2 country code to numeric ISO code (3 digit number)
        // -----------------------------------------------------------
        public static string Iso2ToNumericIsoCode(string iso2)
        {
            iso2 = iso2.ToUpper();
            string numericIsoCode;
            Iso2_NumericIsoCode.TryGetValue(iso2, out numericIsoCode);

            return numericIsoCode;
        }



        // -----------------------------------------------------------
        // Convert numericIsoCode to ISO2 code
        // -----------------------------------------------------------
        public static string NumericIsoCodeToIso2(string numericIsoCode)
        {
            string list_of_iso2 = null;

            // The comparison is exact and runs before padding, so only the literal string "900"
            // lists all countries.
            if (numericIsoCode.Equals("900"))               // ReportingCountry = TheWorld
            {
                foreach (var item in Iso2_NumericIsoCode)
                {
                    // Concatenating onto the initial null acts as appending to an empty string.
                    // The result holds every two-letter key in dictionary order, separated by
                    // commas, with the final comma trimmed.
                    list_of_iso2 = list_of_iso2 + item.Key + ",";
                }
                list_of_iso2 = list_of_iso2.TrimEnd(',');
                return list_of_iso2;
            }
            else
                numericIsoCode = numericIsoCode.PadLeft(3, '0');

            // If several two-letter codes share one numeric code, the first in enumeration order
            // wins. A code absent from the data, such as a region code like 901, returns null.
            if (Iso2_NumericIsoCode.ContainsValue(numericIsoCode))
            {
                return Iso2_NumericIsoCode.FirstOrDefault(x => x.Value == numericIsoCode).Key;
            }
            else
            {
                return null;
            }
        }


        // -----------------------------------------------------------
        // Convert numericIsoCode to ISO3 code
        // return list of countries seperated with ',' if numericIsoCode = 900 (The World), 
        // Or Iso3 code if it is country,
        // Or null if it is region
        // -----------------------------------------------------------
        public static string NumericIsoCodeToIso3(string numericIsoCode)
        {
            string list_of_iso3 = null;

            // Same handling as NumericIsoCodeToIso2, but it builds the list from the three-letter
            // keys.
            if (numericIsoCode.Equals("900"))               // ReportingCountry = TheWorld
            {
                foreach (var item in Iso3_NumericIsoCode)
                {
                    list_of_iso3 = list_of_iso3 + item.Key + ",";
                }
                list_of_iso3 = list_of_iso3.TrimEnd(',');
                return list_of_iso3;
            }
            else
                numericIsoCode = numericIsoCode.PadLeft(3, '0');

            if (Iso3_NumericIsoCode.ContainsValue(numericIsoCode))
            {
                return Iso3_NumericIsoCode.FirstOrDefault(x => x.Value == numericIsoCode).Key;
            }
            else
            {
                return null;
            }
        }



        // -----------------------------------------------------------
        // Convert ISO2 to Country name
        // -----------------------------------------------------------
        public static string Iso2ToCountryName(string iso2)
        {
            string countryName;
            // No upper-casing here, so the code must match the stored key's case exactly. A null
            // argument makes Dictionary throw ArgumentNullException.
            Iso2_Name.TryGetValue(iso2, out countryName);

            return countryName;
        }



        // -----------------------------------------------------------
        // Convert ISO3 to Country name
        // -----------------------------------------------------------
        public static string Iso3ToCountryName(string iso3)
        {
            string countryName;
            // Same exact-case rule as Iso2ToCountryName. A miss returns null.
            Iso3_Name.TryGetValue(iso3, out countryName);

            return countryName;
        }



        // -----------------------------------------------------------
        // Convert Country Name to ISO3
        // -----------------------------------------------------------
        public static string GetIso3FromCountryName(string countryName)
        {
            string iso3 = "";

            countryName = countryName.ToUpper();
            // The name must equal a stored name in full after upper-casing; partial names do not
            // match, and a miss returns "".
            if (Iso3_Name.ContainsValue(countryName))
            {
                iso3 = Iso3_Name.FirstOrDefault(x => x.Value == countryName).Key;
            }

            return iso3;
        }



        // -----------------------------------------------------------
        // Convert Country Name to ISO2
        // -----------------------------------------------------------
        public static string GetIso2FromCountryName(string countryName)
        {
            string iso2 = "";

            countryName = countryName.ToUpper();

            // Two linear scans over the names: one to test for the name and one to fetch its key.
            // For duplicate names the first key in enumeration order is returned.
            if (Iso2_Name.ContainsValue(countryName))
            {
                iso2 = Iso2_Name.FirstOrDefault(x => x.Value == countryName).Key;
            }

            return iso2;
        }

        // -----------------------------------------------------------
        // Convert Old Country name to ISO2
        // -----------------------------------------------------------
        public static string GetIso2FromOldCountryName(string oldCountryName)
        {
            oldCountryName = oldCountryName.ToUpper();

            string value1;
            // A miss leaves value1 null, so unknown old names return null rather than "".
            OldCountryName_Iso2.TryGetValue(oldCountryName, out value1);

            return value1;
        }

        // -----------------------------------------------------------
        // Convert Old Country name to ISO3
        // -----------------------------------------------------------
        public static string GetIso3FromOldCountryName(string oldCountryName)
        {
            // Needs both loads: the old name resolves to a two-letter code, which is then looked
            // up in the main table. An unknown old name gives "", but a two-letter code missing
            // from the main table gives null from Iso2ToIso3.
            string iso2 = GetIso2FromOldCountryName(oldCountryName);
            if (string.IsNullOrEmpty(iso2))
            {
                return "";
            }

            return Iso2ToIso3(iso2);
        }
    }
}
