/*
 * Scores how alike two strings are as a percentage. Equal strings give 100, and a single empty
 * string gives 0. Otherwise it fills a Levenshtein edit-distance table and scales the distance
 * against the longer string's length.
 */
using System;

namespace DorriRex
{
    public class FuzzyMatchingLevenshtein : FuzzyMatchingCompare
    {
        public FuzzyMatchingLevenshtein()
        {
        }

        // Compute Levenshtein distance function:
        public override Double Compare(String source_, String compare_)
        {
            if (source_ == compare_)
            {
                return 100;
            }

            if (source_ == "" || compare_ == "")
            {
                return 0;
            }

            Int32 cost;
            Int32 length = Math.Max(source_.Length, compare_.Length);

            Int32[,] d = new Int32[source_.Length + 1, compare_.Length + 1];

            for (Int32 i = 0; i <= source_.Length; i++)
            {
                d[i, 0] = i;
            }

            for (Int32 i = 0; i <= compare_.Length; i++)
            {
                d[0, i] = i;
            }

            for (Int32 i = 1; i <= source_.Length; i++)
            {
                for (Int32 j = 1; j <= compare_.Length; j++)
                {
                    cost = (source_[i - 1] == compare_[j - 1]) ? 0 : 1;

                    d[i, j] = Minimum(d[i, j - 1] + 1, d[i - 1, j] + 1, d[i - 1, j - 1] + cost);
                }
            }

            // Each edit removes an equal share of the longer length. For "kitten" against
            // "sitting" the distance is 3 and the length is 7, giving 100 * (7 - 3) / 7 ≈ 57.14.
            // The distance never exceeds the longer length, so the score stays between 0 and 100.
            return 100.0 * (length - d[source_.Length, compare_.Length]) / length;
        }
    }
}
