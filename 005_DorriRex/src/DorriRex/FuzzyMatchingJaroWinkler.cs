/*
 * Adds a Winkler prefix bonus to the inherited JaroDistance: with p common leading characters,
 * capped at four, the score is 100 × (jaro + p × 0.1 × (1 − jaro)), so a shared prefix raises it.
 */
namespace DorriRex
{
    public class FuzzyMatchingJaroWinkler : FuzzyMatchingJaro
    {
        private const int MIN_PREFIX_LEN = 4;
        private const double WINKLER_SCALE = 0.1;


        public FuzzyMatchingJaroWinkler()
        {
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

            double jaroDistance = JaroDistance(source_, compare_);
            double winklerFactor = WinklerFactor(source_, compare_);

            return 100.0 * (jaroDistance + winklerFactor * WINKLER_SCALE * (1.0 - jaroDistance));
        }

        /// <summary>
        /// Counts matching leading characters, up to four or the shorter length; "MARTHA" and
        /// "MARHTA" give 3.
        /// </summary>
        public int WinklerFactor(string str1_, string str2_)
        {
            int minLen = Minimum(MIN_PREFIX_LEN, str1_.Length, str2_.Length);

            for (int i = 0; i < minLen; i++)
                if (str1_[i] != str2_[i])
                    return i;
            return minLen;
        }


    }
}
