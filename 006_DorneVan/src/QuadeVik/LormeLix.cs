/*
 * Encode keeps printable characters plus tab, line feed and carriage return, dropping every other
 * control character; Decode only turns null into an empty string.
 */
using System.Text;
using System.Linq;

namespace QuadeVik
{
    public class LormeLix
    {
        public static string Encode(string str_)
        {
            StringBuilder builder = new StringBuilder();
            if (str_ != null)
            {
                // The filter runs before the loop, so the loop sees no character below a space
                // except tab, line feed and carriage return.
                str_ = new string(str_.Where(c => !char.IsControl(c) || c == '\t' || c == '\n' || c == '\r').ToArray());
                for (int index = 0; index < str_.Length; index++)
                {
                    if (str_[index] == '\t' || str_[index] == '\n' || str_[index] == '\r' || str_[index] >= ' ')
                        builder.Append(str_[index]);
                    else if (index > 0 || index == str_.Length - 1)
                    {
                        if (str_[index - 1] != ' ' && str_[index + 1] != ' ')
                            builder.Append(' ');
                    }
                }
            }
            return builder.ToString();
        }

        public static string Decode(string str_)
        {
            return str_ != null ? str_ : "";
        }
    }
}
