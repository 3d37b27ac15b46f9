using System;
using System.IO;
using System.Linq;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Xunit;
using ZensaNo;

namespace Tests.ZensaNo
{
    public class RunTests
    {
        static readonly string[] People = {
            "First,Last,Street,Zip",
            "John,Smith,12 Main St,55101",
            "Mary,Smith,12 Main St,55101-2233",
            "Ann,Jones,12 Main St,55101",
            "Bob,Brown,40 Oak Ave,55102",
            "Carl,Brown,40 Oak Ave Apt 3,55102" };
        /// <summary>
        /// Each entry is "source column,mapping" as passed to AddSourceMapping.
        /// </summary>
        static readonly string[] AddressLastName = { "Zip,Zip9", "Last,LastName", "Street,Address" };

        [Fact]
        public void NewMakesTwoInputsAndFiveOutputs()
        {
            HostPackage package = Part.New(Part.Csv("source", People), Part.Csv("lookup", "Last,Street,Zip"));

            // One input per CSV, each attached.
            Assert.Equal(new[] { "MatchUP Source Input", "MatchUP Lookup Input" }, package.MetaData.InputCollection.Cast<IDTSInput100>().Select(i => i.Name));
            Assert.True(package.MetaData.InputCollection.Cast<IDTSInput100>().All(i => i.IsAttached));
            Assert.Equal(new[] { "MatchUP Source Output 1", "MatchUP Source Output 2", "MatchUP Source Output 3", "MatchUP Source Output 4", "MatchUP Lookup Output" },
                package.MetaData.OutputCollection.Cast<IDTSOutput100>().Select(o => o.Name));
        }

        [Fact]
        public void RunGroupsDuplicatesAndDeletesItsFiles()
        {
            string source = Part.Csv("source", People);
            HostPackage package = Part.New(source);
            Part.Configure(package, "Address, Last Name", AddressLastName);

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            string[] files = Directory.GetFiles(Part.WorkPath);
            OutputRows output = Part.Output(Host.Execute(package, new[] { source }, null), "MatchUP Source Output 1");

            // John and Mary group even though one zip carries the +4 digits. Bob and Carl group
            // despite "Apt 3". Ann has another last name and stays alone with a count of 1.
            Assert.Equal(new[] { "Ann:1:MS01", "Bob:2:MS02,MS06", "Carl:2:MS03,MS06", "John:2:MS02,MS06", "Mary:2:MS03,MS06" }, Part.Summary(output, "First"));
            string[] groups = Part.Column(output, "DupeGroup"), first = Part.Column(output, "First");
            // Group ids are compared with each other rather than with fixed numbers.
            Assert.Equal(groups[Array.IndexOf(first, "John")], groups[Array.IndexOf(first, "Mary")]);
            Assert.NotEqual(groups[Array.IndexOf(first, "John")], groups[Array.IndexOf(first, "Bob")]);
            Assert.Equal(files, Directory.GetFiles(Part.WorkPath));
        }

        [Fact]
        public void LookupRecordsSuppressTheirSourceDuplicates()
        {
            string source = Part.Csv("source", People), lookup = Part.Csv("lookup", "Name,Road,Postal", "Brown,40 Oak Ave,55102", "White,9 Elm St,55109");
            HostPackage package = Part.New(source, lookup);
            // The lookup columns have their own names and are mapped separately.
            Part.Configure(package, "Address, Last Name", AddressLastName, new[] { "Postal,Zip9", "Name,LastName", "Road,Address" });

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            var outputs = Host.Execute(package, new[] { source, lookup }, null);

            // The lookup's Brown record matches Bob and Carl, so both get MS04 where the
            // source-only run gave MS02 and MS03. John and Mary are unchanged.
            Assert.Equal(new[] { "Ann:1:MS01", "Bob:2:MS04,MS06", "Carl:2:MS04,MS06", "John:2:MS02,MS06", "Mary:2:MS03,MS06" }, Part.Summary(Part.Output(outputs, "MatchUP Source Output 1"), "First"));
            // Lookup rows appear in file order: Brown matched source records, and White matched
            // none.
            Assert.Equal(new[] { "MS30,MS06", "MS01" }, Part.Column(Part.Output(outputs, "MatchUP Lookup Output"), "ResultCodes"));
        }

        [Fact]
        public void FiltersSendEachRecordToTheFirstPinItPasses()
        {
            string source = Part.Csv("source", People);
            HostPackage package = Part.New(source);
            Part.Configure(package, "Address, Last Name", AddressLastName, null, data =>
            {
                // The first filter takes Ann (MS01) and the second takes Bob and John (MS02). Carl
                // and Mary pass neither and reach output 3.
                data.Filter.FilterTypes[0] = MatchUPData.Filtering.eFilterTypes.CustomFilter;
                data.Filter.CustomFilters[0] = "[MS01]";
                data.Filter.FilterTypes[1] = MatchUPData.Filtering.eFilterTypes.CustomFilter;
                data.Filter.CustomFilters[1] = "[MS02]";
            });

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            var outputs = Host.Execute(package, new[] { source }, null);

            Assert.Equal(new[] { "Ann" }, Part.Column(Part.Output(outputs, "MatchUP Source Output 1"), "First"));
            Assert.Equal(new[] { "Bob", "John" }, Part.Column(Part.Output(outputs, "MatchUP Source Output 2"), "First").OrderBy(n => n));
            Assert.Equal(new[] { "Carl", "Mary" }, Part.Column(Part.Output(outputs, "MatchUP Source Output 3"), "First").OrderBy(n => n));
        }

        [Fact]
        public void WithoutALicenceOnlyCommunityMatchcodesAreValid()
        {
            HostPackage package = Part.New(Part.Csv("source", "Last,First,Company,Phone", "Smith,John,Acme,555-1234"));
            // A matchcode outside the community set is refused at validation time, not at run
            // time.
            Part.Configure(package, "Name, Company, Phone", new[] { "Last,LastName", "First,FirstName", "Company,Company", "Phone,Phone" });

            Assert.Equal(DTSValidationStatus.VS_ISCORRUPT, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.Kind == "error" && e.Description == "Specified Matchcode not allowed in NoLicense version.");
        }

        [Fact]
        public void SurvivorshipFillsEachGroupRecordFromTheGroup()
        {
            string source = Part.Csv("source", "First,Last,Street,Zip,Phone", "John,Smith,12 Main St,55101,", "Mary,Smith,12 Main St,55101,555-1234", "Ann,Jones,12 Main St,55101,555-9999");
            HostPackage package = Part.New(source);
            Part.Configure(package, "Address, Last Name", AddressLastName, null, data =>
            {
                data.Survivor.UseSurvivorship = true;
                // John's phone is empty, so FirstData takes Mary's 555-1234 for the whole group.
                // JoinWithSpaces makes "John Mary". Ann is alone and keeps her own values.
                data.Survivor.Columns.Find(c => c.Name == "Phone").Consolidation = MatchUPData.Survivorship.eConsolidation.FirstData;
                data.Survivor.Columns.Find(c => c.Name == "First").Consolidation = MatchUPData.Survivorship.eConsolidation.JoinWithSpaces;
            });

            // Survivorship is for the full edition (Validate refuses it without a licence): the run
            // is started behind that check.
            OutputRows output = Part.Output(Host.Execute(package, new[] { source }, null), "MatchUP Source Output 1");

            Assert.Equal(new[] { "Ann:555-9999", "John Mary:555-1234", "John Mary:555-1234" },
                Part.Column(output, "First").Zip(Part.Column(output, "Phone"), (f, p) => f + ":" + p).OrderBy(s => s));
        }

        /// <summary>A group of records holding values_ for one column, as ProcessSurvivorRecord hands them on.</summary>
        static object Consolidate(string method_, int firstRecord_, params object[] values_)
        {
            MatchUPData data = new MatchUPData();
            // One SurvivorRecord and one DupeRecord per value, both at the same index, as the
            // method expects.
            var records = values_.Select((v, i) => new MatchUPData.Survivorship.SurvivorRecord(MatchUPData.MatchUPObject.eRecordType.Source, 0, i) { ColumnValue = v }).ToList();
            var dupes = values_.Select(v => new MatchUPData.MatchUPObject.DupeRecord(data.MatchUP, "", 0, null, 0, MatchUPData.MatchUPObject.eRecordType.Source)).ToList();
            // "Amount" is the column name passed on. The method returns the consolidated value.
            return Part.Call(data.Survivor, method_, "Amount", firstRecord_, records, dupes);
        }

        [Fact]
        public void AddSumsIntegerColumns()
        {
            // 3 + 4 gives 7, returned as a double.
            Assert.Equal(7.0, Consolidate("AddConsolidation", 0, 3, 4));
        }

        [Fact]
        public void MostFrequentWithoutRepeatsTakesTheFirstConsideredValue()
        {
            // SurvivorshipToAll is off here (the settings file can turn it on), so only the
            // records from firstRecord_ on are considered.
            Assert.Equal("B", Consolidate("FrequentConsolidation", 1, "A", "B", "C"));
        }

        [Fact]
        public void FilterErrorsNameTheControlsThatShowThem()
        {
            HostPackage package = Part.New(Part.Csv("source", People));
            MatchUPData data = Part.Configure(package, "Address, Last Name", AddressLastName, null, d =>
            {
                // A custom filter ending in a dangling AND, and one naming an unknown code.
                d.Filter.FilterTypes[1] = MatchUPData.Filtering.eFilterTypes.CustomFilter;
                d.Filter.CustomFilters[1] = "[MS01] AND";
                d.Filter.FilterTypes[4] = MatchUPData.Filtering.eFilterTypes.CustomFilter;
                d.Filter.CustomFilters[4] = "[MS99]";
            });

            var errors = data.Validate(package.MetaData, Part.Settings(), null);

            // Distinct, because one control can carry more than one error.
            Assert.Equal(new[] { "cbSourcePreBuilt1", "edLookUpCustom", "edSourceCustom2" }, errors.Where(e => e.Tab == "Output Filter").Select(e => e.Control).Distinct().OrderBy(c => c));
        }

        [Fact]
        public void WithoutALicenceTheRunStopsPastTheCommunityRecordCap()
        {
            // 50001 data rows, one past the 50000 cap.
            string source = Part.Csv("source", new[] { "Last,Street,Zip" }.Concat(Enumerable.Range(1, 50001).Select(i => "Smith," + i + " Main St,55101")).ToArray());
            HostPackage package = Part.New(source);
            Part.Configure(package, "Address, Last Name", new[] { "Zip,Zip9", "Last,LastName", "Street,Address" });

            Assert.Equal(DTSValidationStatus.VS_ISVALID, Host.Validate(package));
            Exception error = Assert.ThrowsAny<Exception>(() => Host.Execute(package, new[] { source }, null));
            // The cap error may come wrapped in another exception, so the inner one is read when
            // present.
            Assert.Equal("Output has been capped at 50000 records.", (error.InnerException ?? error).Message);
        }
    }
}
