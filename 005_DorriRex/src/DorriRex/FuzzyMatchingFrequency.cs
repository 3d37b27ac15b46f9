/*
 * Scores two strings from 0 to 100 by how closely their character counts match, ignoring the order
 * of characters.
 */
using System;

namespace DorriRex
{
    public class FuzzyMatchingFrequency : FuzzyMatchingCompare
    {
        public FuzzyMatchingFrequency() : base()
        {
        }

        public override double Compare(string source_, string compare_)
        {
            if (source_ == compare_)
                return 100.0;

            if (source_ == "" || compare_ == "")
                return 0.0;

            // One counter per UTF-16 code unit; source characters add one and compare characters
            // subtract one.
            int[] chars = new int[char.MaxValue + 1];
            int diff = 0;

            for (int a = 0; a < Math.Max(source_.Length, compare_.Length); a++)
            {
                if (a < source_.Length)
                    chars[source_[a]]++;
                if (a < compare_.Length)
                    chars[compare_[a]]--;
            }

            diff = 0;
            for (int a = 0; a < chars.Length; a++)
            {
                diff += Math.Abs(chars[a]);
            }

            // Unmatched characters are subtracted from the total length: "abc" against "abd"
            // leaves c at +1 and d at -1, so diff is 2 and the score is 100*(6-2)/6, about 66.7.
            return 100.0 * (source_.Length + compare_.Length - diff) / (source_.Length + compare_.Length);
        }
    }
}
