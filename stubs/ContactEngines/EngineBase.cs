// Stand-in for the common plumbing of the vendor's on-premise contact engines (the native
// mdAddr/mdParse/mdName/mdGeo/mdZip/mdPhone/mdEmail libraries): data-path checks and build number.
// No licence logic: the licence string is kept and never judged.
using System;
using System.IO;

namespace QuadeVik
{
    public abstract class mdEngineBase : IDisposable
    {
        protected string License = "";
        protected string InitializeError = "";

        /// <summary>Build number reported by every engine stand-in.</summary>
        public string GetBuildNumber() { return "3342"; }

        public void SetLicenseString(string license_) { License = license_ ?? ""; }

        public string GetInitializeErrorString() { return InitializeError; }

        /// <summary>The engines read no reference data; a data date is the data folder's date.</summary>
        public string GetDatabaseDate() { return DataDate(DataPath); }

        public string GetExpirationDate() { return ""; }

        protected string DataPath = "";

        /// <summary>A data path is usable when it is empty (nothing to read) or names a folder.</summary>
        protected bool CheckPath(string path_)
        {
            if (string.IsNullOrEmpty(path_) || Directory.Exists(path_))
            {
                InitializeError = "";
                return true;
            }
            InitializeError = string.Format("Data path \"{0}\" not found.", path_);
            return false;
        }

        protected static string DataDate(string path_)
        {
            if (string.IsNullOrEmpty(path_) || !Directory.Exists(path_))
                return "";
            return Directory.GetLastWriteTime(path_).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// This is empty here, while the real engines free their native object on Dispose.
        /// </summary>
        public void Dispose() { }
    }
}
