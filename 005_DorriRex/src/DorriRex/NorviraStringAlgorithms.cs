/*
 * Declares the scorer contract and its base class. The base returns 0 by default and supplies the
 * Minimum helpers and a character cost of 0 for equal and 1 for different characters, which the
 * edit-distance scorers use.
 */
namespace DorriRex
{
    public enum eUsedTrans {
        YES, NO
    };

    public interface IFuzzyMatchingCompare
    {
        double Compare(string source_, string compare_);
    }

    public class FuzzyMatchingCompare : IFuzzyMatchingCompare
    {       
        public FuzzyMatchingCompare()
        {
        }

        public virtual double Compare(string name1_, string name2_)
        {
            return 0.0;
        }

        public static int Minimum(int a, int b)
        {
            return ((a <= b) ? a : b);
        }

        public static int Minimum(int a, int b, int c)
        {
            return (((a <= b) && (a <= c)) ? a : ((b <= a) && (b <= c)) ? b : c);
        }

        public static double Minimum(double a, double b, double c)
        {
            return (((a <= b) && (a <= c)) ? a : ((b <= a) && (b <= c)) ? b : c);
        }

        public double GetCharDistance(char char1_, char char2_)
        {
            double charDist;

            // The comparison is exact and case-sensitive, so 'a' and 'A' cost a full 1.
            if (char1_ == char2_)
            {
                charDist = 0.0;
            }
            else
            {
                charDist = 1.0;
            }
            
            return charDist;
        }
    }
}
