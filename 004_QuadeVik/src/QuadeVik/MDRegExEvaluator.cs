/*
 * Builds regex search-and-replace rules and applies them to strings. A caller constructs an
 * evaluator from one stored expression, calls Prepare, checks its result, and reads
 * GetPrepareError if it failed, then calls Evaluate for each value. For a table source, Prepare
 * first asks TableStructureValid whether the OLE DB connection, the table and two text columns
 * exist. It then reads every row into parallel lists of compiled patterns and replacement strings.
 * Otherwise it compiles the single pattern held on the settings object, and Evaluate only reads
 * what Prepare built.
 */
using Microsoft.SqlServer.Dts.Runtime;

using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using System.Windows.Forms;

namespace QuadeVik
{
  public class MDRegExEvaluator
  {
    // CLASS TableStructureValid ENUMERICALS
    public enum eTableStructure {
      CannotOpenConnection,
      CannotOpenTable,
      StructureInvalid,
      /// <summary>
      /// Two or more text columns exist but not both Search and Replace, so Prepare takes the first
      /// two text columns it meets.
      /// </summary>
      OkayUsingFirstFields,
      /// <summary>
      /// Both a Search and a Replace text column exist, matched in any case; this wins over the
      /// positional choice.
      /// </summary>
      OkayUsingNamedFields
    };

    // CLASS MDRegExEvaluator DATA MEMBERS
    private MDSSISSettings.RegularExpression RegExInfo;
    /// <summary>
    /// Parallel lists filled in table row order: entry i of MultiReplace is the replacement for the
    /// pattern at entry i of MultiRegEx, so both are added to and cleared together.
    /// </summary>
    private ArrayList MultiRegEx = new ArrayList();
    private ArrayList MultiReplace = new ArrayList();
    /// <summary>
    /// Used only when the expression is not a table source; while it is null, Evaluate returns its
    /// input unchanged.
    /// </summary>
    private Regex SingleRegEx;
    private string SingleReplace = "";
    private RegexOptions Options;
    private string PrepareError = "";

    // CLASS MDRegExEvaluator CONSTRUCTOR
    public MDRegExEvaluator( MDSSISSettings.RegularExpression regExInfo_ )
      {
        RegExInfo = regExInfo_;
        // Case sensitivity is fixed here from a static setting, so every pattern compiled later by
        // Prepare uses the value read at construction.
        Options = ( MDSSISSettings.RegularExpressionIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None );
      }

    // CLASS MDRegExEvaluator FUNCTIONS
    public bool Prepare()
      {
        // Reset the error message.
        PrepareError = "";
        // Clearing keeps a repeated Prepare from appending a second copy of the table's rules.
        MultiRegEx.Clear();
        MultiReplace.Clear();

        // Check that the regular expression structure is valid.
        if ( RegExInfo.Type == MDSSISSettings.eRegExType.TableSource )
        {
          // 1a. Check that we can open the connection.
          eTableStructure structureValid = TableStructureValid( RegExInfo.Connection, RegExInfo.Table );
          if ( structureValid == eTableStructure.CannotOpenConnection )
          {
            PrepareError = string.Format( "Could not open DSN connection: \"{0}\".", RegExInfo.Connection );
            return false;
          }
          else if ( structureValid == eTableStructure.CannotOpenTable )
          {
            PrepareError = string.Format( "Could not open table: \"{0}\".", RegExInfo.Table );
            return false;
          }
          else if ( structureValid == eTableStructure.StructureInvalid )
          {
            PrepareError = string.Format( "No Search/Replace fields found in \"{0}\".", RegExInfo.Table );
            return false;
          }

          // 2a. Get Data From Table
          try
          {
            string searchField = "";
            string replaceField = "";

            // 2a1. Open ADO Connection
            OleDbConnection connection = new OleDbConnection( RegExInfo.Connection );
            connection.Open();

            // The first text column in schema order becomes the search column and the next one the
            // replacement column; the continue stops one column from filling both. Example:
            // columns Id (int), Pattern (varchar), Result (nvarchar) give search Pattern and
            // replace Result.
            if ( structureValid == eTableStructure.OkayUsingFirstFields )
            {
              // If the search and replace fields aren't named, use the first two appropriate (alphanumeric) fields.
              DataTable tableColumnInfo = connection.GetOleDbSchemaTable( OleDbSchemaGuid.Columns,
                                                                          new object[] { null, null, RegExInfo.Table, null } );
              foreach ( DataRow row in tableColumnInfo.Rows )
              {
                OleDbType dataType = (OleDbType) row[ "DATA_TYPE" ];
                if ( searchField == "" )
                  if ( ( dataType == OleDbType.Char )    || ( dataType == OleDbType.WChar )    || 
                       ( dataType == OleDbType.VarChar ) || ( dataType == OleDbType.VarWChar ) )
                  {
                    searchField = row[ "COLUMN_NAME" ].ToString();
                    continue;
                  }
                if ( replaceField == "" )
                  if ( ( dataType == OleDbType.Char )    || ( dataType == OleDbType.WChar )    || 
                       ( dataType == OleDbType.VarChar ) || ( dataType == OleDbType.VarWChar ) )
                    replaceField = row[ "COLUMN_NAME" ].ToString();
              }
            }
            else
            {
              // Else, use "Search" and "Replace".
              searchField = "Search";
              replaceField = "Replace";
            }

            // 2a2. Create and execute the comand.
            OleDbCommand command = new OleDbCommand( string.Format( "SELECT {0}, {1} FROM \"{2}\"", searchField, replaceField, RegExInfo.Table.Replace( "\"", "\"\"" ) ), connection );
            OleDbDataReader reader = command.ExecuteReader();

            // 2a3. Step through results and create RegExes and Replaces.
            while ( reader.Read() )
            {
              // Both cells are trimmed, so leading or trailing spaces in a pattern or replacement
              // are lost; a null cell or an invalid pattern throws and lands in the catch below.
              MultiRegEx.Add( new Regex( reader.GetString( 0 ).Trim(), Options ) );
              MultiReplace.Add( reader.GetString( 1 ).Trim() );
            }

            // 2a4. Close ADO Connection
            reader.Close();
            connection.Close();
          }
          catch ( Exception e )
          {
            // Dropping partly loaded rules means a failed Prepare leaves no table rules for
            // Evaluate to apply.
            MultiRegEx.Clear();
            MultiReplace.Clear();
            PrepareError = e.Message;
            return false;
          }
        }
        else
        {
          // Construct singular RegEx and Replace.
          if ( RegExInfo.Search != "" )
          {
            try
            {
              SingleRegEx = new Regex( RegExInfo.Search, Options );
              SingleReplace = RegExInfo.Replace;
            }
            catch ( Exception e )
            {
              PrepareError = e.Message;
              return false;
            }
          }
        }

        return true;
      }

    public string Evaluate( string value_ )
      {
        if ( RegExInfo.Type == MDSSISSettings.eRegExType.TableSource )
        {
          // Approach 1: Multiple Search/Replace
          for ( int i = 0; i < MultiRegEx.Count; i++ )
          {
            value_ = ((Regex)MultiRegEx[ i ]).Replace( value_, (string)MultiReplace[ i ] );
          }
          return value_;
        }
        else
        {
          // Approach 2: Single Search/Replace
          if ( SingleRegEx != null )
          {
            return SingleRegEx.Replace( value_, SingleReplace );
          }
        }

        return value_;
      }

    public string GetPrepareError()
      {
        return PrepareError;
      }

    /// <summary>
    /// Opens its own connection and closes it before each return once it is open, so Prepare has to
    /// open another one afterwards. Checks run in order (connection, table presence, text columns),
    /// and the first failure decides the result.
    /// </summary>
    public static eTableStructure TableStructureValid( string connection_, string table_ )
      {
        OleDbConnection connection;

        // Open the connection.
        try
        {
          connection = new OleDbConnection( connection_ );
          connection.Open();
        }
        catch ( Exception )
        {
          return eTableStructure.CannotOpenConnection;
        }

        // Ensure the table name is correct.
        try
        {
          // Only objects of type TABLE are listed, so a view with the requested name gives
          // CannotOpenTable; names are trimmed and compared with exact case.
          DataTable tableInfo = connection.GetOleDbSchemaTable( OleDbSchemaGuid.Tables,
                                                                new object[] { null, null, null, "TABLE" } );
          bool tableFound = false;
          foreach ( DataRow row in tableInfo.Rows )
          {
            tableFound |= row[ "TABLE_NAME" ].ToString().Trim() == table_;
          }

          if ( !tableFound )
          {
            connection.Close();
            return eTableStructure.CannotOpenTable;
          }
        }
        catch ( Exception )
        {
          connection.Close();
          return eTableStructure.CannotOpenTable;
        }

        // Check that there are two string fields in the table ('Search' and 'Replace' or the first two such.
        try
        {
          int stringFieldCount = 0;
          bool searchFound = false, replaceFound = false;

          DataTable fieldInfo = connection.GetOleDbSchemaTable( OleDbSchemaGuid.Columns,
                                                                new object[] { null, null, table_, null } );
          // A text column is Char, WChar, VarChar or VarWChar; the Search and Replace names match
          // in any case but only count when the column is text.
          foreach ( DataRow row in fieldInfo.Rows )
          {
            OleDbType dataType = (OleDbType) row[ "DATA_TYPE" ];
            searchFound |= ( row[ "COLUMN_NAME" ].ToString().ToUpper() == "SEARCH" ) && 
                           ( ( dataType == OleDbType.Char )    || ( dataType == OleDbType.WChar )    || 
                             ( dataType == OleDbType.VarChar ) || ( dataType == OleDbType.VarWChar ) );
            replaceFound |= ( row[ "COLUMN_NAME" ].ToString().ToUpper() == "REPLACE" ) &&
                            ( ( dataType == OleDbType.Char ) || ( dataType == OleDbType.WChar ) ||
                              ( dataType == OleDbType.VarChar ) || ( dataType == OleDbType.VarWChar ) );
            if ( ( dataType == OleDbType.Char ) || ( dataType == OleDbType.WChar ) ||
                 ( dataType == OleDbType.VarChar ) || ( dataType == OleDbType.VarWChar ) )
              stringFieldCount++;
          }

          connection.Close();
          // Named columns take priority; failing that, any two text columns are enough.
          if ( searchFound && replaceFound )
            return eTableStructure.OkayUsingNamedFields;
          else if ( stringFieldCount >= 2 )
            return eTableStructure.OkayUsingFirstFields;
          else
            return eTableStructure.StructureInvalid;
        }
        catch ( Exception )
        {
          connection.Close();
          return eTableStructure.CannotOpenTable;
        }
      }
  };
}
