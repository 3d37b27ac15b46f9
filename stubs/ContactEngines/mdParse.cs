// Stand-in for the vendor's mdParse engine (address-line parser used in community mode).
namespace QuadeVik
{
    public class mdParse : mdEngineBase
    {
        public enum ProgramStatus { ErrorNone = 0, ErrorOther = 1, ErrorRequiredFileNotFound = 2 }

        AddressLine Line = new AddressLine();

        public ProgramStatus Initialize(string dataPath_)
        {
            DataPath = dataPath_;
            return CheckPath(dataPath_) ? ProgramStatus.ErrorNone : ProgramStatus.ErrorRequiredFileNotFound;
        }

        public void Parse(string address_) { Line = AddressLine.Parse(address_, false, false); }
        public void ParseCanadian(string address_) { Line = AddressLine.Parse(address_, true, false); }

        public string GetRange() { return Line.Range; }
        public string GetPreDirection() { return Line.PreDirection; }
        public string GetStreetName() { return Line.StreetName; }
        public string GetSuffix() { return Line.Suffix; }
        public string GetPostDirection() { return Line.PostDirection; }
        public string GetSuiteName() { return Line.SuiteName; }
        public string GetSuiteNumber() { return Line.SuiteNumber; }
        public string GetPrivateMailboxName() { return Line.PrivateMailboxName; }
        public string GetPrivateMailboxNumber() { return Line.PrivateMailboxNumber; }
        public string GetRouteService() { return Line.RouteService; }
        public string GetLockBox() { return Line.LockBox; }
        public string GetDeliveryInstallation() { return Line.DeliveryInstallation; }
        public string GetGarbage() { return Line.Garbage; }
    }
}
