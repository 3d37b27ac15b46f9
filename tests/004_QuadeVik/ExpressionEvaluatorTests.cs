using System;
using System.IO;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;
using QuadeVik;
using SolmeZo;
using Xunit;

namespace Tests.QuadeVik004
{
    /// <summary>
    /// The expression evaluator (MDExpressionEvaluator) that checks the Cleanser's expressions and that other
    /// parts evaluate row by row, and the result-code filter the parts' outputs rest on.
    /// </summary>
    public class ExpressionEvaluatorTests
    {
        static readonly string Bin = Path.GetDirectoryName(typeof(Cleanser).Assembly.Location);

        static object Evaluate(string text)
        {
            MDExpressionEvaluator expression = new MDExpressionEvaluator();
            expression.ParseExpression(text);
            expression.TestEvaluate();
            return expression.Evaluate();
        }

        [Fact]
        public void ConditionalAcceptsBooleanBranches()
        {
            MDExpressionEvaluator expression = new MDExpressionEvaluator();
            expression.AddColumn("Age", DataType.DT_I4);
            expression.ParseExpression("[Age] > 1 ? [Age] > 5 : [Age] < 0");
            expression.TestEvaluate();
            expression.SetColumnValue("Age", 6L);
            Assert.Equal(true, expression.Evaluate());
        }

        [Fact]
        public void FunctionsAndOperatorsGiveSsisResults()
        {
            Assert.Equal(4L, Evaluate("FINDSTRING(\"a,b,c\", \",\", 2)"));
            Assert.Equal(-6L, Evaluate("~5"));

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
        public void ColumnReadFromTheBufferAfterANullRowKeepsItsType()
        {
            string csv = Path.Combine(Path.GetTempPath(), "names" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(csv, "Name\nann\n");
            HostPackage package = Host.New(Path.Combine(Bin, "ixdaLinComponent.dll"), csv);
            IDTSInput100 input = package.MetaData.InputCollection[0];
            IDTSVirtualInput100 virtualInput = input.GetVirtualInput();
            virtualInput.SetUsageType(virtualInput.VirtualInputColumnCollection[0].LineageID, DTSUsageType.UT_READONLY);
            DtsBufferManager manager = new DtsBufferManager(package.MetaData);
            PipelineBuffer buffer = manager.CreateBuffer(input.Buffer, PipelineBufferMode.Normal);
            int column = manager.FindColumnByLineageID(input.Buffer, input.InputColumnCollection[0].LineageID);
            buffer.Rows.Add(new object[buffer.ColumnCount]);
            buffer.Rows.Add(new object[buffer.ColumnCount]);
            buffer.Rows[1][column] = "ann";

            MDExpressionEvaluator expression = new MDExpressionEvaluator();
            expression.AddColumns(virtualInput.VirtualInputColumnCollection);
            expression.ParseExpression("UPPER([Name])");
            expression.TestEvaluate();
            buffer.NextRow();
            expression.SetColumnValues(buffer, manager, input.Buffer, input.InputColumnCollection);
            Assert.Null(expression.Evaluate());
            buffer.NextRow();
            expression.SetColumnValues(buffer, manager, input.Buffer, input.InputColumnCollection);
            Assert.Equal("ANN", expression.Evaluate());
        }

        [Fact]
        public void FilterWildcardWrittenInLowerCaseMatchesTheCodes()
        {
            MDBinaryEvaluator.EvalField[] fields = { new MDBinaryEvaluator.EvalField(1, "AS01", ""), new MDBinaryEvaluator.EvalField(1, "AE01", "") };
            MDBinaryEvaluator filter = new MDBinaryEvaluator("[as*]", fields);
            fields[0].Value = true;
            Assert.True(filter.Evaluate(fields));
        }
    }
}
