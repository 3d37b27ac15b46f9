/*
 * Scores how far one string contains the other: 100 for equal strings, 0 when either is empty,
 * 99.9 when the shorter occurs inside the longer, and 0 otherwise.
 */
using System;
using System.Linq;


namespace DorriRex
{
    public class FuzzyMatchingContainment : FuzzyMatchingCompare
    {
        public FuzzyMatchingContainment()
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

            // Equal-length strings take the else branch; being unequal, they can't contain each
            // other and score 0.
            if (source_.Length < compare_.Length)
            {
                if (!compare_.Contains(source_))
                {
                    return 0.0;
                }
            }
            else
            {
                if (!source_.Contains(compare_))
                {
                    return 0.0;
                }
            }

            return 99.9;
        }
    }
}
