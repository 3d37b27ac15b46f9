// Stand-in for the vendor's mdAddr engine (US/Canadian address checker). It parses and
// standardises the address it is given and judges it by its form; facts that need the vendor's
// postal reference data (county, carrier route, DPV, RBDI, time zone ...) come back empty.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class mdAddr : mdEngineBase
    {
        public enum ProgramStatus { ErrorNone = 0, ErrorOther = 1, ErrorRequiredFileNotFound = 2 }
        public enum DiacriticsMode { Auto = 0, On = 1, Off = 2 }
        public enum StandardizeMode { ShortFormat = 0, LongFormat = 1, AutoFormat = 2 }

        static readonly Regex UsZip = new Regex(@"^(\d{5})(?:-?(\d{4}))?$");
        static readonly Regex CaPostal = new Regex(@"^([ABCEGHJKLMNPRSTVXY]\d[A-Z])[- ]?(\d[A-Z]\d)$", RegexOptions.IgnoreCase);

        string LastName = "", Company = "", Address = "", Address2 = "", SuiteIn = "", Urbanization = "", City = "", State = "", Zip = "", Plus4 = "", CountryCode = "";
        string OutAddress = "", OutAddress2 = "", OutSuite = "", OutCity = "", OutState = "", OutZip = "", OutPlus4 = "", OutCountry = "", OutPmb = "", OutUrbanization = "";
        string Results = "", DeliveryPoint = "", CheckDigit = "", AddressType = "", AddressTypeString = "";
        AddressLine Line = new AddressLine();
        DiacriticsMode Diacritics;
        StandardizeMode Standardization;
        bool Cass;
        int Records, Verified;
        string FormProcessor = "", FormList = "", FormName = "", FormCompany = "", FormAddress = "", FormCity = "", FormState = "", FormZip = "", SoaProcessor = "", SoaAddress = "";

        public void SetPathToUSFiles(string path_) { DataPath = path_; }
        /// <summary>
        /// This path is ignored here, while the real engine loads its Canadian data from it.
        /// </summary>
        public void SetPathToCanadaFiles(string path_) { }
        /// <summary>
        /// These paths are ignored here, while the real engine reads its add-on data files from
        /// them.
        /// </summary>
        public void SetPathToAddrKeyDataFiles(string path_) { }
        public void SetPathToDPVDataFiles(string path_) { }
        public void SetPathToLACSLinkDataFiles(string path_) { }
        public void SetPathToSuiteLinkDataFiles(string path_) { }
        public void SetPathToSuiteFinderDataFiles(string path_) { }
        public void SetPathToRBDIFiles(string path_) { }
        public void SetDiacritics(DiacriticsMode mode_) { Diacritics = mode_; }
        public void SetStandardizationType(StandardizeMode mode_) { Standardization = mode_; }
        public void SetUseUSPSPreferredCityNames(int use_) { }
        public void SetReserved(string key_, string value_) { }
        public void SetCASSEnable(int enable_) { Cass = enable_ != 0; }

        /// <summary>
        /// An empty US path succeeds here, unlike the real engine, which fails to start without its
        /// data files.
        /// </summary>
        public ProgramStatus InitializeDataFiles()
        {
            return CheckPath(DataPath) ? ProgramStatus.ErrorNone : ProgramStatus.ErrorRequiredFileNotFound;
        }

        public void ClearProperties()
        {
            LastName = Company = Address = Address2 = SuiteIn = Urbanization = City = State = Zip = Plus4 = CountryCode = "";
        }

        public void SetLastName(string v_) { LastName = v_ ?? ""; }
        public void SetCompany(string v_) { Company = v_ ?? ""; }
        public void SetAddress(string v_) { Address = v_ ?? ""; }
        public void SetAddress2(string v_) { Address2 = v_ ?? ""; }
        public void SetSuite(string v_) { SuiteIn = v_ ?? ""; }
        public void SetUrbanization(string v_) { Urbanization = v_ ?? ""; }
        public void SetCity(string v_) { City = v_ ?? ""; }
        public void SetState(string v_) { State = v_ ?? ""; }
        public void SetZip(string v_) { Zip = v_ ?? ""; }
        public void SetPlus4(string v_) { Plus4 = v_ ?? ""; }
        public void SetCountryCode(string v_) { CountryCode = v_ ?? ""; }

        string Std(string s_)
        {
            s_ = AddressLine.Clean(s_);
            return Diacritics == DiacriticsMode.Off ? AddressLine.StripDiacritics(s_) : s_;
        }

        /// <summary>
        /// Only the form of the address is judged here, so an address that does not exist can still
        /// get AS01. The real engine looks the address up in postal data.
        /// </summary>
        public bool VerifyAddress()
        {
            string zip = (Zip ?? "").Trim();
            Match us = UsZip.Match(zip.Replace(" ", ""));
            Match ca = CaPostal.Match(zip);
            bool canadian = ca.Success || CountryCode.Trim().ToUpperInvariant() == "CA";
            OutCountry = canadian ? "CA" : (CountryCode.Trim() == "" || CountryCode.Trim().ToUpperInvariant() == "US" ? "US" : CountryCode.Trim().ToUpperInvariant());

            string line = Address.Trim() != "" ? Address : Address2;
            Line = AddressLine.Parse(line, canadian, Standardization == StandardizeMode.LongFormat);
            AddressLine second = Address.Trim() != "" && Address2.Trim() != "" ? AddressLine.Parse(Address2, canadian, false) : null;
            if (SuiteIn.Trim() != "" && Line.SuiteName == "")
            {
                AddressLine s = AddressLine.Parse("1 X " + SuiteIn, canadian, false);
                Line.SuiteName = s.SuiteName != "" ? s.SuiteName : "STE";
                Line.SuiteNumber = s.SuiteName != "" ? s.SuiteNumber : AddressLine.Clean(SuiteIn);
            }
            if (second != null && Line.SuiteName == "" && second.SuiteName != "")
            {
                Line.SuiteName = second.SuiteName;
                Line.SuiteNumber = second.SuiteNumber;
                second = null;
            }

            OutAddress = Std(Line.DeliveryLine());
            OutAddress2 = second != null ? Std(Address2) : "";
            OutSuite = Std(Line.Suite());
            OutPmb = Std(Line.PrivateMailbox());
            OutUrbanization = Std(Urbanization);
            OutCity = Std(City);
            OutState = Std(State);
            OutZip = us.Success ? us.Groups[1].Value : (ca.Success ? (ca.Groups[1].Value + " " + ca.Groups[2].Value).ToUpperInvariant() : "");
            OutPlus4 = us.Success ? (us.Groups[2].Value != "" ? us.Groups[2].Value : (Regex.IsMatch(Plus4.Trim(), @"^\d{4}$") ? Plus4.Trim() : "")) : "";

            AddressType = Line.RouteService != "" ? "R" : Line.StreetName == "PO BOX" ? "P" : Line.SuiteName != "" ? "H" : Line.Range != "" ? "S" : "";
            AddressTypeString = AddressType == "R" ? "Rural Route" : AddressType == "P" ? "PO Box" : AddressType == "H" ? "Highrise" : AddressType == "S" ? "Street" : "";

            // Delivery point: last two digits of the primary number, check digit over the barcode digits.
            DeliveryPoint = CheckDigit = "";
            string rangeDigits = Regex.Match(AddressType == "P" ? Line.LockBox : Line.Range, @"\d+").Value;
            if (OutPlus4 != "" && rangeDigits != "")
            {
                DeliveryPoint = rangeDigits.Length >= 2 ? rangeDigits.Substring(rangeDigits.Length - 2) : "0" + rangeDigits;
                int sum = 0;
                foreach (char c in OutZip + OutPlus4 + DeliveryPoint)
                    sum += c - '0';
                CheckDigit = ((10 - sum % 10) % 10).ToString();
            }

            StringBuilder codes = new StringBuilder();
            if (OutCountry != "US" && OutCountry != "CA")
                codes.Append("AE08,");
            else if (OutZip == "" && (OutCity == "" || OutState == ""))
                codes.Append("AE01,");
            else if (Line.StreetName == "" && Line.RouteService == "")
                codes.Append("AE02,");
            else if (AddressType == "" || (AddressType != "P" && AddressType != "R" && Line.Range == ""))
                codes.Append("AE10,");
            else
                codes.Append(OutPlus4 != "" || canadian ? "AS01," : "AS02,");
            if (AddressLine.Clean(line) != OutAddress && !codes.ToString().StartsWith("AE"))
                codes.Append("AC10,");
            Results = codes.ToString().TrimEnd(',');

            Records++;
            if (Results.StartsWith("AS"))
                Verified++;
            return Results.StartsWith("AS");
        }

        public string GetResults() { return Results; }
        public string GetAddress() { return OutAddress; }
        public string GetAddress2() { return OutAddress2; }
        public string GetSuite() { return OutSuite; }
        public string GetUrbanization() { return OutUrbanization; }
        public string GetCity() { return OutCity; }
        public string GetState() { return OutState; }
        public string GetZip() { return OutZip; }
        public string GetPlus4() { return OutPlus4; }
        public string GetPrivateMailbox() { return OutPmb; }
        public string GetCountryCode() { return OutCountry; }
        public string GetDeliveryPointCode() { return DeliveryPoint; }
        public string GetDeliveryPointCheckDigit() { return CheckDigit; }
        public string GetAddressKey() { return OutCountry == "CA" ? OutZip.Replace(" ", "") : OutZip + OutPlus4 + DeliveryPoint; }
        public string GetAddressTypeCode() { return AddressType; }
        public string GetAddressTypeString() { return AddressTypeString; }
        /// <summary>
        /// Here a city of up to 13 letters is returned as it is and a longer one gives empty, while
        /// the real engine returns the postal abbreviation.
        /// </summary>
        public string GetCityAbbreviation() { return OutCity.Length <= 13 ? OutCity : ""; }

        // Facts that come from the postal reference data the stand-in does not have.
        public string GetMelissaAddressKey() { return ""; }
        public string GetMelissaAddressKeyBase() { return ""; }
        public string GetZipType() { return ""; }
        public string GetCarrierRoute() { return ""; }
        public string GetCMRA() { return ""; }
        public string GetELotNumber() { return ""; }
        public string GetELotOrder() { return ""; }
        public string GetRBDI() { return ""; }
        public string GetCountyName() { return ""; }
        public string GetCountyFips() { return ""; }
        public string GetCongressionalDistrict() { return ""; }
        public string GetTimeZone() { return ""; }
        public string GetTimeZoneCode() { return ""; }

        public string GetParsedAddressRange() { return Line.Range; }
        public string GetParsedPreDirection() { return Line.PreDirection; }
        public string GetParsedStreetName() { return Line.StreetName; }
        public string GetParsedSuffix() { return Line.Suffix; }
        public string GetParsedPostDirection() { return Line.PostDirection; }
        public string GetParsedSuiteName() { return Line.SuiteName; }
        public string GetParsedSuiteRange() { return Line.SuiteNumber; }
        public string GetParsedPrivateMailboxName() { return Line.PrivateMailboxName; }
        public string GetParsedPrivateMailboxNumber() { return Line.PrivateMailboxNumber; }
        public string GetParsedRouteService() { return Line.RouteService; }
        public string GetParsedLockBox() { return Line.LockBox; }
        public string GetParsedDeliveryInstallation() { return Line.DeliveryInstallation; }
        public string GetParsedGarbage() { return Line.Garbage; }

        // CASS (PS Form 3553) and SOA summary forms, written as text from the run's counts.
        public void SetPS3553_B1_ProcessorName(string v_) { FormProcessor = v_; }
        public void SetPS3553_B4_ListName(string v_) { FormList = v_; }
        public void SetPS3553_D3_Name(string v_) { FormName = v_; }
        public void SetPS3553_D3_Company(string v_) { FormCompany = v_; }
        public void SetPS3553_D3_Address(string v_) { FormAddress = v_; }
        public void SetPS3553_D3_City(string v_) { FormCity = v_; }
        public void SetPS3553_D3_State(string v_) { FormState = v_; }
        public void SetPS3553_D3_ZIP(string v_) { FormZip = v_; }
        public void SetSOACustomerInfo(string processor_, string address_) { SoaProcessor = processor_; SoaAddress = address_; }

        public bool SaveFormPS3553(string fileName_)
        {
            return WriteForm(fileName_, "PS Form 3553 - CASS Summary Report",
                "B1 Processor: " + FormProcessor, "B4 List: " + FormList,
                "D3 Mailer: " + FormName + ", " + FormCompany + ", " + FormAddress + ", " + FormCity + " " + FormState + " " + FormZip);
        }

        public bool SaveFormSOA(string fileName_)
        {
            return WriteForm(fileName_, "Statement of Accuracy", "Processor: " + SoaProcessor, "Address: " + SoaAddress);
        }

        bool WriteForm(string fileName_, params string[] lines_)
        {
            try
            {
                File.WriteAllLines(fileName_, lines_);
                File.AppendAllText(fileName_, string.Format("Records processed: {0}{1}Records verified: {2}{1}", Records, Environment.NewLine, Verified));
                return true;
            }
            catch (Exception ex)
            {
                InitializeError = ex.Message;
                return false;
            }
        }
    }
}
