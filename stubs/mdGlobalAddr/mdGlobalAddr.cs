// Stand-in for the vendor's on-premise global address engine wrapper (mdGlobalAddr over a native
// library with reference data, absent here). Written from 010_TalraZo's callers
// (GlobalOnPremiseAddr, GlobalOnPremiseProcess.TestOnPremiseSrv): only the members they call.
// It checks nothing against reference data: every output is taken from the input parameters
// (lines echoed, the premises number split off the first line, the country code as given).
// It holds no licence logic: no key is accepted here, so SetLicenseString always answers false.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public enum eReturnCode
    {
        eOk = 0,
        eFail = 1
    }

    public class mdGlobalAddr : IDisposable
    {
        private readonly Dictionary<string, string> input = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> output = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string dataPath = "";

        public void SetPathToGlobalAddrFiles(string path_)
        {
            dataPath = path_ ?? "";
        }

        // No key is made or accepted by a stand-in.
        public bool SetLicenseString(string license_)
        {
            return false;
        }

        public void SetInputParameter(string name_, string value_)
        {
            input[name_] = value_ ?? "";
        }

        public eReturnCode InitializeDataFiles()
        {
            output.Clear();
            if (dataPath == "" || !Directory.Exists(dataPath))
            {
                output["initializeErrorString"] = "Data path not found: " + dataPath;
                return eReturnCode.eFail;
            }
            output["buildNumber"] = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return eReturnCode.eOk;
        }

        public string GetOutputParameter(string name_)
        {
            string value;
            return output.TryGetValue(name_, out value) ? value : "";
        }

        // Clears the record's inputs and outputs; the options set for the run stay.
        public void ClearProperties()
        {
            foreach (string key in new List<string>(input.Keys))
            {
                if (key.StartsWith("input", StringComparison.OrdinalIgnoreCase))
                {
                    input.Remove(key);
                }
            }
            string build = GetOutputParameter("buildNumber");
            output.Clear();
            output["buildNumber"] = build;
        }

        public void VerifyAddress()
        {
            string separator = In("inputFormattedAddressSeparator");
            if (separator == "")
            {
                separator = ";";
            }

            List<string> lines = new List<string>();
            for (int i = 1; i <= 8; i++)
            {
                string line = In("inputAddressLine" + i).Trim();
                output["addressLine" + i] = line;
                if (line != "")
                {
                    lines.Add(line);
                }
            }

            Copy("inputOrganization", "organization");
            Copy("inputDoubleDependentLocality", "doubleDependentLocality");
            Copy("inputDependentLocality", "dependentLocality");
            Copy("inputLocality", "locality");
            Copy("inputSubAdministrativeArea", "subAdministrativeArea");
            Copy("inputAdministrativeArea", "administrativeArea");
            Copy("inputPostalCode", "postalCode");
            Copy("inputSubNationalArea", "subNationalArea");

            string country = In("inputCountry").Trim();
            if (country == "")
            {
                country = In("countryOfOrigin").Trim();
            }
            output["countryName"] = country;
            if (Regex.IsMatch(country, "^[A-Za-z]{2}$"))
            {
                output["iso2Code"] = country.ToUpperInvariant();
            }
            else if (Regex.IsMatch(country, "^[A-Za-z]{3}$"))
            {
                output["iso3Code"] = country.ToUpperInvariant();
            }
            else if (Regex.IsMatch(country, "^[0-9]{1,3}$"))
            {
                output["isoCountryNumber"] = country;
            }

            // The first line is split into premises number and thoroughfare: "12 High Street".
            if (lines.Count > 0)
            {
                Match m = Regex.Match(lines[0], @"^\s*(\d+[A-Za-z]?)\s+(.+)$");
                if (m.Success)
                {
                    output["premisesNumber"] = m.Groups[1].Value;
                    output["thoroughfare"] = m.Groups[2].Value;
                    string[] words = m.Groups[2].Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 1)
                    {
                        output["thoroughfareName"] = string.Join(" ", words, 0, words.Length - 1);
                        output["thoroughfareTrailingType"] = words[words.Length - 1];
                    }
                    else
                    {
                        output["thoroughfareName"] = m.Groups[2].Value;
                    }
                }
            }

            string lastLine = string.Join(" ", new string[] { In("inputLocality").Trim(), In("inputAdministrativeArea").Trim(), In("inputPostalCode").Trim() }).Trim();
            lastLine = Regex.Replace(lastLine, @"\s+", " ");
            List<string> formatted = new List<string>();
            if (In("inputOrganization").Trim() != "")
            {
                formatted.Add(In("inputOrganization").Trim());
            }
            formatted.AddRange(lines);
            if (lastLine != "")
            {
                formatted.Add(lastLine);
            }
            output["formattedAddress"] = string.Join(separator, formatted.ToArray());

            List<string> delivery = new List<string>(lines);
            if (lastLine != "")
            {
                delivery.Add(lastLine);
            }
            output["deliveryline"] = string.Join(separator, delivery.ToArray());

            // Result codes say what was present in the input: a complete address (line, locality
            // and postal code) gets AV11, else AE01 when the postal code is missing, AE02 when the
            // address line is missing, AE03 when the locality is missing.
            List<string> codes = new List<string>();
            if (lines.Count == 0)
            {
                codes.Add("AE02");
            }
            if (In("inputPostalCode").Trim() == "")
            {
                codes.Add("AE01");
            }
            if (In("inputLocality").Trim() == "")
            {
                codes.Add("AE03");
            }
            if (codes.Count == 0)
            {
                codes.Add("AV11");
            }
            output["resultCodes"] = string.Join(",", codes.ToArray());
        }

        public void Dispose()
        {
            input.Clear();
            output.Clear();
        }

        private string In(string name_)
        {
            string value;
            return input.TryGetValue(name_, out value) ? value : "";
        }

        private void Copy(string from_, string to_)
        {
            output[to_] = In(from_).Trim();
        }
    }
}
