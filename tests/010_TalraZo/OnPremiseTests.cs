using System.Collections.Generic;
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
            typeof(GlobalOnPremiseAddr).GetField("mdGA", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(addr, engine);

            addr.FillOnPremiseBucket(new InputRecord
            {
                Id = 7,
                InputFields = new List<RecField> { new RecField("AddressLine1", "12 High Street"), new RecField("Locality", "Springfield"), new RecField("Country", "US") }
            });
            Assert.True(addr.SubmitRecordSet(fx.Configured.MetaData));

            OutputRecord result = addr.OutputRecords[0];
            Assert.Equal(7, result.Id);
            Assert.Equal("AE01", result.Results);
            Assert.Equal("12", result.OutputFields.Find(f => f.Field == "OutPremisesNumber").Value);
            Assert.Equal("High Street", result.OutputFields.Find(f => f.Field == "OutThoroughfare").Value);
            Assert.Equal("US", result.OutputFields.Find(f => f.Field == "OutCountryISO3166_1_Alpha2").Value);
        }

        [Theory]
        [InlineData("US", true)]
        [InlineData("GBR", false)]
        [InlineData("124", true)]
        [InlineData("UNITED STATES", true)]
        [InlineData("U", false)]
        public void CountryRouting_SendsTheSelectedCountriesOnPremise(string country, bool onPremise)
        {
            ResourceManager resources = new ResourceManager("TalriRex.Properties.Resources", typeof(GlobalVerify).Assembly);
            IsoConverter.LoadIsoResourceDataFromFile(resources.GetString("CountryIsoList"));
            IsoConverter.LoadOldCountryResourceFromFile(resources.GetString("Country"));
            // the fixture's settings select USA and CAN
            GlobalOnPremiseProcess process = new GlobalOnPremiseProcess(Data(), Settings());
            Assert.Equal(onPremise, process.IsOpSelectedCountry(country));
        }
    }
}
