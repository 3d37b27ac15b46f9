// The example host's package file: the stand-in's own plain XML (component class, custom
// properties, inputs with their upstream columns, outputs, columns, variables, connections).
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;

namespace ExampleHost
{
	public static class PackageFile
	{
		static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		public static void Save(HostPackage package, string file)
		{
			DtsComponentMetaData m = package.MetaData;
			XElement component = new XElement("Component", Object(m),
				new XAttribute("Class", m.ComponentClassID), new XAttribute("ContactInfo", m.ContactInfo ?? ""),
				new XAttribute("Version", m.Version), new XAttribute("LastID", m.LastID),
				Properties(m.CustomPropertyCollection),
				m.RuntimeConnectionCollection.Select(c => new XElement("RuntimeConnection", Object(c), new XAttribute("ConnectionManagerID", c.ConnectionManagerID ?? ""))),
				m.InputCollection.Select(i => new XElement("Input", Object(i), new XAttribute("IsAttached", i.IsAttached),
					Properties(i.CustomPropertyCollection),
					i.UpstreamColumns.Select(c => Column("UpstreamColumn", c)),
					i.InputColumnCollection.Select(c => Column("InputColumn", c, new XAttribute("UsageType", c.UsageType))))),
				m.OutputCollection.Select(o => new XElement("Output", Object(o),
					new XAttribute("SynchronousInputID", o.SynchronousInputID), new XAttribute("ExclusionGroup", o.ExclusionGroup),
					new XAttribute("IsErrorOut", o.IsErrorOut), new XAttribute("IsSorted", o.IsSorted),
					Properties(o.CustomPropertyCollection),
					o.OutputColumnCollection.Select(c => Column("OutputColumn", c)))));
			XElement root = new XElement("Package",
				new XElement("Variables", package.Package.Variables.Cast<Variable>().Select(v => new XElement("Variable",
					new XAttribute("Namespace", v.Namespace), new XAttribute("Name", v.Name), new XAttribute("ReadOnly", v.ReadOnly), Value(v.Value)))),
				new XElement("Connections", package.Package.Connections.Select(c => new XElement("Connection",
					new XAttribute("ID", c.ID), new XAttribute("Name", c.Name), new XAttribute("CreationName", c.CreationName),
					new XAttribute("ConnectionString", c.ConnectionString ?? "")))),
				component);
			using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(file, new System.Xml.XmlWriterSettings { Indent = true, NewLineHandling = System.Xml.NewLineHandling.Entitize }))
				root.Save(writer);
		}

		public static HostPackage Load(string file)
		{
			XElement root = XElement.Load(file, LoadOptions.PreserveWhitespace);
			HostPackage package = new HostPackage();
			foreach (XElement v in root.Element("Variables").Elements())
				package.Package.Variables.Add((string)v.Attribute("Name"), (bool)v.Attribute("ReadOnly"), (string)v.Attribute("Namespace"), ValueOf(v));
			foreach (XElement c in root.Element("Connections").Elements())
			{
				ConnectionManager cm = package.Package.Connections.Add((string)c.Attribute("CreationName"));
				cm.ID = (string)c.Attribute("ID");
				cm.Name = (string)c.Attribute("Name");
				cm.ConnectionString = (string)c.Attribute("ConnectionString");
			}
			XElement e = root.Element("Component");
			DtsComponentMetaData m = new DtsComponentMetaData();
			Object(m, e);
			m.ComponentClassID = (string)e.Attribute("Class");
			m.ContactInfo = (string)e.Attribute("ContactInfo");
			m.Version = (int)e.Attribute("Version");
			Properties(m.CustomPropertyCollection, e);
			foreach (XElement c in e.Elements("RuntimeConnection"))
			{
				DtsRuntimeConnection rc = (DtsRuntimeConnection)m.RuntimeConnectionCollection.New();
				Object(rc, c);
				rc.ConnectionManagerID = (string)c.Attribute("ConnectionManagerID");
				if (package.Package.Connections.Contains(rc.ConnectionManagerID))
					rc.ConnectionManager = package.Package.Connections[rc.ConnectionManagerID];
			}
			foreach (XElement i in e.Elements("Input"))
			{
				DtsInput input = (DtsInput)m.InputCollection.New();
				Object(input, i);
				input.IsAttached = (bool)i.Attribute("IsAttached");
				Properties(input.CustomPropertyCollection, i);
				foreach (XElement c in i.Elements("UpstreamColumn"))
					input.UpstreamColumns.Add(Column(new DtsOutputColumn(m), c));
				foreach (XElement c in i.Elements("InputColumn"))
					Column((DtsInputColumn)input.InputColumnCollection.New(), c).UsageType = (DTSUsageType)Enum.Parse(typeof(DTSUsageType), (string)c.Attribute("UsageType"));
			}
			foreach (XElement o in e.Elements("Output"))
			{
				DtsOutput output = (DtsOutput)m.OutputCollection.New();
				Object(output, o);
				output.SynchronousInputID = (int)o.Attribute("SynchronousInputID");
				output.ExclusionGroup = (int)o.Attribute("ExclusionGroup");
				output.IsErrorOut = (bool)o.Attribute("IsErrorOut");
				output.IsSorted = (bool)o.Attribute("IsSorted");
				Properties(output.CustomPropertyCollection, o);
				foreach (XElement c in o.Elements("OutputColumn"))
					Column((DtsOutputColumn)output.OutputColumnCollection.New(), c);
			}
			m.LastID = (int)e.Attribute("LastID");
			package.MetaData = m;
			return package;
		}

		static object[] Object(DtsObject o)
		{
			return new object[] { new XAttribute("ID", o.ID), new XAttribute("Name", o.Name ?? ""), new XAttribute("Description", o.Description ?? "") };
		}

		static void Object(DtsObject o, XElement e)
		{
			o.ID = (int)e.Attribute("ID");
			o.Name = (string)e.Attribute("Name");
			o.Description = (string)e.Attribute("Description");
		}

		static XElement Column(string name, DtsColumn c, params object[] more)
		{
			return new XElement(name, Object(c), more,
				new XAttribute("LineageID", c.LineageID), new XAttribute("DataType", c.DataType), new XAttribute("Length", c.Length),
				new XAttribute("Precision", c.Precision), new XAttribute("Scale", c.Scale), new XAttribute("CodePage", c.CodePage),
				new XAttribute("MappedColumnID", c.MappedColumnID), new XAttribute("SortKeyPosition", c.SortKeyPosition),
				new XAttribute("ErrorRowDisposition", c.ErrorRowDisposition), new XAttribute("TruncationRowDisposition", c.TruncationRowDisposition),
				new XAttribute("UpstreamComponentName", c.UpstreamComponentName ?? ""),
				Properties(c.CustomPropertyCollection));
		}

		static T Column<T>(T c, XElement e) where T : DtsColumn
		{
			Object(c, e);
			c.LineageID = (int)e.Attribute("LineageID");
			c.DataType = (DataType)Enum.Parse(typeof(DataType), (string)e.Attribute("DataType"));
			c.Length = (int)e.Attribute("Length");
			c.Precision = (int)e.Attribute("Precision");
			c.Scale = (int)e.Attribute("Scale");
			c.CodePage = (int)e.Attribute("CodePage");
			c.MappedColumnID = (int)e.Attribute("MappedColumnID");
			c.SortKeyPosition = (int)e.Attribute("SortKeyPosition");
			c.ErrorRowDisposition = (DTSRowDisposition)Enum.Parse(typeof(DTSRowDisposition), (string)e.Attribute("ErrorRowDisposition"));
			c.TruncationRowDisposition = (DTSRowDisposition)Enum.Parse(typeof(DTSRowDisposition), (string)e.Attribute("TruncationRowDisposition"));
			c.UpstreamComponentName = (string)e.Attribute("UpstreamComponentName");
			Properties(c.CustomPropertyCollection, e);
			return c;
		}

		static XElement Properties(DtsCustomPropertyCollection properties)
		{
			return new XElement("Properties", properties.Select(p => new XElement("Property", Object(p),
				new XAttribute("TypeConverter", p.TypeConverter ?? ""), new XAttribute("UITypeEditor", p.UITypeEditor ?? ""),
				new XAttribute("ExpressionType", p.ExpressionType), new XAttribute("EncryptionRequired", p.EncryptionRequired),
				new XAttribute("ContainsID", p.ContainsID), new XAttribute("State", p.State), Value(p.Value))));
		}

		static void Properties(DtsCustomPropertyCollection properties, XElement owner)
		{
			foreach (XElement e in owner.Element("Properties").Elements())
			{
				DtsCustomProperty p = (DtsCustomProperty)properties.New();
				Object(p, e);
				p.TypeConverter = (string)e.Attribute("TypeConverter");
				p.UITypeEditor = (string)e.Attribute("UITypeEditor");
				p.ExpressionType = (DTSCustomPropertyExpressionType)Enum.Parse(typeof(DTSCustomPropertyExpressionType), (string)e.Attribute("ExpressionType"));
				p.EncryptionRequired = (bool)e.Attribute("EncryptionRequired");
				p.ContainsID = (bool)e.Attribute("ContainsID");
				p.State = (DTSPersistState)Enum.Parse(typeof(DTSPersistState), (string)e.Attribute("State"));
				p.Value = ValueOf(e);
			}
		}

		/// <summary>A value as its type and text; an enum is kept as its number, as a COM variant keeps it.</summary>
		static object[] Value(object value)
		{
			if (value == null)
				return new object[] { new XAttribute("Type", "null") };
			if (value.GetType().IsEnum)
				value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
			string text = value is DateTime d ? d.ToString("o") : value is byte[] b ? Convert.ToBase64String(b) : Convert.ToString(value, Invariant);
			return new object[] { new XAttribute("Type", value.GetType().FullName), text };
		}

		static object ValueOf(XElement e)
		{
			string type = (string)e.Attribute("Type");
			string text = e.Value;
			switch (type)
			{
				case "null": return null;
				case "System.String": return text;
				case "System.DateTime": return DateTime.Parse(text, Invariant, DateTimeStyles.RoundtripKind);
				case "System.Byte[]": return Convert.FromBase64String(text);
				default: return Convert.ChangeType(text, Type.GetType(type, true), Invariant);
			}
		}
	}
}
