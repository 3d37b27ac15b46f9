/*
 * Scores two strings by unit-cost edit distance, where each insertion, deletion or substitution
 * costs 1, as a percentage of the longer length.
 */
using System;
using System.Linq;

namespace DorriRex
{
    public class FuzzyMatchingNeedlemanWunsch : FuzzyMatchingCompare
    {
        private const double GAP_PENALTY = 1.0;


        public FuzzyMatchingNeedlemanWunsch()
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
            // distances[i, j] is the cheapest cost of turning the first i source characters into
            // the first j compare characters; row 0 and column 0 cost one gap per character.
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
                    distance = distances[i - 1, j - 1] + GetCharDistance(source_[i - 1], compare_[j - 1]);
                    distances[i, j] = Minimum(distances[i, j - 1] + GAP_PENALTY,
                                              distances[i - 1, j] + GAP_PENALTY,
                                              distance);
                }
            }
            #endregion WagnerFischerDistanceMatrix
            
            // E.g. "kitten" vs "sitting": distance 3, longer length 7, score 100 × 4 / 7 ≈ 57.1;
            // with unit costs the distance never exceeds the longer length, so the score stays at
            // or above 0.
            return (100.0 * (maxDistance - distances[source_.Length, compare_.Length]) / maxDistance);
        }
    }
}
