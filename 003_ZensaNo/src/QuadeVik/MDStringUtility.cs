/*
 * Reformats text: ToProperCase splits run-together capitalised words with spaces, and ToPascalCase
 * joins whitespace-separated words into one capitalised token.
 */
using System;

namespace QuadeVik
{
    public class MDStringUtility
    {
        /// <summary>
        /// A space goes before an uppercase letter that starts a lowercase run or follows a
        /// lowercase letter, so "helloWorld" becomes "Hello World" and "XMLFile" becomes "XML
        /// File". The last character is never checked, so "abC" becomes "AbC".
        /// </summary>
        public static string ToProperCase(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            else if (str.Length < 2)
                return str.ToUpper();

            string retVal = str.Substring(0, 1).ToUpper();
            for (int i = 1; i < str.Length; i++)
            {
                if (str.Length > i + 1)
                {
                    if (Char.IsUpper(str[i]) && Char.IsLower(str[i + 1]))
                        retVal += " ";
                    else if (Char.IsUpper(str[i]) && Char.IsLower(str[i - 1]))
                        retVal += " ";
                }
                retVal += str[i];
            }

            return retVal;
        }

        /// <summary>
        /// Splits on whitespace and upper-cases the first letter of each word while keeping the
        /// rest, so "hello big world" gives "HelloBigWorld".
        /// </summary>
        public static string ToPascalCase(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            else if (str.Length < 2)
                return str.ToUpper();

            string[] words = str.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
            string retVal = "";

            foreach (string word in words)
            {
                retVal += word.Substring(0, 1).ToUpper() + word.Substring(1);                
            }

            retVal = System.Text.RegularExpressions.Regex.Replace(retVal, @"\s", "");
            return retVal;
        }  
    }
}
