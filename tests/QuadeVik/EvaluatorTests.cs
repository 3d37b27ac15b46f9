using System;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;
using Xunit;

namespace Tests.SharedLibrary
{
	/// <summary>
	/// The filter (result code), expression and regular expression evaluators the parts' outputs
	/// and cleansing rules rest on.
	/// </summary>
	public class EvaluatorTests
	{
		static MDBinaryEvaluator.EvalField[] Codes(params bool[] values_)
		{
			string[] codes = { "AS01", "AS02", "AE01" };
			MDBinaryEvaluator.EvalField[] fields = new MDBinaryEvaluator.EvalField[codes.Length];
			for (int i = 0; i < codes.Length; i++)
			{
				fields[i] = new MDBinaryEvaluator.EvalField(1, codes[i], codes[i]);
				fields[i].Value = values_[i];
			}
			return fields;
		}

		[Fact]
		public void FilterEvaluatesResultCodesWithPrecedenceAndWildcards()
		{
			MDBinaryEvaluator filter = new MDBinaryEvaluator("[AS01] OR [AS02] AND NOT [AE01]", Codes(false, false, false));
			Assert.True(filter.Evaluate(Codes(true, false, true)));     // AND binds tighter than OR
			Assert.False(filter.Evaluate(Codes(false, true, true)));
			Assert.True(filter.Evaluate(Codes(false, true, false)));

			MDBinaryEvaluator wildcard = new MDBinaryEvaluator("NOT ([AS*])", Codes(false, false, false));
			Assert.False(wildcard.Evaluate(Codes(false, true, false)));
			Assert.True(wildcard.Evaluate(Codes(false, false, true)));
		}

		[Fact]
		public void FilterWildcardWrittenInLowerCaseMatchesTheCodes()
		{
			MDBinaryEvaluator filter = new MDBinaryEvaluator("[as*]", Codes(false, false, false));
			Assert.True(filter.Evaluate(Codes(true, false, false)));
		}

		[Fact]
		public void FilterRejectsMalformedExpressions()
		{
			Assert.Throws<Exception>(() => new MDBinaryEvaluator("([AS01] OR [AS02]", Codes(false, false, false)));
			Assert.Throws<Exception>(() => new MDBinaryEvaluator("[AS01] [AS02]", Codes(false, false, false)));
			Assert.Throws<Exception>(() => new MDBinaryEvaluator("[XX99]", Codes(false, false, false)));
		}

		[Fact]
		public void ExpressionEvaluatesColumnsFunctionsAndCasts()
		{
			MDExpressionEvaluator expression = new MDExpressionEvaluator();
			expression.AddColumn("Name", DataType.DT_WSTR);
			expression.AddColumn("Age", DataType.DT_I4);
			expression.ParseExpression("UPPER(TRIM([Name])) == \"ANNA\" && (DT_I4)[Age] + 1 > 30");
			expression.TestEvaluate();

			expression.SetColumnValue("Name", " anna ");
			expression.SetColumnValue("Age", 30L);   // integer columns hold longs, as read from the buffer
			Assert.Equal(true, expression.Evaluate());
			expression.SetColumnValue("Age", 29L);
			Assert.Equal(false, expression.Evaluate());

			MDExpressionEvaluator iban = new MDExpressionEvaluator();
			iban.ParseExpression("ISIBAN(\"GB82 WEST 1234 5698 7654 32\") && !ISIBAN(\"GB82WEST12345698765431\")");
			Assert.Equal(true, iban.Evaluate());
		}

		[Fact]
		public void ExpressionConditionalAcceptsBooleanBranches()
		{
			MDExpressionEvaluator expression = new MDExpressionEvaluator();
			expression.AddColumn("Age", DataType.DT_I4);
			expression.ParseExpression("[Age] > 1 ? [Age] > 5 : [Age] < 0");
			expression.TestEvaluate();
			expression.SetColumnValue("Age", 6L);
			Assert.Equal(true, expression.Evaluate());
		}

		[Fact]
		public void ExpressionFunctionsAndOperatorsGiveSsisResults()
		{
			MDExpressionEvaluator findString = new MDExpressionEvaluator();
			findString.ParseExpression("FINDSTRING(\"a,b,c\", \",\", 2)");
			findString.TestEvaluate();
			Assert.Equal(4L, findString.Evaluate());

			MDExpressionEvaluator bitwiseNot = new MDExpressionEvaluator();
			bitwiseNot.ParseExpression("~5");
			bitwiseNot.TestEvaluate();
			Assert.Equal(-6L, bitwiseNot.Evaluate());

			MDExpressionEvaluator round = new MDExpressionEvaluator();
			round.ParseExpression("ROUND(2.567, 1)");
			Assert.IsType<double>(round.TestEvaluate());   // typed as the value rounded, not as its digit count
			Assert.Equal(2.6, round.Evaluate());

			MDExpressionEvaluator diff = new MDExpressionEvaluator();
			diff.AddColumn("Start", DataType.DT_DBTIMESTAMP);
			diff.AddColumn("End", DataType.DT_DBTIMESTAMP);
			diff.ParseExpression("DATEDIFF(\"Hour\", [Start], [End])");
			diff.TestEvaluate();
			diff.SetColumnValue("Start", new DateTime(2024, 1, 1, 8, 0, 0));
			diff.SetColumnValue("End", new DateTime(2024, 1, 1, 9, 30, 0));
			Assert.Equal(1L, diff.Evaluate());
		}

		[Fact]
		public void ExpressionTestRejectsTypeErrors()
		{
			MDExpressionEvaluator expression = new MDExpressionEvaluator();
			expression.AddColumn("Age", DataType.DT_I4);
			expression.ParseExpression("UPPER([Age])");
			Exception error = Assert.ThrowsAny<Exception>(() => expression.TestEvaluate());
			Assert.Contains("Type error", error.Message);
		}

		[Fact]
		public void RegularExpressionReplacesAndReportsBadPatterns()
		{
			MDRegExEvaluator digits = new MDRegExEvaluator(new MDSSISSettings.RegularExpression("Phone", MDSSISSettings.RegularExpression.eType.Expression, @"\((\d{3})\)\s*(\d{3})-(\d{4})", "$1$2$3"));
			Assert.True(digits.Prepare());
			Assert.Equal("8005551212 and 1", digits.Evaluate("(800) 555-1212 and 1"));

			MDRegExEvaluator broken = new MDRegExEvaluator(new MDSSISSettings.RegularExpression("Broken", MDSSISSettings.RegularExpression.eType.Expression, "([a-z", ""));
			Assert.False(broken.Prepare());
			Assert.NotEqual("", broken.GetPrepareError());
		}
	}
}
