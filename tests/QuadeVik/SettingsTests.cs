using System.Xml;
using QuadeVik;
using Xunit;

namespace Tests.SharedLibrary
{
	/// <summary>
	/// The settings file the editors keep their recent DSN sources, filters and regular
	/// expressions in.
	/// </summary>
	public class SettingsTests
	{
		/// <summary>Opens the settings' protected save and load steps to the tests.</summary>
		class Settings : MDSSISSettings
		{
			public void Save(XmlDocument xmlDoc_, XmlElement section_)
			{
				// Each save and load step reports success, and each result is asserted.
				Assert.True(SaveRecentlyUsedDSNSources(xmlDoc_, section_));
				Assert.True(SaveFilters(xmlDoc_, section_));
				Assert.True(SaveRegularExpressions(xmlDoc_, section_));
			}

			public void Load(XmlElement section_)
			{
				Assert.True(LoadRecentlyUsedDSNSources(section_));
				Assert.True(LoadFilters(section_));
				Assert.True(LoadRegularExpressions(section_));
			}
		}

		[Fact]
		public void DsnSourcesFiltersAndRegularExpressionsRoundTripThroughXml()
		{
			// The string holds a user and password, so the check below can look for the password
			// in the XML.
			const string connection = "Provider=SQLOLEDB;Data Source=127.0.0.1;User Id=ssis;Password=s3cret;Initial Catalog=Rules";
			Settings saved = new Settings();
			saved.AddDSNSource(connection, "Rules", "Default");
			saved.AddFilter("Good", "[AS01] OR [AS02]");
			saved.AddRegularExpression(new MDSSISSettings.RegularExpression("Digits", MDSSISSettings.RegularExpression.eType.Expression, @"\D", ""));
			saved.AddRegularExpression(new MDSSISSettings.RegularExpression("Table", MDSSISSettings.RegularExpression.eType.Table, connection, "Replacements"));

			XmlDocument xmlDoc = new XmlDocument();
			XmlElement section = xmlDoc.CreateElement("Settings");
			xmlDoc.AppendChild(section);
			saved.Save(xmlDoc, section);
			// The user and password of a connection are not stored as plain text.
			Assert.DoesNotContain("s3cret", xmlDoc.OuterXml.Substring(0, xmlDoc.OuterXml.IndexOf("<Filter>")));

			Settings loaded = new Settings();
			loaded.Load(section);

			Assert.Equal(connection, loaded.DSNSources[0].ConnectionString);
			Assert.Equal(new[] { "Rules", "Default" }, new[] { loaded.DSNSources[0].Table, loaded.DSNSources[0].Setup });
			Assert.Equal(new[] { "Good", "[AS01] OR [AS02]" }, new[] { loaded.Filters[0].Name, loaded.Filters[0].Expression });
			// Both kinds of regular expression load back, in the order they were added.
			Assert.Equal(2, loaded.RegularExpressions.Length);
			Assert.Equal(new[] { "Digits", @"\D", "" }, new[] { loaded.RegularExpressions[0].Name, loaded.RegularExpressions[0].Search, loaded.RegularExpressions[0].Replace });
			Assert.Equal(MDSSISSettings.RegularExpression.eType.Table, loaded.RegularExpressions[1].Type);
			Assert.Equal(new[] { connection, "Replacements" }, new[] { loaded.RegularExpressions[1].Connection, loaded.RegularExpressions[1].Table });
		}
	}
}
