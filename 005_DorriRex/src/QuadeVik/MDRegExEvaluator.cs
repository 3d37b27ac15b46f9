/*
 * Rewrites strings with regular-expression search and replace. It uses either one configured
 * pattern or a list of pattern/replacement rows read from a database table over OLE DB. Prepare
 * must run before Evaluate: Prepare fills the rule lists or the single Regex, and Evaluate only
 * reads them. TableStructureValid checks the table first and decides whether columns are taken by
 * the names Search and Replace or as the first two text columns. Failures come back as a false
 * return with a message for GetPrepareError.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data.OleDb;

namespace QuadeVik
{
	public class MDRegExEvaluator
	{
		/// <summary>
		/// Results of TableStructureValid in the order its checks run; the last two both mean the
		/// table can be read.
		/// </summary>
		public enum eTableStructure
		{
			CannotOpenConnection = 0,
			CannotOpenTable,
			StructureInvalid,
			OkayUsingFirstFields,
			OkayUsingNamedFields
		}
		//====================================================================
		private string SingleReplace = "";
		//====================================================================
		private MDSSISSettings.RegularExpression RegExInfo;
		/// <summary>
		/// MultiRegEx and MultiReplace are parallel lists: entry i of one pairs with entry i of the
		/// other, so Prepare fills and clears them together.
		/// </summary>
		private ArrayList MultiRegEx = new ArrayList();
		private ArrayList MultiReplace = new ArrayList();
		private Regex SingleRegEx;
		private RegexOptions Options;
		private string PrepareError = "";
		//====================================================================
		public MDRegExEvaluator(MDSSISSettings.RegularExpression regExInfo_)
		{
			RegExInfo = regExInfo_;
			// The ignore-case choice is read once here, so later changes to the setting do not
			// affect this instance.
			Options = MDSSISSettings.RegularExpressionIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;
		}

		/// <summary>
		/// Returns false and stores a message for GetPrepareError when something fails; the rule
		/// lists are cleared first, and again when reading the table fails.
		/// </summary>
		public bool Prepare()
		{
			PrepareError = "";
			MultiRegEx.Clear();
			MultiReplace.Clear();

			if (RegExInfo.Type == MDSSISSettings.RegularExpression.eType.Table)
			{
				eTableStructure tableStructureResult = TableStructureValid(RegExInfo.Connection, RegExInfo.Table);

				if (tableStructureResult == eTableStructure.CannotOpenConnection)
				{
					PrepareError = string.Format("Could not open DSN connection: \"{0}\".", RegExInfo.Connection);
					return false;
				}

				if (tableStructureResult == eTableStructure.CannotOpenTable)
				{
					PrepareError = string.Format("Could not open table: \"{0}\".", RegExInfo.Table);
					return false;
				}

				if (tableStructureResult == eTableStructure.StructureInvalid)
				{
					PrepareError = string.Format("No Search/Replace fields found in \"{0}\".", RegExInfo.Table);
					return false;
				}

				try
				{
					string firstFieldName = "", secondFieldName = "";

					OleDbConnection connection = new OleDbConnection(RegExInfo.Connection);
					connection.Open();

					if (tableStructureResult == eTableStructure.OkayUsingFirstFields)
					{
						OleDbType oleDbType;

						// Schema rows are scanned in the order returned, and the first two
						// text-typed columns become pattern and replacement. TableStructureValid
						// has already counted at least two such columns.
						System.Data.DataTable columns = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, RegExInfo.Table, null });

						foreach (System.Data.DataRow row in columns.Rows)
						{
							oleDbType = (OleDbType)row["DATA_TYPE"];
							if (firstFieldName == "" && (oleDbType == OleDbType.Char || oleDbType == OleDbType.WChar || oleDbType == OleDbType.VarChar || oleDbType == OleDbType.VarWChar)) firstFieldName = row["COLUMN_NAME"].ToString();
							else if (secondFieldName == "" && (oleDbType == OleDbType.Char || oleDbType == OleDbType.WChar || oleDbType == OleDbType.VarChar || oleDbType == OleDbType.VarWChar)) secondFieldName = row["COLUMN_NAME"].ToString();
						}
					}
					else
					{
						firstFieldName = "Search";
						secondFieldName = "Replace";
					}

					// The table name is quoted with inner quotes doubled; the column names go in
					// as read from the schema or as the fixed names.
					string query = string.Format("SELECT {0}, {1} FROM \"{2}\"", firstFieldName, secondFieldName, RegExInfo.Table.Replace("\"", "\"\""));
					OleDbCommand command = new OleDbCommand(query, connection);
					OleDbDataReader reader = command.ExecuteReader();

					while (reader.Read())
					{
						// Patterns and replacements are trimmed. A pattern that fails to compile,
						// or a cell GetString cannot read as text, throws into the catch below,
						// which discards every rule read so far.
						MultiRegEx.Add(new Regex(reader.GetString(0).Trim(), Options));
						MultiReplace.Add(reader.GetString(1).Trim());
					}

					reader.Close();
					connection.Close();
				}
				catch (Exception exc)
				{
					MultiRegEx.Clear();
					MultiReplace.Clear();
					PrepareError = exc.Message;
					return false;
				}
			}
			else if (RegExInfo.Search != "")
			{
				try
				{
					SingleRegEx = new Regex(RegExInfo.Search, Options);
					SingleReplace = RegExInfo.Replace;

				}
				catch (Exception exc)
				{
					PrepareError = exc.Message;
					return false;
				}
			}

			return true;
		}

		public string Evaluate(string value_)
		{
			if (RegExInfo.Type == MDSSISSettings.RegularExpression.eType.Table)
			{
				// Rules run in table row order, each on the output of the one before, so rows "a"
				// to "b" and then "b" to "c" turn "a" into "c".
				for (int i = 0; i < MultiRegEx.Count; ++i)
					value_ = ((Regex)MultiRegEx[i]).Replace(value_, (string)MultiReplace[i]);

				return value_;
			}
			else if (SingleRegEx != null)
				return SingleRegEx.Replace(value_, SingleReplace);
			else
				return value_;
		}

		public string GetPrepareError()
		{
			return PrepareError;
		}

		public static eTableStructure TableStructureValid(string connection_, string table_)
		{
			OleDbConnection connection;

			try
			{
				connection = new OleDbConnection(connection_);
				connection.Open();
			}
			catch (Exception)
			{
				return eTableStructure.CannotOpenConnection;
			}

			bool foundTable = false;
			try
			{
				System.Data.DataTable tables = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
				// The table name must match exactly, case included, after trimming the name from
				// the schema.
				foreach (System.Data.DataRow row in tables.Rows) foundTable |= row["TABLE_NAME"].ToString().Trim() == table_;
				if (!foundTable)
				{
					connection.Close();
					return eTableStructure.CannotOpenTable;
				}
			}
			catch (Exception)
			{
				connection.Close();
				return eTableStructure.CannotOpenTable;
			}

			try
			{
				int fieldCountSupported = 0;
				bool supportsSearch = false, supportsReplace = false;

				System.Data.DataTable columns = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, table_, null });

				foreach (System.Data.DataRow row in columns.Rows)
				{
					OleDbType oleDbType = (OleDbType)row["DATA_TYPE"];

					// Column names are compared in upper case, so Search and Replace are found in
					// any casing, but only as Char, WChar, VarChar or VarWChar columns.
					supportsSearch |= row["COLUMN_NAME"].ToString().ToUpper() == "SEARCH" &&
						(oleDbType == OleDbType.Char || oleDbType == OleDbType.WChar || oleDbType == OleDbType.VarChar || oleDbType == OleDbType.VarWChar);

					supportsReplace |= row["COLUMN_NAME"].ToString().ToUpper() == "REPLACE" &&
						(oleDbType == OleDbType.Char || oleDbType == OleDbType.WChar || oleDbType == OleDbType.VarChar || oleDbType == OleDbType.VarWChar);

					if (oleDbType == OleDbType.Char || oleDbType == OleDbType.WChar || oleDbType == OleDbType.VarChar || oleDbType == OleDbType.VarWChar)
						++fieldCountSupported;
				}

				connection.Close();

				// Named columns win over position. For example, columns Id (integer), Pattern and
				// Result (both text) give two text columns with no Search/Replace pair, so the
				// result is OkayUsingFirstFields. A single text column gives StructureInvalid.
				if (supportsSearch && supportsReplace) return eTableStructure.OkayUsingNamedFields;
				else if (fieldCountSupported >= 2) return eTableStructure.OkayUsingFirstFields;
				else return eTableStructure.StructureInvalid;
			}
			catch (Exception)
			{
				connection.Close();
				return eTableStructure.CannotOpenTable;
			}
		}
	}
}
