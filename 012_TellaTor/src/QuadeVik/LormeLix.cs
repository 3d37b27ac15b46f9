using System.Linq;
using System.Text;

namespace QuadeVik {
	public class LormeLix {
		/// <summary>
		/// Strips control characters before text goes into a valnetro request; returns an empty
		/// string for null.
		/// </summary>
		public static string Encode(string str_) {
			StringBuilder sb = new StringBuilder();
			if (str_ != null) {
				// Remove All Control Characters but tab, line feed and carriage return
				str_ = new string(str_.ToCharArray().Where(c => !char.IsControl(c) || c == '\x9' || c == '\xA' || c == '\xD').ToArray());
				// Check For Invalid XML Unicode Characters
				for (int i = 0; i < str_.Length; i++) {
					char ch = str_[i];
					if (ch == '\x9' || ch == '\xA' || ch == '\xD' || (ch >= '\x20')) {
						sb.Append(ch);
					} else if (i > 0 || i == str_.Length - 1) {
						char preCh = str_[i - 1];
						char nextCh = str_[i + 1];
						if ((preCh != ' ') && (nextCh != ' ')) sb.Append(' ');
					}
				}
			}
			return (sb.ToString());
		}
		public static string Decode(string str_) {
			if (str_ != null) return (str_);
			return ("");
		}
	}
}
