/*
 * Builds the same unit-cost edit-distance matrix as the plain edit-distance scorer, then walks it
 * back from the bottom-right cell. Along the way it finds runs of consecutive gap moves and lowers
 * the final distance for runs of two or more, so one long gap costs less than the same number of
 * scattered single gaps. The corrected distance becomes a percentage of the longer length.
 * GAP_PENALTY and CompensateForAfineGaps are protected, so a subclass that fills its own matrix
 * can reuse the traceback.
 */
using System;
using System.Linq;

namespace DorriRex
{
    public class FuzzyMatchingSmithWatermanGotoh : FuzzyMatchingCompare
    {
        protected const double GAP_PENALTY = 1.0;

        /// <summary>
        /// North marks a step to the previous column, West a step to the previous row, and
        /// NorthWest a step to both.
        /// </summary>
        private enum eDirections
        {
            North = 0,
            NorthWest,
            West
        }


        public FuzzyMatchingSmithWatermanGotoh()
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
                    distance = distances[i - 1, j - 1] + GetCharDistance(source_[i - 1], compare_[j - 1]);
                    distances[i, j] = Minimum(distances[i, j - 1] + GAP_PENALTY,
                                              distances[i - 1, j] + GAP_PENALTY,
                                              distance);
                }
            }
            #endregion WagnerFischerDistanceMatrix
            
            // The adjustment only lowers the distance, so the score here is at least the plain
            // edit-distance score.
            return (100.0 * (maxDistance - CompensateForAfineGaps(distances)) / maxDistance);
        }

        
        /// <summary>
        /// Tracks a North run in gaps2 and a West run in gaps1. The first move in another direction
        /// closes the open run by adding AdjustScore of its length, and that move starts no run of
        /// its own. Runs still open when the walk ends are closed after the loop. E.g. three North
        /// moves followed by a diagonal lower the score by 0.3.
        /// </summary>
        protected double CompensateForAfineGaps(double[,] distances_)
        {
            int i, j, gaps1, gaps2;
            gaps1 = gaps2 = 0;
            bool contGaps1, contGaps2;
            contGaps1 = contGaps2 = false;
            i = distances_.GetLength(0) - 1;
            j = distances_.GetLength(1) - 1;
            double score = distances_[i, j];
            // The walk stops at cell [1, 1], so row 0 and column 0 are never entered.
            while (i > 1 || j > 1)
            {
                eDirections dir = TraverseToNextCell(distances_, ref i, ref j);
                if (dir == eDirections.North && contGaps2 != false)
                {
                    gaps2++;
                }
                else if (dir == eDirections.West && contGaps1 != false)
                {
                    gaps1++;
                }
                else if (contGaps2)
                {
                    score += AdjustScore(gaps2);
                    gaps2 = 0;
                    contGaps2 = false;
                }
                else if (contGaps1)
                {
                    score += AdjustScore(gaps1);
                    gaps1 = 0;
                    contGaps1 = false;
                }
                else if (dir == eDirections.North)
                {
                    contGaps2 = true;
                    gaps2 = 1;
                }
                else if (dir == eDirections.West)
                {
                    contGaps1 = true;
                    gaps1 = 1;

                }
                else
                {
                    contGaps1 = contGaps2 = false;
                    gaps1 = gaps2 = 0;
                }
            }
            score += AdjustScore(gaps2);
            score += AdjustScore(gaps1);
            return score;
        }


        /// <summary>
        /// Along row 1 or column 1 it steps straight toward [1, 1]. Elsewhere it takes the cheapest
        /// neighbour, preferring the left cell on ties, then the upper one, and the diagonal only
        /// when it is strictly smaller than both.
        /// </summary>
        private eDirections TraverseToNextCell(double[,] distances_, ref int i_, ref int j_)
        {
            if (j_ == 1)
            {
                i_--;
                return eDirections.West;
            }
            else if (i_ == 1)
            {
                j_--;
                return eDirections.North;
            }
            else if (distances_[i_, j_ - 1] <= distances_[i_ - 1, j_ - 1] &&
                     distances_[i_, j_ - 1] <= distances_[i_ - 1, j_])
            {
                j_--;
                return eDirections.North;
            }
            else if (distances_[i_ - 1, j_] <= distances_[i_ - 1, j_ - 1] &&
                     distances_[i_ - 1, j_] <= distances_[i_, j_ - 1])
            {
                i_--;
                return eDirections.West;
            }
            else
            {
                i_--;
                j_--;
                return eDirections.NorthWest;
            }
        }


        /// <summary>
        /// Runs of 0 or 1 gap change nothing; runs of 2, 3, and 4 or more subtract 0.1, 0.3 and
        /// 0.6.
        /// </summary>
        private double AdjustScore(int nGaps_)
        {
            switch (nGaps_)
            {
                case 0:
                case 1:
                    return 0.0;

                case 2:
                    return -0.1;

                case 3:
                    return -0.3;

                default:
                    return -0.6;
            }
        }
    }
}
