using System;
using System.Linq;
using System.Windows.Forms;
using ExampleHost;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Xunit;
using ZensaNo;

namespace Tests.ZensaNo
{
    public class EditTests
    {
        static string Property(HostPackage package_, string name_)
        {
            IDTSCustomProperty100 property = package_.MetaData.CustomPropertyCollection.Cast<IDTSCustomProperty100>().FirstOrDefault(p => p.Name == name_);
            return property == null ? null : property.Value.ToString();
        }

        [Fact]
        public void EditSuggestsMappingsAndSavesOnOk()
        {
            HostPackage package = Part.New(Part.Csv("source", "First,Last,Street,Zip", "John,Smith,12 Main St,55101"), Part.Csv("lookup", "Last,Street,Zip"));
            bool saved = false;
            // The OK button stays disabled without a licence; the test clicks behind that check.
            Part.Drive(Part.OpenForm<MatchUPForm>, () => saved = Host.Edit(package), form =>
            {
                if (!Part.Field<TabPage>(form, "tpFieldMapping").Enabled) return false;
                Part.Field<ComboBox>(form, "cbMatchcode").Text = "Address, Last Name";
                Part.Call(form, "cmdOk_Click", null, EventArgs.Empty);
                return true;
            });

            Console.WriteLine("closed: " + string.Join(",", Part.Closed));
            Assert.True(saved);
            Assert.Equal("LicenseModeForm", Part.Closed[0]);
            Assert.Equal("Address, Last Name", Property(package, "MatchcodeName"));
            Assert.Equal(new[] { "Zip,Zip9", "Last,LastName", "Street,Address" }, new[] { Property(package, "SourceMapping0"), Property(package, "SourceMapping1"), Property(package, "SourceMapping2") });
        }
    }
}
