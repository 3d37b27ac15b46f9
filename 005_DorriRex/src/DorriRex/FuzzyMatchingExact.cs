/*
 * A comparer that scores two strings 100 when they are equal and 0 otherwise.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;

namespace DorriRex
	{
	public class FuzzyMatchingExact : FuzzyMatchingCompare
		{
		public FuzzyMatchingExact( )
			{
			}

		public override double Compare( string source_, string compare_ )
			{
			// The == operator compares ordinally and is case sensitive, so "A" against "a" scores
			// 0.0. Two nulls score 100.0, and null against "" scores 0.0.
			if( source_ == compare_ )
				{
				return( 100.0 );
				}
			return( 0.0 );
			}
		}
	}
