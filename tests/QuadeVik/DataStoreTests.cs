using System.Collections.Generic;
using System.Xml;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;
using QuadeVik;
using Xunit;

namespace Tests.SharedLibrary
{
	/// <summary>
	/// The data store rules every part's Data class saves and loads its mappings with.
	/// </summary>
	public class DataStoreTests
	{
		/// <summary>Opens the data store's protected save and load steps to the tests.</summary>
		class Store : MDSSISDataStore
		{
			public void SaveInputs(DtsComponentMetaData metaData_, Dictionary<string, string> inputs_)
			{
				// The design-time component wraps the same metadata that is passed in.
				SaveInputFieldsToMetaData(metaData_, new DesigntimeComponent(new PipelineComponent { ComponentMetaData = metaData_ }), inputs_);
			}

			public Dictionary<string, string> LoadInputs(DtsComponentMetaData metaData_)
			{
				// Starts as null; the load step fills it through the ref.
				Dictionary<string, string> inputs_ = null;
				LoadInputFieldsFromMetaData(metaData_, ref inputs_);
				return inputs_;
			}

			public void SaveOutputs(XmlDocument xmlDoc_, XmlElement section_, OutputField[] fields_, string[] labels_)
			{
				SaveOutputFieldsToXml(xmlDoc_, section_, fields_, labels_);
			}

			public void LoadOutputs(XmlElement section_, OutputField[] fields_, string[] labels_)
			{
				LoadOutputFieldsFromXml(section_, fields_, labels_);
			}
		}

		[Fact]
		public void InputMappingRoundTripsThroughTheMetaData()
		{
			DtsComponentMetaData metaData = new DtsComponentMetaData();
			DtsInput input = (DtsInput)metaData.InputCollection.New();
			input.AddUpstreamColumn("Source", "FullName", DataType.DT_WSTR, 50, 0, 0, 0);
			input.AddUpstreamColumn("Source", "Zip", DataType.DT_WSTR, 10, 0, 0, 0);
			// "Unused" has no label, so no input column is made for it. Only FullName and Zip are
			// expected, giving a count of 2.
			input.AddUpstreamColumn("Source", "Unused", DataType.DT_WSTR, 10, 0, 0, 0);

			// Two labels on one column are kept together in its InputType property.
			Dictionary<string, string> saved = new Dictionary<string, string> { { "Name", "FullName" }, { "Company", "FullName" }, { "PostalCode", "Zip" } };
			Store store = new Store();
			store.SaveInputs(metaData, saved);

			Assert.Equal(2, input.InputColumnCollection.Count);
			Assert.Equal(saved, store.LoadInputs(metaData));
		}

		[Fact]
		public void OutputFieldsRoundTripThroughXml()
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement section = xmlDoc.CreateElement("Settings");
			xmlDoc.AppendChild(section);
			// Labels pair with the fields by index.
			string[] labels = { "OutCity", "OutLatitude", "OutUnused" };
			MDSSISDataStore.OutputField[] saved = {
				new MDSSISDataStore.OutputField("City", DataType.DT_WSTR, 35),
				new MDSSISDataStore.OutputField("Latitude", DataType.DT_R8, 0),
				new MDSSISDataStore.OutputField("", DataType.DT_WSTR, 10) };

			Store store = new Store();
			store.SaveOutputs(xmlDoc, section, saved, labels);
			// These start with other types, sizes and names, so the asserts can only pass if the
			// values come from the XML. "Old" shows that a field missing from the XML loses its
			// name.
			MDSSISDataStore.OutputField[] loaded = {
				new MDSSISDataStore.OutputField(DataType.DT_STR, 1),
				new MDSSISDataStore.OutputField(DataType.DT_STR, 1),
				new MDSSISDataStore.OutputField("Old", DataType.DT_I4, 4) };
			store.LoadOutputs(section, loaded, labels);

			Assert.Equal(new[] { "City", "Latitude" }, new[] { loaded[0].FieldName, loaded[1].FieldName });
			Assert.Equal(new[] { DataType.DT_WSTR, DataType.DT_R8 }, new[] { loaded[0].DataType, loaded[1].DataType });
			Assert.Equal(new[] { 35, 0 }, new[] { loaded[0].Size, loaded[1].Size });
			// A field saved without a name is not written, so loading clears the name it had.
			Assert.Equal("", loaded[2].FieldName);
		}
	}
}
