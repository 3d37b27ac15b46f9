using System;
using System.Xml;

namespace SetConfigSetting
{
	class SetConfigSetting
	{
		static int Main(string[] args)
		{
			bool override_setting = false; // override existing setting
			XmlDocument doc = new XmlDocument();
			// Without a resolver, Load does not fetch external DTDs or entities the file
			// references.
			doc.XmlResolver = null;

			// Check usage and arg count
			if ((args.Length != 3 && args.Length != 4) ||
				(args.Length == 4 && args[3].ToUpper() != "/O"))
			{
				System.Console.WriteLine("Usage: SetConfigSetting <xml file> <property> <value>");
				System.Console.WriteLine("  <xml file>  [required] The XML file that will be modified");
				System.Console.WriteLine("  <property>  [required] The property to change. Use / to denote hiearchy");
				System.Console.WriteLine("  <value>     [required] Value to set");
				System.Console.WriteLine();
				System.Console.WriteLine("  <option> can be /O to override exising setting (default is to not)");
				return 1;
			}

			// Get commandline args
			String file = args[0];
			String name = args[1];
			String value = args[2];

			if (args.Length == 4 && args[3].ToUpper() == "/O")
			{
				override_setting = true;
			}

			// Open XML document
			try
			{
				doc.Load(file);
			}
			catch (Exception e)
			{
				System.Console.WriteLine("Could not open {0}: {1}", file, e.Message);
				return 1;
			}

			// Walk XML structure to node if exists, or create it if it doesn't.
			try
			{
				// Split based on /
				String[] nodenames = name.Split('/');

				// Start at root, progress through node names
				XmlElement node = (XmlElement)doc.SelectSingleNode(nodenames[0]);
				// The first segment is an XPath from the document, so it must name the root
				// element. If nothing matches, node is null and the loop throws into the catch
				// below.
				for (int i = 1; i < nodenames.Length; i++)
				{
					// Find child node (a direct child only)
					XmlNode tmp = node.SelectSingleNode(nodenames[i]);
					if (tmp == null)
					{
						// Create node if not found
						node = (XmlElement)node.AppendChild(doc.CreateElement(nodenames[i]));
					}
					else
					{
						node = (XmlElement)tmp;
					}
				}

				// Write the value to the xml document
				if (node.InnerText == null || node.InnerText == "" || override_setting)
				{
					// Whitespace-only text counts as an existing value. Setting InnerText replaces
					// any child elements.
					node.InnerText = value;
				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine("Error locating node {0}: {1}", name, e.Message);
				return 1;
			}

			// Write to file
			try
			{
				// The file is rewritten even when the value was kept.
				doc.Save(file);
			}
			catch (Exception e)
			{
				System.Console.WriteLine("Error writing to file {0}: {1}", file, e.Message);
				return 1;
			}

			// Zero is returned whether or not the value was written.
			return 0;
		}
	}
}
