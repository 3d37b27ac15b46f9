/*
 * Scores two strings from 0 to 100. Both are padded with nGramSize-1 spaces, and the score counts
 * how many n-grams of the shorter one occur anywhere in the longer one, divided by the longer
 * one's n-gram count.
 */
using System;
using System.Linq;

namespace DorriRex
{
	public class FuzzyMatchingNGram : FuzzyMatchingCompare
	{
		//=======================================================================
		int nGramSize = 2;
		string nGramBuffer;
		//=======================================================================
		public FuzzyMatchingNGram(int nGramSize_) 
		{
			nGramSize = nGramSize_;
			// A size below 1 makes this throw, because the padding count would be negative.
			nGramBuffer = new string(' ', nGramSize - 1);
		}

		public override double Compare(string source_, string compare_)
		{
			if (source_ == "" && compare_ == "") return 100.0;
			if (source_ == compare_) return 100.0;
			if (source_ == "" || compare_ == "") return 0.0;

			string source, compare;

			if (source_.Length <= compare_.Length)
			{
				source = nGramBuffer + source_ + nGramBuffer;
				compare = nGramBuffer + compare_ + nGramBuffer;
			}
			else
			{
				source = nGramBuffer + compare_ + nGramBuffer;
				compare = nGramBuffer + source_ + nGramBuffer;
			}

			int match = 0;

			// Check the source:
			for (int i=0; i < source.Length - (nGramSize - 1) ;i++)
				if (compare.Contains(source.Substring(i, nGramSize))) match++;

			// With size 2, "AB" against "ABC" pads to " AB " and " ABC "; " A" and "AB" match and
			// "B " does not, giving 100*2/4 = 50.
			return 100.0 * match / (compare.Length - (nGramSize - 1));
		}
	}
}
