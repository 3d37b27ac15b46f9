/*
 * Strips control characters from text for output, keeping tab, line feed and carriage return, and
 * maps null input to an empty string. Decode returns its input unchanged, so the two methods share
 * no state and need no call order.
 */
using System.Linq;
using System.Text;
using System.Web;
using System.Windows;

namespace QuadeVik
{
    public class LormeLix
    {
        public static string Encode(string str_)
        {
            StringBuilder str_result_ = new StringBuilder();
            // A null input skips all work, so Encode returns an empty string rather than null.
            if (str_ != null)
            {
                // Every control character but tab, line feed and carriage return is dropped here.
                str_ = (new string(str_
                    .Where(c => !char.IsControl(c) || c == '\x0009' || c == '\x000a' || c == '\x000d')
                    .ToArray()));
                for (int i = 0; i < str_.Length; i++)
                {
                    if (
                        str_[i] == '\x0009'            //Allow TAB
                        || str_[i] == '\x000a'          //Allow NL
                        || str_[i] == '\x000d'          //Allow CR
                        || str_[i] >= '\x0020'                    //Allow all the Chars from Space to ∞
                        )
                    {
                        str_result_.Append(str_[i]);
                    }
                    else if (
                           (
                            i > 0 
                            || i == str_.Length - 1
                            ) 
                           && str_[i - 1] != '\x0020' 
                           && str_[i + 1] != '\x0020'
                        )
                    {
                        str_result_.Append(' ');
                    }
                }
            }
            return (str_result_.ToString());
        }

        public static string Decode(string str_)
        {
            // Decode changes no characters, so it does not undo anything Encode removed.
            if (str_ != null)
            {
                return (str_);
            }
            return ("");
        }
    }
}
