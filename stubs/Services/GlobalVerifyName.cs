// Stand-in for the global name service that 010_TalraZo (TalraZo.GlobalNameService,
// GlobalVerifySettings.GlobalNameUrl = .../GlobalName/doGlobalName) posts JSON batches to.
// Each answer record is computed from its request record: the full name is split into prefix,
// first, middle, last and suffix ("Last, First" is read inverse), the gender follows the prefix
// only, the company is echoed. Results: NS01 when a first and a last name were found, NE01 when no
// name was given, NS02 otherwise. No reference data, no licence logic.
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Script.Serialization;

namespace ServiceStandIn
{
    public class GlobalVerifyName : IServiceStandIn
    {
        static readonly string[] Prefixes = { "MR", "MRS", "MS", "MISS", "DR", "PROF" };
        static readonly string[] Suffixes = { "JR", "SR", "II", "III", "IV", "PHD", "MD" };

        public bool Handles(HttpListenerRequest request, string path, string soapAction)
        {
            return soapAction == null && request.HttpMethod == "POST"
                && path.EndsWith("/GlobalName/doGlobalName", StringComparison.OrdinalIgnoreCase);
        }

        public string Answer(HttpListenerRequest request, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            return GlobalVerifyJson.Answer(body, "3.0.1.1", (req, rec, r) =>
            {
                r["Company"] = ServiceJson.Str(rec, "Company").Trim();
                string full = ServiceJson.Str(rec, "FullName").Trim();
                List<string> parts = new List<string>();
                if (full.Contains(","))
                {
                    // "Smith, John A" -> John A Smith
                    int comma = full.IndexOf(',');
                    parts.AddRange(full.Substring(comma + 1).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                    parts.Add(full.Substring(0, comma).Trim());
                }
                else
                {
                    parts.AddRange(full.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
                string prefix = "", suffix = "";
                if (parts.Count > 1 && Array.IndexOf(Prefixes, Bare(parts[0])) >= 0) { prefix = parts[0]; parts.RemoveAt(0); }
                if (parts.Count > 1 && Array.IndexOf(Suffixes, Bare(parts[parts.Count - 1])) >= 0) { suffix = parts[parts.Count - 1]; parts.RemoveAt(parts.Count - 1); }
                string first = parts.Count > 0 ? parts[0] : "";
                string last = parts.Count > 1 ? parts[parts.Count - 1] : "";
                string middle = parts.Count > 2 ? string.Join(" ", parts.GetRange(1, parts.Count - 2).ToArray()) : "";
                r["NamePrefix"] = prefix;
                r["NameFirst"] = first;
                r["NameMiddle"] = middle;
                r["NameLast"] = last;
                r["NameSuffix"] = suffix;
                string p = Bare(prefix);
                r["Gender"] = p == "MR" ? "M" : (p == "MRS" || p == "MS" || p == "MISS") ? "F" : "U";
                r["Results"] = full == "" ? "NE01" : (first != "" && last != "" ? "NS01" : "NS02");
            });
        }

        static string Bare(string token)
        {
            return token.Trim('.').ToUpperInvariant();
        }
    }
}
