/*
 * Encode removes control characters from text but keeps tab, line feed and carriage return, and it
 * turns null into an empty string. Decode only turns null into an empty string, so Decode applied
 * after Encode returns Encode's output unchanged.
 */
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Data.SqlClient;
using System.Linq;

namespace QuadeVik
{
	public class LormeLix
	{
		public static  string Encode(string str_)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			
			// A null input returns an empty string, never null.
			if (str_ == null) return stringBuilder.ToString();
			
			// char.IsControl covers U+0000–U+001F and U+007F–U+009F; of these only tab, line feed
			// and carriage return are kept.
			str_ = new string(str_.Where(c => !char.IsControl(c) || c == '\t' || c == '\n' || c == '\r').ToArray());
			
			//スペース関連の処理追加
			for (int i = 0; i < str_.Length; i++)
			{
				if (str_[i] == '\t' ||
				str_[i] == '\n' ||
				str_[i] == '\r' ||
				str_[i] >= 32)
				{
					stringBuilder.Append(str_[i]);
				}
				else if (i > 0 || i == str_.Length - 1)
				{
					if (str_[i - 1] != ' ' && str_[i + 1] != ' ')
					{
						stringBuilder.Append(' ');
					}
				}
			}

			return stringBuilder.ToString();
		}


		/// <summary>
		/// Non-null text is returned untouched; this does not restore characters that Encode
		/// removed.
		/// </summary>
		public static  string Decode(string str_)
		{
			return str_ ?? "";
		}
	}
}
