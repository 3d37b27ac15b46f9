/*
 * Scores two strings by an edit distance in which an insertion, deletion or substitution costs 1
 * and swapping two different adjacent characters costs 0.8. It then applies the inherited gap-run
 * adjustment and gives the result as a percentage of the longer length.
 */
using System;
using System.Linq;

namespace DorriRex
{
    public class FuzzyMatchingMDKeyboard : FuzzyMatchingSmithWatermanGotoh
    {
        private const double TRANSPOSITION_PENALTY = 0.8;


        public FuzzyMatchingMDKeyboard()
        {
        }


        public override double Compare(string source_, string compare_)
        {
            double distance;
            int maxDistance;


            if (source_ == compare_)
            {
                return 100.0;
            }

            if (source_ == "" || compare_ == "")
            {
                return 0.0;
            }



            maxDistance = Math.Max(source_.Length, compare_.Length);


            #region WagnerFischerMatrixInitialization
            double[,] distances = new double[source_.Length + 1, compare_.Length + 1];
            for (int i = 0; i <= source_.Length; i++)
            {
                distances[i, 0] = GAP_PENALTY * i;
            }
            for (int i = 0; i <= compare_.Length; i++)
            {
                distances[0, i] = GAP_PENALTY * i;
            }
            #endregion WagnerFischerMatrixInitialization

            #region WagnerFischerDistanceMatrix
            for (int i = 1; i <= source_.Length; i++)
            {
                for (int j = 1; j <= compare_.Length; j++)
                {
                    // A swap matches when the last two source characters differ and appear
                    // reversed as the last two compare characters; the swap cost then replaces the
                    // substitution candidate for this cell.
                    if (i > 1 && j > 1 &&
                        source_[i - 1] != source_[i - 2] &&
                        source_[i - 1] == compare_[j - 2] &&
                        source_[i - 2] == compare_[j - 1])
                    {
                        distance = distances[i - 2, j - 2] + TRANSPOSITION_PENALTY;
                    }
                    else
                    {
                        distance = distances[i - 1, j - 1] + GetCharDistance(source_[i - 1], compare_[j - 1]);
                    }
                    distances[i, j] = Minimum(distances[i, j - 1] + GAP_PENALTY,
                                              distances[i - 1, j] + GAP_PENALTY,
                                              distance);
                }
            }
            #endregion WagnerFischerDistanceMatrix
            
            // E.g. "ab" vs "ba": the swap gives a final distance of 0.8 and the traceback finds no
            // run longer than one gap, so the score is 100 × (2 − 0.8) / 2 = 60.
            return (100.0 * (maxDistance - CompensateForAfineGaps(distances)) / maxDistance);
        }
    }
}
