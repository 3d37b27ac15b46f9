/*
 * Scores two strings as a percentage, using the Jaccard index of their distinct character n-grams.
 * Each string is padded at both ends with nGramSize - 1 spaces, so its first and last characters
 * also start and end n-grams. The common n-grams are the distinct ones of the shorter string that
 * occur anywhere in the longer padded string.
 */
using System;
using System.Linq;

namespace DorriRex
{
    public class FuzzyMatchingJaccard : FuzzyMatchingCompare
    {
        private int nGramSize = 2;
        private string nGramBuffer;


        public FuzzyMatchingJaccard(int nGramSize_)
        {
            nGramSize = nGramSize_;
            // A size of 1 gives empty padding; a size below 1 makes the count negative, and the
            // string constructor throws.
            nGramBuffer = new string(' ', nGramSize - 1);
        }


        public override double Compare(string source_, string compare_)
        {
            if (source_ == compare_)
            {
                return 100.0;
            }

            if (source_ == "" || compare_ == "")
            {
                return 0.0;
            }

            string shorterText, longerText;


            if (source_.Length <= compare_.Length)
            {
                shorterText = nGramBuffer + source_ + nGramBuffer;
                longerText = nGramBuffer + compare_ + nGramBuffer;
            }
            else
            {
                shorterText = nGramBuffer + compare_ + nGramBuffer;
                longerText = nGramBuffer + source_ + nGramBuffer;
            }

            int nCommonNGrams = 0;
            int nShorterDistinctNGrams = 0;

            for (int i = 0; i < shorterText.Length - (nGramSize - 1); i++)
            {
                // An n-gram is counted only at its last occurrence, when the rest of the text no
                // longer contains it; padded " abab " has five bigrams but four distinct ones,
                // since the first "ab" recurs.
                if (!shorterText.Substring(i + 1).Contains(shorterText.Substring(i, nGramSize)))
                {
                    nShorterDistinctNGrams++;

                    if (longerText.Contains(shorterText.Substring(i, nGramSize)))
                    {
                        nCommonNGrams++;
                    }
                }
            }

            int nLongerDistinctNGrams = 0;

            for (int i = 0; i < longerText.Length - (nGramSize - 1); i++)
            {
                if (!longerText.Substring(i + 1).Contains(longerText.Substring(i, nGramSize)))
                {
                    nLongerDistinctNGrams++;
                }
            }

            return 100.0 * (nCommonNGrams) / (nShorterDistinctNGrams + nLongerDistinctNGrams - nCommonNGrams);
        }
    }
}
