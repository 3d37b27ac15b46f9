/*
 * Scores two strings from 0 to 100 by the longest run of consecutive characters they share,
 * divided by the longer string's length. Identical strings score 100, and a single empty string
 * scores 0.
 */
using System;

namespace DorriRex
{
  public class FuzzyMatchingLCS : FuzzyMatchingCompare
	{
		public FuzzyMatchingLCS()
		{
		}

		public override double Compare( string source_, string compare_ ) {
			if (source_ == compare_) {
				return 100.0;
			}
			else if ( source_ == "" || compare_ == "" ) {
				return 0.0;
			}

			return 100.0 * LongestCommonSubstring(source_, compare_);
		}


		/// <summary>
		/// Calculates the Longest Common Substring between two strings.
		/// </summary>
		private double LongestCommonSubstring(string source_, string compare_)
		{
			string s1, s2;

			if (source_.Length > compare_.Length) {
				s1 = source_;
				s2 = compare_;
			}
			else {
				s1 = compare_;
				s2 = source_;
			}

			var num = new int[s1.Length, s2.Length];
			int maxLength = 0;

			for (int i = 0; i < s1.Length; i++) {
				for (int j = 0; j < s2.Length; j++) {
					if (s1[i] != s2[j]) {
						num[i, j] = 0;
					}
					else {
						if ((i == 0) || (j == 0)) {
							num[i, j] = 1;
						}
						else {
							// This extends the run that ends one character earlier in both
							// strings. For example, "abcd" against "bc" peaks at 2, which gives
							// 100 * 2 / 4 = 50.
							num[i, j] = 1 + num[i - 1, j - 1];
						}

						maxLength = Math.Max(maxLength, num[i, j]);
					}
				}
			}

			return (double)maxLength / s1.Length;
		}
	}
}
