// CSV files for the example host: the first line names the columns; fields may be quoted
// ("..." with "" for a quote) and then hold commas and line breaks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ExampleHost
{
	public static class Csv
	{
		/// <summary>The rows of the file, the header first.</summary>
		public static List<string[]> Read(string file)
		{
			string text = File.ReadAllText(file);
			List<string[]> rows = new List<string[]>();
			List<string> row = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false, any = false;
			for (int i = 0; i < text.Length; ++i)
			{
				char ch = text[i];
				if (quoted)
				{
					if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"')
						field.Append(text[++i]);
					else if (ch == '"')
						quoted = false;
					else
						field.Append(ch);
				}
				else if (ch == '"')
					quoted = any = true;
				else if (ch == ',')
				{
					row.Add(field.ToString());
					field.Clear();
				}
				else if (ch == '\n' || ch == '\r')
				{
					if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
						++i;
					row.Add(field.ToString());
					// A blank line holds no row.
					if (any || row.Count > 1)
						rows.Add(row.ToArray());
					row.Clear();
					field.Clear();
					any = false;
				}
				else
				{
					field.Append(ch);
					any = true;
				}
			}
			if (any || field.Length > 0 || row.Count > 0)
			{
				row.Add(field.ToString());
				rows.Add(row.ToArray());
			}
			if (rows.Count == 0)
				throw new InvalidDataException(file + " has no header line.");
			return rows;
		}

		public static void Write(string file, string[] columns, IEnumerable<object[]> rows)
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine(string.Join(",", columns.Select(Field)));
			foreach (object[] row in rows)
				text.AppendLine(string.Join(",", row.Take(columns.Length).Select(v => Field(Format(v)))));
			File.WriteAllText(file, text.ToString());
		}

		static string Format(object value)
		{
			if (value == null)
				return "";
			if (value is DateTime d)
				return d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
			if (value is byte[] b)
				return Convert.ToBase64String(b);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		static string Field(string s)
		{
			return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
		}
	}
}
