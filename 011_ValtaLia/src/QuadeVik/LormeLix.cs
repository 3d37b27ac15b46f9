/*
 * Removes control characters from text, keeping tab, line feed and carriage return, and turns null
 * into an empty string. Decode returns non-null text unchanged and also turns null into an empty
 * string.
 */
using System.Linq;
using System.Text;

namespace QuadeVik
{
    public class LormeLix
    {
        public static string Encode(string str_)
        {
            StringBuilder sb_ = new StringBuilder();

            // strip out control characters and non-printable characters:
            if (str_ != null)
            {
                // Remove control characters (code 15, etc.), keeping tab, line feed and carriage return
                str_ = new string(str_.Where(c => !char.IsControl(c) || c == (char)9 || c == (char)10 || c == (char)13).ToArray());

                for (int i = 0; i < str_.Length; i++)
                {
                    if (str_[i] == (char)9 || str_[i] == (char)10 || str_[i] == (char)13 || str_[i] >= (char)32) { sb_.Append(str_[i]); }
                    else if (i > 0 || i == str_.Length - 1)
                    {
                        if (str_[i - 1] != (char)32 && str_[i + 1] != (char)32) { sb_.Append((char)32); }
                    }
                }
            }

            return sb_.ToString();
        }
        public static string Decode(string str_)
        {
            if (str_ != null) return str_;
            else return "";
        }
    }
}
