using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExampleHost;
using IxsaTec;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Xunit;
using static Tests.QuadeVik013.BusinessCoderFixture;

namespace Tests.QuadeVik013
{
    // The jobs of 013 (MD BusinessCoder) through the example host, the editor and the stand-ins.
    [Collection("QuadeVik013")]
    public class BusinessCoderTests
    {
        readonly BusinessCoderFixture fx;

        public BusinessCoderTests(BusinessCoderFixture fixture)
        {
            fx = fixture;
            fx.WriteSettings();
        }

        static string Assembly013
        {
            get { return typeof(BusinessCoder).Assembly.Location; }
        }

        static List<string> Columns(HostPackage package, int output)
        {
            IDTSOutputColumnCollection100 columns = package.MetaData.OutputCollection[output].OutputColumnCollection;
            return Enumerable.Range(0, columns.Count).Select(i => columns[i].Name).ToList();
        }

        static string Property(IDTSCustomPropertyCollection100 properties, string name)
        {
            for (int i = 0; i < properties.Count; i++)
                if (properties[i].Name == name)
                    return properties[i].Value.ToString();
            return null;
        }

        static string InputType(HostPackage package, string column)
        {
            IDTSInputColumnCollection100 columns = package.MetaData.InputCollection[0].InputColumnCollection;
            for (int i = 0; i < columns.Count; i++)
                if (columns[i].Name == column)
                    return Property(columns[i].CustomPropertyCollection, "InputType");
            return null;
        }

        [Fact]
        public void New_MakesTheInputFourOutputsAndTheContactsPin()
        {
            HostPackage package = Host.New(Assembly013, fx.InputCsv);
            Assert.Equal("BusinessCoder Source Input", package.MetaData.InputCollection[0].Name);
            Assert.Equal(new[] { "BusinessCoder Output 1", "BusinessCoder Output 2", "BusinessCoder Output 3", "BusinessCoder Output 4", "Contacts Output" },
                Enumerable.Range(0, 5).Select(i => package.MetaData.OutputCollection[i].Name).ToArray());
        }

        [Fact]
        public void Edit_SavesInputsOutputsPassThroughAndFilters()
        {
            Assert.Equal("CompanyName", InputType(fx.Configured, "Company"));
            Assert.Equal("WebAddress", InputType(fx.Configured, "Web"));
            List<string> names = Columns(fx.Configured, 0);
            foreach (string column in new[] { "Id", "MD_CompanyName", "MD_PostalCode", "MD_Phone", "MD_WebAddress", "MD_EmployeesEstimate", "MD_Results" })
                Assert.Contains(column, names);
            Assert.Equal(new[] { "No Contacts Available" }, Columns(fx.Configured, 4));
            IDTSCustomPropertyCollection100 properties = fx.Configured.MetaData.CustomPropertyCollection;
            Assert.Equal("CustomFilter", Property(properties, "FilterType1"));
            Assert.Equal("[AS13]", Property(properties, "CustomFilter1"));
            // the output tab asked the token service, which holds no contacts package
            Assert.False(fx.ContactsOffered);
        }

        [Fact]
        public void Edit_WithoutAnAttachedInput_ClosesWithTheWarning()
        {
            HostPackage package = Host.New(Assembly013);
            List<string> shown = new List<string>();
            using (WhileModal(f =>
            {
                shown.Add(f.GetType().Name + ":" + f.Text);
                f.DialogResult = DialogResult.OK;
                return true;
            }))
            {
                Assert.False(Host.Edit(package));
            }
            Assert.Contains("MDMessageBox:Input Source Not Connected", shown);
        }

        [Fact]
        public void Edit_OkWithoutALicence_ShowsTheErrorAndKeepsTheEditorOpen()
        {
            HostPackage package = Host.Load(fx.Save(fx.Configured));
            bool okEnabled = true, stillOpen = false;
            string error = null;
            bool done = false;
            using (WhileModal(f =>
            {
                if (f is QuadeVik.MDSSISErrorsForm)
                {
                    okEnabled = ((Button)Field(f, "cmdOk")).Enabled;
                    error = ((ListView)Field(f, "lvErrorStatus")).Items[0].SubItems[2].Text;
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                if (f is QuadeVik.MDStatusForm || done)
                    return false;
                done = true;
                ((ComboBox)Field(f, "cbWebAddress")).Text = "[None]";
                f.BeginInvoke(new Action(() =>
                {
                    Call(f, "cmdOk_Click", null, EventArgs.Empty);
                    stillOpen = f.Visible && f.DialogResult == DialogResult.None;
                    f.DialogResult = DialogResult.Cancel;
                }));
                return true;
            }))
            {
                Assert.False(Host.Edit(package));
            }
            Assert.False(okEnabled);
            Assert.Contains("WebService Date Error", error);
            Assert.True(stillOpen);
            Assert.Equal("WebAddress", InputType(package, "Web"));
        }

        [Fact]
        public void Run_WithoutALicence_StopsAtValidate()
        {
            HostPackage package = Host.Load(fx.Save(fx.Configured));
            Assert.Equal(DTSValidationStatus.VS_ISBROKEN, Host.Validate(package));
            Assert.Contains(package.MetaData.Events, e => e.Kind == "error");
        }

        [Fact]
        public void Run_BehindTheLicenceCheck_FillsAndFiltersTheOutputsFromTheService()
        {
            // Execute is the host's step after Validate: the run starts behind the licence check.
            HostPackage package = Host.Load(fx.Save(fx.Configured));
            List<OutputRows> outputs = Host.Execute(package, new[] { fx.InputCsv }, null);
            OutputRows first = outputs.Single(o => o.Name == "BusinessCoder Output 1");
            OutputRows second = outputs.Single(o => o.Name == "BusinessCoder Output 2");
            Func<OutputRows, object[], string, object> cell = (o, row, col) => row[Array.IndexOf(o.Columns, col)];

            object[] acme = Assert.Single(first.Rows);
            Assert.Equal("1", cell(first, acme, "Id"));
            Assert.Equal("Acme Widgets Inc", cell(first, acme, "MD_CompanyName"));
            Assert.Equal("62701", cell(first, acme, "MD_PostalCode"));
            Assert.Equal("IL", cell(first, acme, "MD_State"));
            Assert.Equal("2175550100", cell(first, acme, "MD_Phone"));
            Assert.Equal("www.acme.example", cell(first, acme, "MD_WebAddress"));
            Assert.Equal("98", cell(first, acme, "MD_EmployeesEstimate"));
            Assert.Contains("AS13", ((string)cell(first, acme, "MD_Results")).Split(','));

            // the rest fall through to output 2 (no filter), each with its own pass-through Id
            Assert.Equal(new[] { "2", "3" }, second.Rows.Select(r => (string)cell(second, r, "Id")).OrderBy(i => i).ToArray());
            object[] zeta = second.Rows.Single(r => (string)cell(second, r, "Id") == "2");
            Assert.Equal("Zeta Co", cell(second, zeta, "MD_CompanyName"));
            Assert.Equal("", cell(second, second.Rows.Single(r => (string)cell(second, r, "Id") == "3"), "MD_Results"));
            // no contacts package: the contacts pin stays empty
            Assert.Empty(outputs.Single(o => o.Name == "Contacts Output").Rows);
        }

        [Fact]
        public void Run_BehindTheLicenceCheck_WithOnlySomeOutputsPrimedInAnotherOrder_KeepsEachOutputsRows()
        {
            // SSIS primes only the attached outputs, in any order: here output 2, then output 1.
            string[][] ids = Tests.Common.Primed.Run(Host.Load(fx.Save(fx.Configured)), fx.InputCsv, "Id", 1, 0);
            Assert.Equal(new[] { "1" }, ids[1]);                        // output 1: filtered on [AS13]
            Assert.Equal(new[] { "2", "3" }, ids[0].OrderBy(i => i));  // output 2: the rest
        }

        [Fact]
        public void Service_BatchesMapBackToTheirRecordsWithContactsOnlyAsAsked()
        {
            BusinessCoderSettings settings = new BusinessCoderSettings();
            settings.Load(null);
            BusinessCoderData data = new BusinessCoderData();
            data.output.OutputContacts = true;
            data.output.MaxContactCount = 1;
            BusinessCoderService service = new BusinessCoderService(data, settings);
            var records = new[] {
                new BusinessCoderService.InputRecord { RecordNumber = 7, CompanyName = "Acme Widgets Inc", CompanyPhone = "2175550100", WebAddress = "acme.example" },
                new BusinessCoderService.InputRecord { RecordNumber = 8, AddressLine1 = "5 Elm St" } };
            List<BusinessCoderService.OutputRecord> outs = BusinessCoderService.GetOutputRecords(
                service.SubmitRequest(records.Select(service.BuildRequestRecord).ToList()));

            Assert.Equal(new[] { 7, 8 }, outs.Select(o => o.RecordNumber).ToArray());
            Assert.Equal("2", outs[0].recordData.Single(f => f.Field == "MD_TotalContacts").Value);
            var contact = Assert.Single(outs[0].contactsData);
            Assert.Equal("2175550100", contact.Single(f => f.Field == "MD_ContactPhone").Value);
            Assert.Equal("7", contact.Single(f => f.Field == "MD_RecordID").Value);
            Assert.Null(outs[1].contactsData);

            data.output.OutputContacts = false;
            outs = BusinessCoderService.GetOutputRecords(service.SubmitRequest(records.Take(1).Select(service.BuildRequestRecord).ToList()));
            Assert.Empty(outs[0].contactsData);
        }

        [Fact]
        public void AdvancedConfiguration_RefusesTheLicenceAndTestsTheServiceBehindIt()
        {
            BusinessCoderSettings settings = new BusinessCoderSettings();
            settings.Load(null);
            BusinessCoderData data = new BusinessCoderData();
            List<string> shown = new List<string>();
            string result = null, version = null;
            using (WhileModal(f =>
            {
                shown.Add(f.GetType().Name);
                if (f is WebServiceTestForm)
                {
                    result = ((TextBox)Field(f, "edBusinessCoder")).Text;
                    version = ((TextBox)Field(f, "edBusinessCoderVersion")).Text;
                }
                f.DialogResult = DialogResult.OK;
                return true;
            }))
            {
                AdvancedConfigurationForm form = new AdvancedConfigurationForm(ref settings, data);
                // the stored transaction size is shown, so OK keeps it
                Assert.Equal(2, ((NumericUpDown)Field(form, "edTransactionSize")).Value);
                // Test: the licence is refused before any request is sent
                Call(form, "cmdTest_Click", null, EventArgs.Empty);
                Assert.DoesNotContain("WebServiceTestForm", shown);
                // the steps behind the licence check: one test request and its result dialog
                form.TestService(settings.License, settings.WSUrl, false, "", "", "", false, 1, 10, 0, "Business Coder (MD Cloud)", false);
                form.Dispose();
            }
            Assert.Equal("MDMessageBox", shown[0]);
            Assert.StartsWith("Success", result);
            Assert.Equal("1.0.0", version);

            // the token service refuses the customer: no package
            Assert.Equal(BusinessCoderTokenService.PackageAvailableInfo(BusinessCoderData.eAction.None), settings.QueryCustomerInfo());
            Assert.Equal(BusinessCoderTokenService.eTokenServerResult.InvalidCustomerId, settings.TokenResult);
        }
    }
}
