/*
 * Scores how alike two strings sound on a 0 to 100 scale by comparing the primary and alternate
 * keys of a DoubleMetaphone built from each string. Identical text scores 100, a single empty
 * string scores 0, and phonetic matches score lower the more they depend on alternate keys.
 */
namespace DorriRex
{
    public class FuzzyMatchingDoubleMetaphone : FuzzyMatchingCompare
    {
        /// <summary>
        /// Kept below 100 so a match on sound alone still ranks under identical text.
        /// </summary>
        private const double PRIMARY_KEYS_MATCH = 99.9;
        private const double ALTERNATE_PRIMARY_MATCH = 85.0;
        private const double PRIMARY_ALTERNATE_MATCH = 85.0;
        private const double ALTERNATE_KEYS_MATCH = 75.0;

        public FuzzyMatchingDoubleMetaphone()
            : base()
        {
        }

        public override double Compare(string source_, string compare_)
        {
            // This runs before the empty check, so two empty strings score 100.
            if (source_ == compare_) return 100;
            if (source_ == "" || compare_ == "") return 0;

            DoubleMetaphone dmSource = new DoubleMetaphone(source_);
            DoubleMetaphone dmCompare = new DoubleMetaphone(compare_);
            if (dmSource.PrimaryKey == dmCompare.PrimaryKey)
            {
                return PRIMARY_KEYS_MATCH;
            }
            // first try alternates
            else if (dmSource.AlternateKey != null && dmSource.AlternateKey == dmCompare.PrimaryKey)
            {
                return ALTERNATE_PRIMARY_MATCH;
            }
            else if (dmCompare.AlternateKey != null && dmSource.PrimaryKey == dmCompare.AlternateKey)
            {
                return PRIMARY_ALTERNATE_MATCH;
            }
            else if (dmSource.AlternateKey != null && dmCompare.AlternateKey != null && dmSource.AlternateKey == dmCompare.AlternateKey)
            {
                return ALTERNATE_KEYS_MATCH;
            }

            return 0;
        }
    }
}
