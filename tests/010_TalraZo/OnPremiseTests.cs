using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using QuadeVik;
using TalraZo;
using Xunit;

namespace Tests.TalraZo
{
    // On-premise addresses: the country routing and the address engine (mdGlobalAddr stand-in).
    [Collection("TalraZo")]
    public class OnPremiseTests
    {
        readonly GlobalVerifyFixture fx;

        public OnPremiseTests(GlobalVerifyFixture fixture)
        {
            fx = fixture;
        }

        GlobalVerifyData Data()
        {
            GlobalVerifyData data = new GlobalVerifyData();
            data.LoadFromMetaData(fx.Configured.MetaData, null);
            return data;
        }

        static GlobalVerifySettings Settings()
        {
            GlobalVerifySettings settings = new GlobalVerifySettings();
            // Load(null) reads the settings file the fixture wrote.
            settings.Load(null);
            return settings;
        }

        [Fact]
        public void OnPremiseRun_BehindTheEngineLicence_VerifiesAddressesThroughTheEngine()
        {
            GlobalOnPremiseAddr addr = new GlobalOnPremiseAddr(Data(), Settings());
            // The engine takes no key here: the run stops at its licence.
            Assert.False(addr.InitializeGlobalAddr(fx.Configured.MetaData));

            // Behind that check: the engine with its data path loaded.
            mdGlobalAddr engine = new mdGlobalAddr();
            engine.SetPathToGlobalAddrFiles(fx.DataPath);
            Assert.Equal(eReturnCode.eOk, engine.InitializeDataFiles());
            // The loaded engine is put into the private field mdGA to get past the licence step. A
            // rename of that field makes GetField return null and SetValue throw.
            typeof(GlobalOnPremiseAddr).GetField("mdGA", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(addr, engine);

            // Id 7 must come back unchanged on the output record.
            addr.FillOnPremiseBucket(new InputRecord
            {
                Id = 7,
                InputFields = new List<global::TalraZo.RecField> { new global::TalraZo.RecField("AddressLine1", "12 High Street"), new global::TalraZo.RecField("Locality", "Springfield"), new global::TalraZo.RecField("Country", "US") }
            });
            Assert.True(addr.SubmitRecordSet(fx.Configured.MetaData));

            OutputRecord result = addr.OutputRecords[0];
            Assert.Equal(7, result.Id);
            Assert.Equal("AE01", result.Results);
            Assert.Equal("12", result.OutputFields.Find(f => f.Field == "OutPremisesNumber").Value);
            Assert.Equal("High Street", result.OutputFields.Find(f => f.Field == "OutThoroughfare").Value);
            Assert.Equal("US", result.OutputFields.Find(f => f.Field == "OutCountryISO3166_1_Alpha2").Value);
        }

        [Fact]
        public void AdvancedTest_FindsTheEngineButItRefusesTheKey_AndShowsTheResults()
        {
            // The Test button's steps after its licence check: the DLL check, the engine test, the
            // results dialog.
            Assert.Null(Settings().CheckForRequiredDlls());
            string result, build;
            // An empty key: the engine is found but refuses the key.
            Assert.False(new GlobalOnPremiseProcess().TestOnPremiseSrv(fx.DataPath, "", out result, out build));
            Assert.Equal("mdGlobalAddr license key is not valid", result);

            ConfigurationTestForm.ConfigurationTest test = new ConfigurationTestForm.ConfigurationTest();
            // The "#" prefix on the result is what this test expects to make the row show the
            // error icon (image index 2).
            test.SetWebServInfo("GlobalAddress(On Premise)", "#" + result);
            ConfigurationTestForm form = new ConfigurationTestForm(test);
            ListView services = (ListView)GlobalVerifyTests.Field(form, "lvServices");
            // The timer answers the dialog with OK, so ShowDialog returns.
            using (GlobalVerifyTests.WhileModal(f => { f.DialogResult = DialogResult.OK; return true; }))
            {
                form.ShowDialog();
            }
            Assert.Equal(2, services.Items[0].ImageIndex); // the error icon
            Assert.Equal("GlobalAddress(On Premise)", services.Items[0].SubItems[1].Text);
        }

        /// <summary>
        /// US (two letters), 124 (numeric) and UNITED STATES must all route on premise. GBR is not
        /// selected, and U matches no country.
        /// </summary>
        [Theory]
        [InlineData("US", true)]
        [InlineData("GBR", false)]
        [InlineData("124", true)]
        [InlineData("UNITED STATES", true)]
        [InlineData("U", false)]
        public void CountryRouting_SendsTheSelectedCountriesOnPremise(string country, bool onPremise)
        {
            // The ISO tables are loaded into the static IsoConverter before each case; the routing
            // reads them.
            ResourceManager resources = new ResourceManager("TalriRex.Properties.Resources", typeof(GlobalVerify).Assembly);
            IsoConverter.LoadIsoResourceDataFromFile(resources.GetString("CountryIsoList"));
            IsoConverter.LoadOldCountryResourceFromFile(resources.GetString("Country"));
            // the fixture's settings select USA and CAN
            GlobalOnPremiseProcess process = new GlobalOnPremiseProcess(Data(), Settings());
            Assert.Equal(onPremise, process.IsOpSelectedCountry(country));
        }
    }
}
