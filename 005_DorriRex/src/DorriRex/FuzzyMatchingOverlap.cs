/*
 * Rates how alike two strings are, as a percentage, by comparing their distinct character n-grams.
 * Both strings are padded with n-1 spaces at each end so that edge characters form full n-grams.
 * The match count is divided by the smaller of the two distinct-n-gram counts.
 */
using System;
using System.Linq;


using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DorriRex
{
    public class FuzzyMatchingOverlap : FuzzyMatchingCompare
    {
        private string nGramBuffer;
        private int nGramSize = 2;
        
        public FuzzyMatchingOverlap(int nGramSize_)
        {
            nGramSize = nGramSize_;
            // This padding sets the precondition that nGramSize is at least 1, because a negative
            // length makes the string constructor throw.
            nGramBuffer = new string(' ', nGramSize - 1);
        }

        public override double Compare(string source_, string compare_)
        {
            if (source_ == compare_)
                return 100.0;

            if (source_ == "" || compare_ == "")
                return 0.0;
            
            string left, right;
            // When both strings have the same length, source_ goes on the left, and only the left
            // string's n-grams are tested for a match.
            if (source_.Length <= compare_.Length)
            {
                left = nGramBuffer + source_ + nGramBuffer;
                right = nGramBuffer + compare_ + nGramBuffer;
            }
            else
            {
                left = nGramBuffer + compare_ + nGramBuffer;
                right = nGramBuffer + source_ + nGramBuffer;
            }

            int matching = 0;
            int keysSource = 0;
            for (int i = 0; i < left.Length - (nGramSize-1); i++) //N so that the end n chars are still compared
            {
                // Each n-gram is counted only at its last occurrence, so repeats add nothing. For
                // example, with n=2, "ab" against "abc" gives left " ab " with 3 distinct n-grams,
                // and " a" and "ab" occur in right, so matching ends at 2.
                if (!left.Substring(i + 1).Contains(left.Substring(i, nGramSize)))
                {
                    keysSource++;
                    if (right.Contains(left.Substring(i, nGramSize)))
                        matching++;
                }
            }

            //Count the distinct ngrams of the longer of the two strings
            int keysShorter = 0;
            for (int i = 0; i < right.Length - (nGramSize-1); i++)
            {
                if (!right.Substring(i + 1).Contains(right.Substring(i, nGramSize)))
                    keysShorter++;
            }
            
            // To finish that example, right " abc " has 4 distinct n-grams, so the minimum is 3
            // and the score is 100*2/3, about 66.7.
            return 100.0 * matching / Math.Min(keysSource, keysShorter);
        }
    }
}
