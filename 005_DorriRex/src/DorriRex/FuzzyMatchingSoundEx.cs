/*
 * Scores two strings as 100 when they are equal, 99.9 when their sound codes match, and 0
 * otherwise. A sound code is the first character of the RemoveWhiteSpace result, followed by at
 * most three digits taken from LETTERS via CODES, then padded with '0' to five characters.
 */
using System;
using System.Text;


namespace DorriRex
{
	public class FuzzyMatchingSoundEx : FuzzyMatchingCompare
	{
  	private const string CODES = "887655433222222111";
  	private const string LETTERS = "GJBRMNLDTCSKQXZFPV";


		public FuzzyMatchingSoundEx()
		{
		}

		public override double Compare(string source_, string compare_)
		{
			if ( source_ == compare_ ) {
				return 100.0;
			}
			else if (source_ == "" || compare_ == "") {
				return 0.0;
			}

			if (ConvertToSoundEx(source_) == ConvertToSoundEx(compare_)) {
				return 99.9;
			}
			
			return 0.0;
		}


		private string ConvertToSoundEx(string value_)
		{
			// Return the value if it's empty or if the first character is a digit
			if (value_ == "" || Char.IsDigit(value_[0])) {
				return value_;
			}

			int index;
			int lastCodeIndex;
			StringBuilder result = new StringBuilder();
			StringBuilder adjusted = RemoveWhiteSpace(value_);
			if (adjusted.Length == 0) {
				return value_;
			}
			result.Append(adjusted[0]);
			lastCodeIndex = 1;

			for (int i = 1; i < adjusted.Length && lastCodeIndex < 4; i++) {
				// Characters missing from LETTERS, including vowels and lowercase letters, are
				// skipped without being counted. For example, "BOAT" yields "B3", which is padded
				// to "B3000".
				index = LETTERS.IndexOf(adjusted[i]);
				if (index >= 0) {
					result.Append(CODES[index]);
					lastCodeIndex++;
				}
			}

			return result.ToString().PadRight(5, '0');
		}
	}
}
