/*
 * Converts between identifier-style and spaced text: ToProperCase splits camel or Pascal case into
 * words, and ToPascalCase capitalises each whitespace-separated word and joins them.
 */
using System;
using System.Text.RegularExpressions;

namespace QuadeVik
{
    public class MDStringUtility
    {
        public static string ToProperCase(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            if (str.Length < 2)
                return str.ToUpper();
            string ret = str.Substring(0, 1).ToUpper();
            for (int i = 1; i < str.Length; i++)
            {
                // A space goes before an upper-case letter that is followed or preceded by a
                // lower-case one, so "XMLFileName" becomes "XML File Name"; the last character is
                // never checked, so "fileA" becomes "FileA".
                if (str.Length > i + 1) {
                    if (Char.IsUpper(str[i]) && Char.IsLower(str[i + 1]) || 
                        Char.IsUpper(str[i]) && Char.IsLower(str[i - 1])
                    ) {
                        ret += " ";
                    }
                }              
                ret += str[i];
            }
            return ret;
        }

        public static string ToPascalCase(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            if (str.Length < 2)
                return str.ToUpper();
            // An empty separator array splits on whitespace, so "big old world" becomes
            // "BigOldWorld".
            string[] parts = str.Split(new char[] { }, StringSplitOptions.RemoveEmptyEntries);
            string ret = "";
            foreach (string s in parts) {
                ret += s.Substring(0, 1).ToUpper() + s.Substring(1);
            }
            ret = Regex.Replace(ret, @"\s", "");
            return ret;
        }
    }
}
