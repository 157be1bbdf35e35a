/*
 * Gives a program a plugin that stores its data in a single SQL Server Compact database file,
 * speaking SQL through System.Data.SqlServerCe. Initialize turns a DataHostAuthentication into the
 * connection string, and each public operation opens its own SqlCeConnection from that string and
 * runs SQL made by the private builders: create and drop table text, and parameterised select,
 * insert, update and delete commands. Outcomes come back as ActionResult values carrying Success
 * or Fail, often with the caught exception, instead of being thrown. The instance keeps three
 * pieces of state between calls: the authentication, the connection string, and LastInsertID,
 * which AddRecord and the RowUpdated handler used by UpdateTable write. The connection string is
 * unset until Initialize or the one-argument constructor has run, so that comes before any
 * database call.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Data.SqlClient;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;

using System.Data.SqlServerCe;

namespace SOLRIFEN.MsCDB
{
    /// <summary>
    /// Serves two roles: the IDataHost members carry out database work, and the IPlugin members
    /// describe the module to the program that loads it.
    /// </summary>
    public class HostManager : IDataHost, IPlugin
    {
        /// <summary>
        /// Kept so that SetupHost can change the Database value and run Initialize again, and so
        /// that CreateUser can put Host into its statement.
        /// </summary>
        DataHostAuthentication _authentication;
        /// <summary>
        /// Written by Initialize and read each time a connection is opened, so every operation
        /// works on the same database file.
        /// </summary>
        string _connection_string;

        #region constructors

        /// <summary>
        /// Leaves both fields unset; CreateNewInstance uses this, and Initialize has to run before
        /// any database call.
        /// </summary>
        public HostManager()
	    {
	    }

        /// <summary>
        /// Builds an instance that is ready for use in one step by passing the credentials straight
        /// to Initialize.
        /// </summary>
        public HostManager(DataHostAuthentication DataHostAuthentication)
		{
            Initialize(DataHostAuthentication);
		}

        #endregion

        #region IDataHost Members

        #region public IDataHost CreateNewInstance()
        /// <summary>
        /// The new instance does not carry over this instance's authentication or LastInsertID, so
        /// the caller must initialize it separately.
        /// </summary>
        public IDataHost CreateNewInstance()
		{
            return new HostManager();
		}
        #endregion

        #region public string DateValueFormat(string date)
        /// <summary>
        /// The input is parsed with DateTime.Parse under the current culture, so text that does not
        /// parse throws FormatException here rather than returning a value. The time of day is
        /// dropped: the result is always Date('yyyy-MM-dd') with the parsed date filled in.
        /// </summary>
        public string DateValueFormat(string date)
        {
            return string.Format(CultureInfo.InvariantCulture, "Date('{0}')", string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(date)));
        }
        #endregion

        #region public int LastInsertID
        /// <summary>
        /// Holds the identity of the latest insert as seen by AddRecord or Adapter_RowUpdated. It
        /// keeps its value until the next insert, and it is set to 0 when the identity query
        /// returns DBNull.
        /// </summary>
        private int _last_id;
        public int LastInsertID
        {
            get { return _last_id; }
            set { _last_id = value; }
        }
        #endregion

        #region public bool HasErrors
        /// <summary>
        /// Nothing in this class reads or writes this flag; it only stores whatever a caller
        /// assigns.
        /// </summary>
        private bool _has_errors;
        public bool HasErrors
        {
            get { return _has_errors; }
            set { _has_errors = value; }
        }
        #endregion

        #region public ParameterPrefix ParameterPrefix
        /// <summary>
        /// Matches the "@" names that the command builders below give their parameters.
        /// </summary>
        public ParameterPrefix ParameterPrefix
        {
            get { return ParameterPrefix.AtSign; }
        }
        #endregion

        #region public ParameterSufix ParameterSufix
        /// <summary>
        /// Parameter names carry no trailing mark, because the builders add nothing after the name.
        /// </summary>
        public ParameterSufix ParameterSufix
        {
            get { return ParameterSufix.None; }
        }
        #endregion

        #region public ParameterLikeSufix ParameterLikeSufix
        /// <summary>
        /// LIKE values get no suffix from the caller's side; GetLikeString adds the wildcards
        /// inside the SQL text instead.
        /// </summary>
        public ParameterLikeSufix ParameterLikeSufix
        {
            get { return ParameterLikeSufix.None; }
        }
        #endregion

        #region public void Initialize(DataHostAuthentication DataHostAuthentication)
        /// <summary>
        /// Can be called again at any time, and each call replaces both fields. SetupHost does this
        /// after it changes the authentication object.
        /// </summary>
        public void Initialize(DataHostAuthentication DataHostAuthentication)
        {
            // Path.GetExtension returns an empty string when Host has no extension, which is the
            // case the default below handles.
            string Extension = System.IO.Path.GetExtension(DataHostAuthentication.Host);

            _authentication = DataHostAuthentication;
            // The Host path and the password are placed in the string as they are, and a default
            // extension is added only when Host has none. For example, Host "store" becomes Data
            // Source="store.sdb", while "store.sdf" is left unchanged. The Database property of
            // the authentication is not part of the string.
            _connection_string = string.Format(CultureInfo.InvariantCulture,
                "Data Source=\"{0}{2}\"; Password='{1}'",
                DataHostAuthentication.Host,
                DataHostAuthentication.Password,
                Extension == "" ? ".sdb" : ""
            );
        }
        #endregion

        #region public ActionResult TestConnection()
        /// <summary>
        /// Only checks that the file can be opened with the stored string. Any exception becomes a
        /// plain Fail, and the exception itself is not attached.
        /// </summary>
        public ActionResult TestConnection()
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
                {
                    con.Open();
                    con.Close();
                    return new ActionResult(ResultType.Success);
				}
			}
            catch
			{
				// Connection failed
                return new ActionResult(ResultType.Fail);
            }
		}
        #endregion

		#region public ActionResult CreateUser(string username, string password, string database)
        /// <summary>
        /// Fills a GRANT statement with the database, user name, authentication host and password
        /// exactly as given, then runs it once on a new connection. Any exception is returned with
        /// Fail.
        /// </summary>
        public ActionResult CreateUser(string username, string password, string database)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand(string.Format(CultureInfo.InvariantCulture, 
                            "GRANT *.* ON [{0}] TO {1}@{2} IDENTIFIED BY `{3}`;", 
                            database,username,_authentication.Host, password), con))
					{
						con.Open();
						cmd.ExecuteNonQuery();
						con.Close();
					}
				}
                return new ActionResult(ResultType.Success);
			}
			catch(Exception ex)
			{
				// Failed to create user
				return new ActionResult(null,ResultType.Fail,ex);
            }
        }
		#endregion
		
		#region public ActionResult DeleteUser(string username)
		/// <summary>
		/// Returns Success without touching the database, so callers cannot tell whether a user was
		/// removed.
		/// </summary>
		public ActionResult DeleteUser(string username)
		{
			// MSSQL cannot remove user!
            return new ActionResult(ResultType.Success);
        }
		#endregion
		
		#region public ActionResult SetupHost()
		/// <summary>
		/// Prepares a new store in four steps: clear Database, run Initialize again, create the
		/// database file, then run the embedded "create" SQL script against it. After this call the
		/// shared authentication object's Database value is empty.
		/// </summary>
		public ActionResult SetupHost()
		{
			try
			{
                string db = _authentication.Database;
                _authentication.Database = "";
                Initialize(_authentication);

                // The engine works from the same connection string, so the file it creates is the
                // one the connection below opens.
                using (SqlCeEngine en = new SqlCeEngine(_connection_string))
                {
                    en.CreateDatabase();

                    string[] sql;
                    using (SqlCeConnection con = new SqlCeConnection(_connection_string))
                    {
                        con.Open();

                        using (SqlCeCommand com = new SqlCeCommand("", con))
                        {
                            // When GetSQLStream finds no matching script, sr is null and the
                            // method ends with only an empty database file.
                            using (StreamReader sr = this.GetSQLStream(SQLAction.Create) == null ? null : new StreamReader(this.GetSQLStream(SQLAction.Create)))
                            {
                                if (sr != null)
                                {
                                    // The script is cut at every ';' and empty pieces are dropped.
                                    // For example, "CREATE TABLE a(...);CREATE TABLE b(...);"
                                    // becomes two commands, so a semicolon may appear in the
                                    // script only where it ends a statement.
                                    sql = sr.ReadToEnd().Split(new char[] { ';' },StringSplitOptions.RemoveEmptyEntries);
                                    for(int i = sql.GetLowerBound(0); i <= sql.GetUpperBound(0); i++)
                                    {
                                        com.CommandText = sql[i];
                                        // The first statement that throws jumps to the outer
                                        // catch, and the remaining statements are not run. The
                                        // database file created above stays on disk.
                                        com.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        con.Close();
                    }
                }
                return new ActionResult(ResultType.Success);
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
        #region public ActionResult CreateDatabase()
        /// <summary>
        /// Creates only the file named by the connection string, with no tables in it. Tables come
        /// from CreateTable(s) or from the script that SetupHost runs.
        /// </summary>
        public ActionResult CreateDatabase()
		{
            // Create the database file.
			try
			{
                using (SqlCeEngine eng = new SqlCeEngine(_connection_string))
                {
                    eng.CreateDatabase();
                }
                return new ActionResult(ResultType.Success);
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
        #endregion

		#region public ActionResult DropDatabase(string database)
		/// <summary>
		/// An empty name is replaced by ProductSettings.ProductName before the statement is made.
		/// The name goes into the DROP DATABASE text inside brackets, and any failure returns Fail
		/// with its exception.
		/// </summary>
		public ActionResult DropDatabase(string database)
		{
			try
			{
				// Drop database
                string db = (database == "") ? ProductSettings.ProductName : database;
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
                {
                    con.Open();
                    using (SqlCeCommand com = new SqlCeCommand(string.Format(CultureInfo.InvariantCulture, "DROP DATABASE [{0}];",db), con))
                    {
                        com.ExecuteNonQuery();
                    }
					con.Close();
				}
                return new ActionResult(ResultType.Success);
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
        #region public ActionResult CreateTables(ref DataSet tables, bool overwrite)
        /// <summary>
        /// Runs the script for every table in the set over one shared connection. The result then
        /// comes from CheckTables rather than from the statements themselves, so Success means that
        /// every table exists by name when the method ends.
        /// </summary>
        public ActionResult CreateTables(ref DataSet tables, bool overwrite)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
                {
                    con.Open();
                    foreach (DataTable t in tables.Tables)
                    {
                        DataTable dt = t;
                        // A foreach variable cannot be passed by ref, so the table is copied into
                        // a local before it is handed to GetCreateTableQuery.
                        using (SqlCeCommand com = new SqlCeCommand(GetCreateTableQuery(ref dt, overwrite), con))
                        {
                            // With overwrite set, the script is "DROP TABLE [T];\n" followed by
                            // the CREATE TABLE text, and this split turns it into two statements.
                            // Without overwrite there is just one piece.
                            string[] Sql = com.CommandText.Trim().Split(';');
                            for (int intIndex = Sql.GetLowerBound(0); intIndex <= Sql.GetUpperBound(0); intIndex++)
                            {
                                com.CommandText = Sql[intIndex];
                                try
                                {
                                    // Each piece runs separately, so a failed DROP does not stop
                                    // the CREATE that follows it.
                                    com.ExecuteNonQuery();
                                }
                                catch(Exception ex)
                                {
                                    Exception e = ex;
                                }
                            }
                        }
                    }
                    con.Close();
                    // A statement that fails, such as the drop of a table not there yet, is passed over;
                    // the result tells whether the tables are there afterwards.
                    return this.CheckTables(ref tables);
				}
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult CreateTables(ref Collection<DataTable> tables, bool overwrite)
        /// <summary>
        /// Works the same way as the DataSet overload but walks a Collection&lt;DataTable&gt;, and
        /// it is checked by the matching CheckTables overload.
        /// </summary>
        public ActionResult CreateTables(ref Collection<DataTable> tables, bool overwrite)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
                {
                    con.Open();
                    foreach(DataTable t in tables)
                    {
                        DataTable dt = t;
                        // The command is created with the full script and then reused: its
                        // CommandText is overwritten once for each piece.
                        using (SqlCeCommand com = new SqlCeCommand(GetCreateTableQuery(ref dt, overwrite), con))
                        {
                            string[] Sql = com.CommandText.Trim().Split(';');
                            for (int intIndex = Sql.GetLowerBound(0); intIndex <= Sql.GetUpperBound(0); intIndex++)
                            {
                                com.CommandText = Sql[intIndex];
                                try
                                {
                                    com.ExecuteNonQuery();
                                }
                                catch(Exception ex)
                                {
                                    Exception e = ex;
                                }
                            }
                        }
                    }
                    con.Close();
                    return this.CheckTables(ref tables);
				}
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult CreateTable(ref DataTable table, bool overwrite)
        /// <summary>
        /// Same steps for a single table, with the result from CheckTable. Unlike the other
        /// overloads, a failure in the outer block returns Fail without the exception.
        /// </summary>
        public ActionResult CreateTable(ref DataTable table, bool overwrite)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
                {
					con.Open();
					// Copied to a local so the ref argument of GetCreateTableQuery does not
					// reassign the caller's variable.
					DataTable dt = table;
                    using (SqlCeCommand com = new SqlCeCommand(GetCreateTableQuery(ref dt,overwrite), con))
					{
						string[] Sql = com.CommandText.Trim().Split(';');
						for (int intIndex = Sql.GetLowerBound(0); intIndex <= Sql.GetUpperBound(0); intIndex++)
						{
							com.CommandText = Sql[intIndex];
							try
							{
								com.ExecuteNonQuery();
							}
							catch(Exception ex)
							{
                                Exception e = ex;
							}
						}
					}
					con.Close();
                    return this.CheckTable(ref table);
				}
			}
			catch
			{
                return new ActionResult(ResultType.Fail);
			}
		}
		#endregion
		
		#region public ActionResult AlterTableColumn(string tablename, DataColumn column, TableColumnAlterType altertype, string oldname)
		/// <summary>
		/// Builds one ALTER TABLE statement. The table name goes in without brackets and the column
		/// name goes in brackets, and the type text for Add and Modify comes from
		/// GetSQLType(column). For an alter type outside the three cases, CommandText stays empty
		/// when the command runs.
		/// </summary>
		public ActionResult AlterTableColumn(string tablename, DataColumn column, TableColumnAlterType altertype, string oldname)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
                    using (SqlCeCommand cmd = new SqlCeCommand())
						{
							cmd.Connection = con;
							// For an Int32 column with AutoIncrement set, Add and Modify both send
							// INT IDENTITY(1,1), because they use the same type mapping as table
							// creation.
							switch(altertype)
							{
                                case TableColumnAlterType.Add:
									cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
										"ALTER TABLE {0}\n"
										+ "ADD [{1}] {2}",
										tablename,
										column.ColumnName,
										GetSQLType(column));
									break;
                                case TableColumnAlterType.Modify:
									cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
										"ALTER TABLE {0}\n"
										+ "ALTER COLUMN [{1}] {2}",
										tablename,
										column.ColumnName,
										GetSQLType(column)
										);
									break;
                                case TableColumnAlterType.Drop:
									cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
										"ALTER TABLE {0}\n"
										+ "DROP COLUMN [{1}]",
										tablename,
										column.ColumnName);
									break;
							}
							// The connection is opened only after the text is set, so a column
							// lookup that throws above fails before any database work is done.
							con.Open();
							cmd.ExecuteNonQuery();
							con.Close();
						}
					}
                return new ActionResult(ResultType.Success);
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult GetTables(ref DataTable table)
		/// <summary>
		/// The caller must pass a table that already exists: Fill adds one row per entry of
		/// INFORMATION_SCHEMA.TABLES to whatever rows the table already holds.
		/// </summary>
		public ActionResult GetTables(ref DataTable table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
                    SqlCeCommand cmd = con.CreateCommand();
						cmd.CommandText = "SELECT * FROM INFORMATION_SCHEMA.TABLES";
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);
						adapter.Fill(table);
						con.Close();
				}
                return new ActionResult(ResultType.Success);
			}
            catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
        #region public ActionResult GetObjects(string objecttype, ref DataTable table)
        /// <summary>
        /// The caller's reference is replaced by a new table, and any table passed in is not
        /// filled. The name must be a schema collection that SqlCeConnection.GetSchema accepts. Any
        /// exception returns a plain Fail.
        /// </summary>
        public ActionResult GetObjects(string objecttype, ref DataTable table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						table = con.GetSchema(objecttype);
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch
			{
                return new ActionResult(ResultType.Fail);
			}
		}
		#endregion
		
		#region public ActionResult DropTable(ref DataTable table)
		/// <summary>
		/// Drops the table named by table.TableName, using the same text as the string overload.
		/// </summary>
		public ActionResult DropTable(ref DataTable table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
                        using (SqlCeCommand com = new SqlCeCommand(GetDropTableQuery(ref dt), con))
							{
								com.ExecuteNonQuery();
							}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult DropTable(string table)
		/// <summary>
		/// The name is placed in brackets inside "DROP TABLE [name];" as given. A missing table
		/// makes the command throw, and that exception is returned with Fail.
		/// </summary>
		public ActionResult DropTable(string table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
                        using (SqlCeCommand com = new SqlCeCommand(GetDropTableQuery(table), con))
							{
								com.ExecuteNonQuery();
							}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

        #region public ActionResult CheckTables(ref DataSet tables)
        // only check if the table exists
        public ActionResult CheckTables(ref DataSet tables)
		{
			// Counts matches across the requested tables. Each requested table adds one for each
			// schema row whose TABLE_NAME is equal to its name, ignoring case.
			try
			{
				// Example: the set holds A and B, and the file has a, b and c. i reaches 2, which
				// equals the table count, so the result is Success. If B is missing, i is 1 and
				// the result is Fail without an exception.
				int i=0;
                using (SqlCeConnection conn = new SqlCeConnection(_connection_string))
				{
					conn.Open();
					// The "TABLES" schema collection lists the tables in the database file, one
					// row each, with the name in TABLE_NAME.
					DataTable tbl = conn.GetSchema("TABLES");
                    foreach (DataTable dt in tables.Tables)
                    {
                        foreach (DataRow dr in tbl.Rows)
                            if (SafetyFirst.GetValueOrDefault<string>(dr["TABLE_NAME"]).ToString().ToLowerInvariant() == dt.TableName.ToLowerInvariant()) i++;
                    }
					conn.Close();
				}
                if (i == tables.Tables.Count) return new ActionResult(ResultType.Success);
                else return new ActionResult(ResultType.Fail);
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

        #region public ActionResult CheckTables(ref Collection<DataTable> tables)
        // only check if the table exists
        public ActionResult CheckTables(ref Collection<DataTable> tables)
		{
			// Same match count as the DataSet overload. An empty collection gives 0 == 0, so the
			// result is Success.
			try
			{
				int i=0;

                using (SqlCeConnection conn = new SqlCeConnection(this._connection_string))
				{
					conn.Open();
					// The schema is read once and compared against every requested table, rather
					// than being queried per table.
					DataTable tbl = conn.GetSchema("TABLES");
                    foreach (DataTable dt in tables)
                    {
                        foreach (DataRow dr in tbl.Rows)
                            if (SafetyFirst.GetValueOrDefault<string>(dr["TABLE_NAME"]).ToString().ToLowerInvariant() == dt.TableName.ToLowerInvariant()) i++;
                    }
					conn.Close();
				}
                if (i == tables.Count) return new ActionResult(ResultType.Success);
                else return new ActionResult(ResultType.Fail);
			}
			catch (Exception ex)
			{
                return new ActionResult(null,ResultType.Fail,ex);
			}
		}
		#endregion

        #region public ActionResult CheckTable(ref DataTable table)
        // only check if the table exists
        public ActionResult CheckTable(ref DataTable table)
		{
			// Returns Success from inside the loop at the first name that matches, ignoring case.
			// The using block still disposes the connection on that early return.
			try
			{
                using (SqlCeConnection conn = new SqlCeConnection(_connection_string))
				{
                    conn.Open();
                    DataTable tbl = conn.GetSchema("TABLES");
                    foreach (DataRow dr in tbl.Rows)
                    {
                        if (SafetyFirst.GetValueOrDefault<string>(dr["TABLE_NAME"]).ToString().ToLowerInvariant() == table.TableName.ToLowerInvariant())
                        {
                            return new ActionResult(ResultType.Success);
                        }
                    }
					conn.Close();
				}
                // Reached only when no row of the TABLES collection matched the table's name.
                return new ActionResult(ResultType.Fail);
			}
			catch  (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult GetSchema(ref DataTable table)
		/// <summary>
		/// Reads the structure of the named table into the caller's table. It runs SELECT * ...
		/// WHERE 1=0 so the reader carries column metadata but no rows, then adds one DataColumn
		/// per schema row. The caller's table must have TableName set and must not already hold
		/// columns with those names, because Columns.Add throws on a duplicate name.
		/// </summary>
		public ActionResult GetSchema(ref DataTable table)
		{
			try
			{
                using (SqlCeConnection conn = new SqlCeConnection(_connection_string))
				{
                    using (SqlCeCommand comm = new SqlCeCommand(string.Format(System.Globalization.CultureInfo.InvariantCulture, "SELECT * FROM [{0}] WHERE 1=0",table.TableName),conn))
					{
						conn.Open();
						// GetSchemaTable returns one row per result column, with fields such as
						// ColumnName, AllowDBNull, IsAutoIncrement, IsUnique, DataType and IsKey.
						// The loop below reads those fields.
						DataTable ret = comm.ExecuteReader().GetSchemaTable();
						Collection<DataColumn> keys = new Collection<DataColumn>();
						foreach(DataRow dr in ret.Rows)
						{
							DataColumn col = new DataColumn();
                            col.ColumnName = SafetyFirst.GetValueOrDefault<string>(dr["ColumnName"]);
                            col.AllowDBNull = SafetyFirst.GetValueOrDefault<bool>(dr["AllowDBNull"]);
                            col.AutoIncrement = SafetyFirst.GetValueOrDefault<bool>(dr["IsAutoIncrement"]);
                            col.Unique = SafetyFirst.GetValueOrDefault<bool>(dr["IsUnique"]);
                            col.DataType = SafetyFirst.GetValueOrDefault<Type>(dr["DataType"]);

                            // Key columns are collected in schema order, so a key made of several
                            // columns keeps the order in which the table declares them.
                            if (SafetyFirst.GetValueOrDefault<bool>(dr["IsKey"])) keys.Add(col);
							table.Columns.Add(col);
						}
						// PrimaryKey is set only when at least one column reports IsKey. Otherwise
						// the table's existing key is left unchanged.
						if(keys.Count > 0)
						{
							DataColumn[] keycolumns = new DataColumn[keys.Count];
							for(int i = 0; i < keys.Count; i ++)
							{
								keycolumns[i] = keys[i];
							}
							table.PrimaryKey = keycolumns;
						}
						conn.Close();
					}
				}
                return new ActionResult(ResultType.Success);
			}
            catch (Exception ex)
			{
                return new ActionResult(null,ResultType.Fail,ex);
			}
		}
		#endregion

		#region public ActionResult DumpSchema(string filename)
		/// <summary>
		/// Writes every schema collection to one file. GetSchema() with no argument lists the
		/// collections, and the first field of each row is a collection name, which is then fetched
		/// and written as XML.
		/// </summary>
		public ActionResult DumpSchema(string filename)
		{
			try
			{
                using (SqlCeConnection conn = new SqlCeConnection(_connection_string))
				{
					conn.Open();
					DataTable tbl = conn.GetSchema();
					foreach(DataRow dr in tbl.Rows)
					{
						DataTable tbl2 = conn.GetSchema(dr[0].ToString());
                        // FileMode.Append means each collection is added as a separate XML
                        // document after anything the file already holds, including output from
                        // earlier calls.
                        using (FileStream fs = new FileStream(string.Format(CultureInfo.InvariantCulture, "{0}", filename), FileMode.Append))
                        {
                            tbl2.WriteXml(fs);
                        }
					}
					conn.Close();
				}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null,ResultType.Fail,ex);
			}
		}
		#endregion

		#region public ActionResult FillTable(ref DataTable table)
		/// <summary>
		/// The adapter's SelectCommand is SELECT * FROM [TableName], so the whole table is loaded.
		/// Fill adds the rows to those already in the DataTable.
		/// </summary>
		public ActionResult FillTable(ref DataTable table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
                        using (SqlCeDataAdapter adp = CreateAdapter(ref dt, con, AdapterType.Select))
							{
								adp.Fill(dt);
							}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult FillTable(ref DataTable table, int pages, int pagesize)
		/// <summary>
		/// Loads one page: pages is the zero-based page number and pagesize the number of rows. For
		/// example, pages 2 and pagesize 25 skip 50 rows and load rows 51 to 75.
		/// </summary>
		public ActionResult FillTable(ref DataTable table, int pages, int pagesize)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
                        using (SqlCeDataAdapter adp = CreateAdapter(ref dt, con, AdapterType.Select))
							{
								DataSet set = new DataSet();
								// DataSet.Tables.Add throws when the table already belongs to
								// another DataSet, which ends in Fail. After a successful call the
								// table belongs to this local set.
								set.Tables.Add(dt);
								adp.Fill(set,pages * pagesize,pagesize, dt.TableName);
							}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult GetRecords(ref IDataReader reader, string tablename)
		/// <summary>
		/// Returns a reader over every row of the table. The connection is not in a using block,
		/// because the reader owns it: CommandBehavior.CloseConnection closes it when the caller
		/// closes the reader.
		/// </summary>
		public ActionResult GetRecords(ref IDataReader reader, string tablename)
		{
			try
			{
                SqlCeConnection conn = new SqlCeConnection(_connection_string);
                // An empty criteria collection produces no WHERE clause, so the text is just
                // SELECT * FROM [tablename].
                SqlCeCommand comm = this.BuildSearchCommand(tablename, conn, new Collection<SearchParameter>(), SearchUsing.AND);
                conn.Open();
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria)
		/// <summary>
		/// Same as the overload above, with the given criteria joined by AND. The criteria must not
		/// be null, because the builder reads Count.
		/// </summary>
		public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria)
		{
			try
			{
                SqlCeConnection conn = new SqlCeConnection(_connection_string);
                SqlCeCommand comm = this.BuildSearchCommand(tablename, conn, criteria, SearchUsing.AND);
                conn.Open();
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
			}
            catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing)
		/// <summary>
		/// Lets the caller pick AND or OR to join the criteria. The caller must close the reader to
		/// release the connection.
		/// </summary>
		public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing)
		{
			try
			{
                SqlCeConnection conn = new SqlCeConnection(_connection_string);
                SqlCeCommand comm = this.BuildSearchCommand(tablename, conn, criteria, searchusing);
                conn.Open();
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null,ResultType.Fail,ex);
			}
		}
		#endregion
		
		#region public ActionResult UpdateTable(ref DataTable table)
		/// <summary>
		/// Writes the table's pending changes back to the database. The adapter is given select,
		/// insert, update and delete commands whose parameters are bound to source columns. Update
		/// then runs the matching command for each changed row, and update and delete find rows
		/// through an ID column.
		/// </summary>
		public ActionResult UpdateTable(ref DataTable table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
                        using (SqlCeDataAdapter adp = CreateAdapter(ref dt, con, AdapterType.ALL))
					{
                            // A using variable is read-only and cannot be passed by ref, so it is
                            // copied before SetHandlers and UnSetHandlers take it.
                            SqlCeDataAdapter temp = adp;
						// The RowUpdated handler is attached just for this Update. It records the
						// identity of each inserted row in LastInsertID and is removed right
						// after.
						SetHandlers(ref temp);
                            temp.Update(dt);
						UnSetHandlers(ref temp);
					}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch(Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search)
		/// <summary>
		/// Fills the table with the rows that match every criterion, joined by AND, using the
		/// ref-table builder. That builder does not wrap LIKE values in wildcards.
		/// </summary>
		public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
                        using (SqlCeDataAdapter adp = new SqlCeDataAdapter())
					{
                        adp.SelectCommand = this.BuildSearchCommand(ref dt, con, search);
                        adp.Fill(dt);
					}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult SearchTable(ref DataTable table, IDbCommand command)
		/// <summary>
		/// The command is cast to SqlCeCommand, so any other IDbCommand type throws
		/// InvalidCastException and ends in Fail. Its connection is replaced with this method's
		/// own, which is disposed at the end, so afterwards the command refers to a closed
		/// connection.
		/// </summary>
		public ActionResult SearchTable(ref DataTable table, IDbCommand command)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
                        using (SqlCeDataAdapter da = new SqlCeDataAdapter())
					{
                        SqlCeCommand cmm = (SqlCeCommand)command;
						cmm.Connection = con;
						da.SelectCommand = cmm;
						da.Fill(dt);
					}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
        }
        #endregion

		#region public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search, int pages, int pagesize)
		/// <summary>
		/// A search with paging. The skip count is pages * pagesize, as in the paged FillTable, and
		/// the table must not already belong to a DataSet.
		/// </summary>
		public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search, int pages, int pagesize)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
						DataSet set = new DataSet();
						set.Tables.Add(dt);
                        using (SqlCeDataAdapter adp = new SqlCeDataAdapter())
					{
                        adp.SelectCommand = this.BuildSearchCommand(ref dt, con, search);
                        adp.Fill(set, pages * pagesize, pagesize, dt.TableName);
					}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult AddRecord(ref DataTable table)
		/// <summary>
		/// Inserts only the table's last row, because BuildInsertCommand reads its values from
		/// Rows[Count - 1]. A table with no rows makes that index throw, and the result is Fail.
		/// </summary>
		public ActionResult AddRecord(ref DataTable table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						DataTable dt = table;
                        using (SqlCeCommand com = this.BuildInsertCommand(ref dt, con))
							{
								com.ExecuteNonQuery();
                                // The same command, and so the same open connection, is reused
                                // because @@IDENTITY reports the identity created in this session.
                                com.CommandText = "SELECT @@IDENTITY";
                                object id = com.ExecuteScalar();
                                // A table without an identity column gives DBNull, and
                                // LastInsertID becomes 0.
                                this.LastInsertID = id != DBNull.Value ? Convert.ToInt32(id) : 0;
							}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		/// <summary>
		/// Inserts every row, one command per row, over a single connection. A row that fails does
		/// not stop the rows after it. For example, with five rows where rows 2 and 4 fail, three
		/// rows are inserted and the result is Fail with row 4's exception, because each failure
		/// overwrites the one before it. LastInsertID is not changed.
		/// </summary>
		public ActionResult AddRecords(ref DataTable table)
		{
			try
			{
                Exception failed = null;
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
                        // An empty table yields no commands, so the method returns Success without
                        // writing anything.
                        foreach (SqlCeCommand com in this.BuildInsertCommands(ref table, con))
							{
								try
								{
									com.ExecuteNonQuery();
								}
								catch (Exception rowfailure)
								{ failed = rowfailure; }
							}
						con.Close();
					}
                return failed == null ? new ActionResult(ResultType.Success) : new ActionResult(null, ResultType.Fail, failed);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}

		#region public ActionResult UpdateRecord(ref DataTable table, Collection<SearchParameter> items)
        /// <summary>
        /// The SET values come from the table's last row, and the WHERE clause is the criteria
        /// joined by AND. Any exception, including one from an empty table, returns Fail.
        /// </summary>
        public ActionResult UpdateRecord(ref DataTable table, Collection<SearchParameter> items)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
                        using (SqlCeCommand com = this.BuildUpdateCommand(ref table, con, items))
							{
								com.ExecuteNonQuery();
							}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
        #region public ActionResult DeleteRecord(string tablename, Collection<SearchParameter> items)
        public ActionResult DeleteRecord(string tablename, Collection<SearchParameter> items)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						using (SqlCeCommand com = this.BuildDeleteCommand(tablename, con, items, SearchUsing.AND))
							{
								com.ExecuteNonQuery();
							}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
            catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult ExecuteCommand(string statement)
		/// <summary>
		/// Runs one statement as a non-query on a new connection. Row counts and results are thrown
		/// away.
		/// </summary>
		public ActionResult ExecuteCommand(string statement)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
						using (SqlCeCommand com = new SqlCeCommand(statement,con))
						{
							com.ExecuteNonQuery();
						}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult ExecuteCommand(string statement, ref IDataReader reader)
		/// <summary>
		/// The caller must close the reader: the connection is not disposed here and is closed only
		/// through CommandBehavior.CloseConnection.
		/// </summary>
		public ActionResult ExecuteCommand(string statement, ref IDataReader reader)
		{
			try
			{
                SqlCeConnection con = new SqlCeConnection(_connection_string);
				con.Open();

                SqlCeCommand com = new SqlCeCommand(statement, con);
				reader = com.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult ExecuteCommand(string statement, ref object value)
		/// <summary>
		/// ExecuteScalar gives the first column of the first row, or null when the statement
		/// returns no rows.
		/// </summary>
		public ActionResult ExecuteCommand(string statement, ref object value)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
                        using (SqlCeCommand com = new SqlCeCommand(statement,con))
						{
							value = com.ExecuteScalar();
						}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
            catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult ExecuteCommand(IDbCommand command, ref IDataReader reader)
		/// <summary>
		/// Uses the command's own connection when it has one, such as the one CreateCommand
		/// attaches, and creates one otherwise. Open throws if that connection is already open,
		/// which ends in Fail. Closing the reader closes the connection.
		/// </summary>
		public ActionResult ExecuteCommand(IDbCommand command, ref IDataReader reader)
		{
			try
			{
                SqlCeCommand comm = (SqlCeCommand)command;
				if (comm.Connection == null)
				{
                    SqlCeConnection con = new SqlCeConnection(_connection_string);
					comm.Connection = con;
				}
				comm.Connection.Open();
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult ExecuteCommand(IDbCommand command, ref DataTable table)
		/// <summary>
		/// Fill adds rows to the caller's table, which must not be null. The command is left
		/// pointing at this method's connection, which is disposed when the method returns.
		/// </summary>
		public ActionResult ExecuteCommand(IDbCommand command, ref DataTable table)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
                        using (SqlCeDataAdapter da = new SqlCeDataAdapter())
						{

                            SqlCeCommand cmm = (SqlCeCommand)command;
							cmm.Connection = con;

							da.SelectCommand = cmm;
							da.Fill(table);
						}
						con.Close();
					}
                return new ActionResult(ResultType.Success);
			}
            catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion
		
		#region public ActionResult ExecuteCommand(IDbCommand command, ref object value)
		/// <summary>
		/// The command sits in a using block, so it is disposed after this call and cannot be run
		/// again by the caller.
		/// </summary>
		public ActionResult ExecuteCommand(IDbCommand command, ref object value)
		{
			try
			{
                using (SqlCeConnection con = new SqlCeConnection(_connection_string))
					{
						con.Open();
                        using (SqlCeCommand comm = (SqlCeCommand)command)
						{
							comm.Connection = con;
							value = comm.ExecuteScalar();
						}	
						con.Close();
					}
				return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
				return new ActionResult(null,ResultType.Fail,ex);
			}
		}
		#endregion

		#region public ActionResult ExecuteCommand(IDbCommand command)
		/// <summary>
		/// Opens and closes the command's own connection around a single non-query, creating a
		/// connection first if the command has none.
		/// </summary>
		public ActionResult ExecuteCommand(IDbCommand command)
		{
			try
			{
                SqlCeCommand cmd = (SqlCeCommand)command;		
				if (cmd.Connection == null)
				{
                    SqlCeConnection con = new SqlCeConnection(_connection_string);
					cmd.Connection = con;
				}
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

                return new ActionResult(ResultType.Success);
			}
			catch (Exception ex)
			{
                return new ActionResult(null, ResultType.Fail, ex);
			}
		}
		#endregion

		#region public ActionResult CreateCommand(ref IDbCommand command)
		/// <summary>
		/// Returns a command bound to a new connection that has not been opened. The IDbCommand
		/// overloads of ExecuteCommand that keep an existing connection open this one themselves.
		/// </summary>
		public ActionResult CreateCommand(ref IDbCommand command)
		{
			//Abstract away the connection
			SqlCeConnection conn = new SqlCeConnection(_connection_string);
			command = new SqlCeCommand();
			command.Connection = conn;
			return new ActionResult(ResultType.Success);
		}
		#endregion

		#endregion

		#region IPlugin Members

		#region public PluginProperties PluginProperties
		/// <summary>
		/// Builds a new descriptor each time it is read. Version comes from the executing assembly,
		/// and the image comes from the project resources.
		/// </summary>
		public PluginProperties PluginProperties
		{
			get
			{
				return new PluginProperties()
				{
                    Name = SOLRIFEN.Shared.ProductSettings.ProductName + " MsCDB",
                    Description = "Ms SQL Server CE Data Access Module - Database 3.51+",
					Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    PassKey = SuperCryptor.Encrypt("PLUGIN_PASSKEY_PLACEHOLDER", "PLUGIN_SECRET_PLACEHOLDER"), // password for authentic products
                    HasUI = false,
                    MenuText = "",
					Type = PluginType.DataHost,
                    Image = SOLRIFEN.MsCDB.Properties.Resources.CDB
                };
			}
		}		
		#endregion

		#region public string HostStartupPath
		/// <summary>
		/// The getter is private, so outside code can only set this value, which is stored in
		/// _hostpath.
		/// </summary>
		public string HostStartupPath
		{
			private get { return _hostpath; }
			set { _hostpath = value; }
		}
		#endregion

		#region public string UniqueID
		/// <summary>
		/// A fixed identifier string that does not change between instances or calls.
		/// </summary>
		public string UniqueID
		{
			get { return "{A6E55416-3ABD-4b67-B348-AE2CB0885A52}"; }
		}
		#endregion

        #region public HashSet<ProductType> SupportedProducts
        /// <summary>
        /// A new set is built on every read, so a caller that changes the returned set does not
        /// affect later reads. It always holds six product types.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                HashSet<ProductType> hash = new HashSet<ProductType>();

                hash.Add(ProductType.PACKAGE_BETA);
                hash.Add(ProductType.Demo);
                hash.Add(ProductType.PACKAGE_PROMO);
                hash.Add(ProductType.PACKAGE_1);
                hash.Add(ProductType.PACKAGE_2);
                hash.Add(ProductType.PACKAGE_3);

                return hash;
            }
        }
        #endregion

		#region public bool SupportsQueries
		/// <summary>
		/// These three flags are constants and do not depend on the connection or the database
		/// contents.
		/// </summary>
		public bool SupportsQueries
		{
			get { return false; }
		}
		#endregion

		#region public bool SupportsProcedures
		public bool SupportsProcedures
		{
			get { return true; }
		}
		#endregion

		#region public bool SupportsTransactions
		public bool SupportsTransactions
		{
			get { return true; }
		}
		#endregion

		#region public DataHostType DataHostType
		/// <summary>
		/// Reports a file-based host, which matches the Data Source path that Initialize builds.
		/// </summary>
		public DataHostType DataHostType
		{
            get { return DataHostType.File; }
		}
		#endregion

		#region private string _hostpath
		/// <summary>
		/// Backing store for HostStartupPath.
		/// </summary>
		string _hostpath;
		#endregion
		#endregion

        #region Overrides

        #region public override string ToString()
        /// <summary>
        /// Builds a full PluginProperties object on each call just to read its Name.
        /// </summary>
        public override string ToString()
		{
			return this.PluginProperties.Name;
		}
        #endregion

        #endregion

        #region private string GetDropTableQuery(ref DataTable table)
        /// <summary>
        /// The trailing ";\n" is what lets CreateTable(s) split the drop statement from the CREATE
        /// TABLE that follows it.
        /// </summary>
        private string GetDropTableQuery(ref DataTable table)
		{
			return string.Format(CultureInfo.InvariantCulture, "DROP TABLE [{0}];\n",table.TableName);
		}
		#endregion

		#region private string GetDropTableQuery(string tablename)
		/// <summary>
		/// Same text as the ref overload, built from a bare name.
		/// </summary>
		private string GetDropTableQuery(string tablename)
		{
			return string.Format(CultureInfo.InvariantCulture, "DROP TABLE [{0}];\n",tablename);
		}
		#endregion

        #region private string GetCreateTableQuery(ref DataTable table, bool dropexisting)
        /// <summary>
        /// Builds the DROP and CREATE script that CreateTable(s) splits on ';'. Example: table T
        /// with a string Name column (default MaxLength, nullable), a non-null DateTime column
        /// Stamp, and no primary key gives "CREATE TABLE [T]\n(\n[Name] NVARCHAR(255) NULL ,[Stamp]
        /// DATETIME NOT NULL  DEFAULT GETDATE()\n)".
        /// </summary>
        private string GetCreateTableQuery(ref DataTable table, bool dropexisting)
		{
			try
			{
                // if set, we drop the existing table
                string Sql = "";
                // The drop comes first, so an existing table is removed before it is created
                // again.
                if (dropexisting) Sql = this.GetDropTableQuery(ref table);

                // we compose the pramble
				Sql += string.Format(CultureInfo.InvariantCulture, "CREATE TABLE [{0}]\n(\n",table.TableName);

				// Every column in the table becomes a column definition, in the table's column
				// order.
				foreach (DataColumn column in table.Columns)
				{
					// A column named "stamp", in any letter case, gets DEFAULT GETDATE(). This is
					// why the insert builders leave that column out and let the database fill it.
					Sql += string.Format(CultureInfo.InvariantCulture, 
						"[{0}] {1} {2} {3}{4}",
						column.ColumnName,
                        this.GetSQLType(column),
						(column.AllowDBNull == true) ? "NULL" : "NOT NULL",
						(column.Unique == true) ? "UNIQUE" : "",
						(column.ColumnName.ToLowerInvariant() == "stamp") ? " DEFAULT GETDATE()" : "");
					
                    // if there is a primary key, we set it here
                    if (table.PrimaryKey.Length > 0)
                    {
                        // Only the first column of PrimaryKey gets PRIMARY KEY. When a key exists,
                        // every other column gets just an extra space.
                        Sql += string.Format(CultureInfo.InvariantCulture, " {0}",
                            (table.PrimaryKey[0].Equals(column)) ? "PRIMARY KEY" : "");
                    }

                    // A comma is added after every column except the last one, found by its
                    // position in Columns.
                    Sql += ((table.Columns.IndexOf(column) < table.Columns.Count - 1) ? "," : "");
				}

				// The closing parenthesis is added after the loop, because the loop ends the last
				// column without a comma.
				Sql += "\n)";

                // return the script
				return Sql;
			}
			catch
			{
                // if somethign fails, return blank script
				return "";
			}
		}
		#endregion

        #region private string GetSQLType(Type value)
        /// <summary>
        /// Maps a CLR type to a SQL type name. Int16, Int32 and Int64 all give INT, decimal gives
        /// DECIMAL(25,2), and any unlisted type gives VARCHAR.
        /// </summary>
        private string GetSQLType(Type value)
        {
            if (value.Equals(typeof(System.String))) return "VARCHAR";
            else if (value.Equals(typeof(System.Boolean))) return "BIT";
            else if (value.Equals(typeof(System.DateTime))) return "DATETIME";
            else if (value.Equals(typeof(System.Int32))
                || value.Equals(typeof(System.Int16))
                || value.Equals(typeof(System.Int32))) return "INT";
            else if (value.Equals(typeof(System.Int64))) return "INT";
            else if (value.Equals(typeof(System.Double))) return "FLOAT";
            else if (value.Equals(typeof(System.Decimal))) return "DECIMAL(25,2)";
            else if (value.Equals(typeof(System.Byte))) return "BINARY";
            else return "VARCHAR";
		}
		#endregion

        #region private string GetSQLType(DataColumn column)
        /// <summary>
        /// This is the mapping used for CREATE TABLE and ALTER TABLE. For strings, MaxLength 100
        /// gives NVARCHAR(100), 1000 gives NVARCHAR(4000), and the default -1 gives NVARCHAR(255).
        /// </summary>
        private string GetSQLType(DataColumn column)
        {
            Type value = column.DataType;
            if (value == typeof(System.String))
            {
                if (column.MaxLength > 255) return "NVARCHAR(4000)";
                else return string.Format(CultureInfo.InvariantCulture, "NVARCHAR({0})", (column.MaxLength <= 0) ? 255 : column.MaxLength);
            }
            else if (value == typeof(System.Int32))
            {
                // Only Int32 columns can become identity columns. An AutoIncrement column of any
                // other type gets no IDENTITY.
                if (column.AutoIncrement) return "INT IDENTITY(1,1)";
                else return "INT";
            }
            else if (value == typeof(System.Double)) return "FLOAT";
            else if (value == typeof(System.Decimal)) return "NUMERIC (20,2)";
            else if (value == typeof(System.Boolean)) return "BIT";
            else if (value == typeof(System.DateTime)) return "DATETIME";
            else if (value == typeof(System.Byte)) return "IMAGE";
            else return "NVARCHAR(4000)";
        }
        #endregion

        #region private SqlDbType GetSQLDBType(Type Type)
        /// <summary>
        /// Maps a CLR type to an SqlDbType. Strings and unlisted types map to Text, and Byte maps
        /// to Binary.
        /// </summary>
        private SqlDbType GetSQLDBType(Type Type)
        {
            if (Type == typeof(System.String)) return SqlDbType.Text;
            else if (Type == typeof(System.Int32)) return SqlDbType.Int;
            else if (Type == typeof(System.Double)) return SqlDbType.Float;
            else if (Type == typeof(System.Decimal)) return SqlDbType.Decimal;
            else if (Type == typeof(System.Boolean)) return SqlDbType.Bit;
            else if (Type == typeof(System.DateTime)) return SqlDbType.DateTime;
            else if (Type == typeof(System.Byte)) return SqlDbType.Binary;
            else return SqlDbType.Text;
		}
		#endregion

        #region private bool IsTypeNumeric(Type value)
        /// <summary>
        /// Returns true only for the six numeric types listed, so Byte and unsigned integers count
        /// as not numeric.
        /// </summary>
        private bool IsTypeNumeric(Type value)
        {
            if (value.Equals(typeof(System.Decimal))
                || value.Equals(typeof(System.Double))
                || value.Equals(typeof(System.Single))
                || value.Equals(typeof(System.Int16))
                || value.Equals(typeof(System.Int32))
                || value.Equals(typeof(System.Int64))) return true;
            else return false;
        }
        #endregion

        #region private SqlCeDataAdapter CreateAdapter(ref DataTable table, SqlCeConnection connection, AdapterType adaptertype)
        /// <summary>
        /// Gives an adapter only the commands that the chosen type needs. ALL sets all four, and
        /// any unlisted type falls back to select. The delete and update commands made here (no
        /// criteria) match rows by ID.
        /// </summary>
        private SqlCeDataAdapter CreateAdapter(ref DataTable table, SqlCeConnection connection, AdapterType adaptertype)
        {
            SqlCeDataAdapter adapter = new SqlCeDataAdapter();
            switch (adaptertype)
            {
                case AdapterType.Select: adapter.SelectCommand = this.BuildSelectCommand(ref table, connection, null); break;
                case AdapterType.Delete: adapter.DeleteCommand = this.BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND); break;
                case AdapterType.Insert: adapter.InsertCommand = this.BuildInsertCommand(ref table, connection); break;
                case AdapterType.Update: adapter.UpdateCommand = this.BuildUpdateCommand(ref table, connection, null); break;
                case AdapterType.ALL:
                    adapter.SelectCommand = this.BuildSelectCommand(ref table, connection, null);
                    adapter.DeleteCommand = this.BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                    adapter.InsertCommand = this.BuildInsertCommand(ref table, connection);
                    adapter.UpdateCommand = this.BuildUpdateCommand(ref table, connection, null);
                    break;
                default: adapter.SelectCommand = this.BuildSelectCommand(ref table, connection, null); break;
            }
            return adapter;
        }
        #endregion

        #region private SqlCeCommand BuildSearchCommand(ref DataTable table, SqlCeConnection connection, Collection<SearchParameter> items)
        /// <summary>
        /// Makes SELECT * FROM [TableName] with each criterion in parentheses, joined by AND. The
        /// criteria must not be null, and LIKE values are passed without wildcards.
        /// </summary>
        private SqlCeCommand BuildSearchCommand(ref DataTable table, SqlCeConnection connection, Collection<SearchParameter> items)
        {
            Hashtable h = new Hashtable();

            SqlCeCommand comm = new SqlCeCommand("", connection);

            string SQL = "";
            // An empty collection leaves SQL empty, so the command selects every row.
            if (items.Count > 0)
            {
                SQL += "(";

                foreach (SearchParameter par in items)
				{
					string pname = "";

                    // Record duplicate parameter names
                    if (!h.Contains(par.Column.ColumnName))
                    {
                        // The hashtable counts repeats of each column name, so that several
                        // criteria on the same column get different parameter names.
                        h.Add(par.Column.ColumnName, 0);
                        pname = "@" + General.GetValidName(par.Column.ColumnName);
                    }
                    else
                    {
                        // Repeats get a numeric suffix: the first criterion on Name uses @Name,
                        // the second @Name1 and the third @Name2, with GetValidName applied to the
                        // base name.
                        pname = "@" + General.GetValidName(par.Column.ColumnName) + Convert.ToString(Convert.ToInt32(h[par.Column.ColumnName]) + 1);
                        h[par.Column.ColumnName] = Convert.ToInt32(h[par.Column.ColumnName]) + 1;
                    }

                    // For date criteria, the column name is not put in brackets, and the value is
                    // parsed and sent as a yyyy-MM-dd string.
                    if (par.ParseDate)
                    {
                        SQL += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", par.Column.ColumnName.Trim()
						, Search.GetSearchTypeEnumValue(par.SearchType), pname);
                        comm.Parameters.AddWithValue(pname, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(par.Value.ToString())));
                    }
                    else
                    {
                        SQL += string.Format(CultureInfo.InvariantCulture, "[{0}]{1} {2}", par.Column.ColumnName.Trim()
                        , Search.GetSearchTypeEnumValue(par.SearchType), pname);
                        comm.Parameters.AddWithValue(pname,par.Value);
                    }
                    
					// Example with two criteria A and B: "(" + A + ") AND (" + B + ")", then WHERE
					// is put in front.
					if (items.IndexOf(par) != items.Count - 1) SQL += ") AND (";
                    else SQL += ")";
				}

                SQL = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", SQL);
            }
            comm.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [{0}] {1}", table.TableName, SQL);
            return comm;

        }
        #endregion

		#region private SqlCeCommand BuildSearchCommand(string tablename, SqlCeConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
		/// <summary>
		/// Works like the ref-table builder, but it also wraps LIKE comparisons in wildcards and
		/// joins the criteria with AND or OR as chosen.
		/// </summary>
		private SqlCeCommand BuildSearchCommand(string tablename, SqlCeConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
		{
            Hashtable h = new Hashtable();

            SqlCeCommand comm = new SqlCeCommand("", connection);

			string SQL = "";
			if(items.Count > 0)
			{
                SQL += "(";

                foreach (SearchParameter par in items)
                {
                    string pname = "";

                    // Record duplicate parameter names
                    if (!h.Contains(par.Column.ColumnName))
					{
                        h.Add(par.Column.ColumnName, 0);
						pname = "@" + General.GetValidName(par.Column.ColumnName);
					}
					else
					{
                        pname = "@" + General.GetValidName(par.Column.ColumnName) + Convert.ToString(Convert.ToInt32(h[par.Column.ColumnName]) + 1);
                        h[par.Column.ColumnName] = Convert.ToInt32(h[par.Column.ColumnName]) + 1;
					}

                    if (par.ParseDate)
                    {
                        SQL += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", par.Column.ColumnName.Trim()
						, Search.GetSearchTypeEnumValue(par.SearchType), pname);
                        comm.Parameters.AddWithValue(pname, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(par.Value.ToString())));
                    }
                    else
                    {
                        SQL += string.Format(CultureInfo.InvariantCulture, "[{0}]{1} {2}", par.Column.ColumnName.Trim()
                        , Search.GetSearchTypeEnumValue(par.SearchType), (Search.GetSearchTypeEnumValue(par.SearchType).ToLowerInvariant() == "like") ? this.GetLikeString(par.SearchType, pname) : pname);
                        comm.Parameters.AddWithValue(pname, par.Value);
                    }

					// The join word is AND only when searchusing is AND; any other value joins
					// with OR.
					if (items.IndexOf(par) != items.Count - 1) SQL += (searchusing == SearchUsing.AND) ? ") AND (" : ") OR (";
                    else SQL += ")";
				}

				SQL = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", SQL);
			}

			// With no criteria, the text is "SELECT * FROM [t]  ", and the trailing spaces do not
			// change the query.
			comm.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [{0}] {1} ",
				tablename, SQL);

            return comm;
		}
		#endregion

		#region private SqlCeCommand BuildUpdateCommand(ref DataTable table, SqlCeConnection connection, Collection<SearchParameter> items)
        /// <summary>
        /// Makes UPDATE [T] SET ... WHERE (...). Autoincrement columns and any column named "id"
        /// are left out of SET. The values come from the table's last row, and each value parameter
        /// also carries a SourceColumn so an adapter can bind it to each row.
        /// </summary>
        private SqlCeCommand BuildUpdateCommand(ref DataTable table, SqlCeConnection connection, Collection<SearchParameter> items)
		{
            SqlCeCommand com = new SqlCeCommand("", connection);

            List<int> indexes = new List<int>();

            string fieldString = "";
            int i = 0;
            int j = 0;

            // Setup insert fields
            foreach (DataColumn column in table.Columns)
			{
				try
				{
                    // j counts the skipped columns, but it is not used to build the command.
                    if (column.AutoIncrement || column.ColumnName.ToLowerInvariant() == "id")
                    { j++;
                        continue;
                    }


                    fieldString += String.Format(CultureInfo.InvariantCulture, 
                            "[{0}]= @{1}", 
                            column.ColumnName,
                            General.GetValidName(column.ColumnName));

					// i never exceeds the column count, so every field gets a comma here. The
					// TrimEnd after the loop removes the last one.
					i ++;
                    if (i <= table.Columns.Count)
                    {
                        fieldString += ",";
                    }

                    // Only column positions are collected here; the parameters are added
                    // afterwards so that each column is added exactly once.
                    indexes.Add(table.Columns.IndexOf(column));
				}
				catch(Exception ex)
				{
					// An error on one column is logged and that column is skipped, while the rest
					// of the command is still built.
					FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(),ex,DateTime.Now);
				}
			}

            fieldString = fieldString.TrimEnd(new char[] { ',', ' ' });

			// setup insert parameters
            foreach(int index in indexes)
				{
                    // Reads Rows[Count - 1], so the table must have at least one row. The
                    // SourceColumn lets UpdateTable's adapter use each changed row's value instead
                    // of this one.
                    com.Parameters.AddWithValue("@" + General.GetValidName(table.Columns[index].ColumnName), table.Rows[table.Rows.Count - 1][index]).SourceColumn = table.Columns[index].ColumnName;
				}

			// Setup Query
			string xquery = "";
			try
			{
                // With no criteria, the row is found by [ID] = @ID. That parameter is bound only
                // to the ID source column, which is what adapter updates use.
                if (items == null)
                {
                    xquery = "[ID] = @ID";
                    com.Parameters.Add("@ID", SqlDbType.Int, 11, "ID");
                }
                else if (items.Count > 0)
				{
					foreach(SearchParameter parameter in items)
					{
                        string name = "@" + General.GetValidName(parameter.Column.ColumnName);
						int extra = 0;
                        // When a criterion's name is already used by a SET parameter, suffixes 0,
                        // 1 and so on are tried. A SET on Name plus a criterion on Name gives
                        // @Name for SET and @Name0 for WHERE.
                        while (com.Parameters.Contains(name))
						{
							name = "@" + General.GetValidName(parameter.Column.ColumnName) + extra.ToString();
							extra ++;
						}
                        xquery += string.Format(CultureInfo.InvariantCulture,
                            "[{0}] = {1}",
							parameter.Column.ColumnName,
                            name);
                        com.Parameters.AddWithValue(name, parameter.Value);
                        // Criteria are always joined by AND. The position check uses IndexOf to
                        // find the last one.
                        if (items.IndexOf(parameter) < items.Count - 1) xquery += " AND ";
					}
				}

                com.CommandText = string.Format(CultureInfo.InvariantCulture, "UPDATE [{0}] SET {1} WHERE ({2});", table.TableName, fieldString, xquery);
			}
			catch(Exception ex)
			{
                // A failure while building the WHERE clause is logged, and the command is returned
                // without text.
                FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), ex, DateTime.Now);
			}

            return com;
		}
		#endregion

		#region private SqlCeCommand BuildInsertCommand(ref DataTable table, SqlCeConnection connection)
        /// <summary>
        /// Makes INSERT INTO [T](cols) VALUES(params) from the table's last row. The skip test
        /// reads as AutoIncrement, or (name is "id" and type is not string), or name is "stamp". So
        /// a string ID column is inserted, and Stamp is left to its DEFAULT.
        /// </summary>
        private SqlCeCommand BuildInsertCommand(ref DataTable table, SqlCeConnection connection)
		{
            SqlCeCommand com;
            List<int> indexes = new List<int>();

			string fieldString = "";
			string parameterString = "";
			int count = 0;
			int ac = 0;
			foreach (DataColumn column in table.Columns)
			{
				try
				{
                    // && binds tighter than ||, so the type check applies only to the "id" name
                    // test.
                    if (column.AutoIncrement || column.ColumnName.ToLowerInvariant() == "id" && column.DataType != typeof(string) || column.ColumnName.ToLowerInvariant() == "stamp")
                    {
                        ac++;
                        continue;
                    }
					
                    fieldString += string.Format(CultureInfo.InvariantCulture, "[{0}]", column.ColumnName);
                    parameterString += string.Format(CultureInfo.InvariantCulture, "@{0}", General.GetValidName(column.ColumnName));
					
                    count ++;
                    // count + ac is the number of columns seen so far and never exceeds the column
                    // count, so a comma is always added here. The TrimEnd calls remove the final
                    // one.
                    if (count + ac <= table.Columns.Count)
                    {
                        fieldString += ",";
                        parameterString += ",";
                    }

                    indexes.Add(table.Columns.IndexOf(column));
				}
				catch(Exception ex)
				{
					FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(),ex,DateTime.Now);
				}
			}

            // Removes the single trailing comma from each list, so that for ID (autoincrement),
            // Name and Stamp the result is ([Name]) and (@Name), with GetValidName applied to the
            // parameter name.
            fieldString = fieldString.TrimEnd(new char[] { ',', ' ' });
            parameterString = parameterString.TrimEnd(new char[] { ',', ' ' });

            // setup insert query
            com = new SqlCeCommand(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO [{0}]({1}) VALUES({2});",
                table.TableName,
                fieldString,
                parameterString), connection);

			// setup parameters
            foreach(int index in indexes)
				{
                    // Values come from the last row. The SourceColumn binding lets UpdateTable's
                    // adapter use this command for every added row.
                    com.Parameters.AddWithValue("@" + General.GetValidName(table.Columns[index].ColumnName), table.Rows[table.Rows.Count - 1][index]).SourceColumn = table.Columns[index].ColumnName;
				}

            return com;
		}
		#endregion
		
        #region private Collection<SqlCeCommand> BuildInsertCommands(ref DataTable table, SqlCeConnection connection)
        /// <summary>
        /// Makes one INSERT per row, using the same column skip rules as BuildInsertCommand. Each
        /// command takes its values from its own row and sets no SourceColumn. An empty table
        /// yields an empty collection.
        /// </summary>
        private Collection<SqlCeCommand> BuildInsertCommands(ref DataTable table, SqlCeConnection connection)
		{
            Collection<SqlCeCommand> ret = new Collection<SqlCeCommand>();

			foreach(DataRow rows in table.Rows)
			{
                List<int> indexes = new List<int>();

				string fieldString = "";
				string parameterString = "";
				int count = 0;
				int ac = 0;
				foreach(DataColumn column in table.Columns)
				{
					try
					{
                        if (column.AutoIncrement || column.ColumnName.ToLowerInvariant() == "id" && column.DataType != typeof(string) || column.ColumnName.ToLowerInvariant() == "stamp")
						{
                            ac++;
                            continue;
						}
						
                        fieldString += string.Format(CultureInfo.InvariantCulture, "[{0}]", column.ColumnName);
                        parameterString += string.Format(CultureInfo.InvariantCulture, "@{0}", General.GetValidName(column.ColumnName));
						
                        count ++;
                        if (count + ac <= table.Columns.Count)
                        {
                            fieldString += ",";
                            parameterString += ",";
                        }
                        
                        indexes.Add(table.Columns.IndexOf(column));
					}
					catch(Exception ex)
					{
						FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(),ex,DateTime.Now);
					}
				}

                fieldString = fieldString.TrimEnd(new char[] { ',', ' ' });
                parameterString = parameterString.TrimEnd(new char[] { ',', ' ' });

                // setup insert query

                SqlCeCommand com = new SqlCeCommand(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO [{0}]({1}) VALUES({2});",
                 table.TableName,
                 fieldString,
                 parameterString), connection);

				// setup parameters
                foreach(int index in indexes)
					{
                        // Parameters are added in column order, matching the VALUES list built for
                        // this row.
                        com.Parameters.AddWithValue("@" + General.GetValidName(table.Columns[index].ColumnName), rows[index]);
					}

				ret.Add(com);
			}

			return ret;
		}
		#endregion

		#region private SqlCeCommand BuildDeleteCommand(string tablename, SqlCeConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
		/// <summary>
		/// With criteria, it makes DELETE FROM [t] WHERE ((...) AND/OR (...)). Each parameter is
		/// named after its column, without suffixes for repeats. With null or empty criteria, it
		/// matches rows by an ID parameter that is bound to the ID source column.
		/// </summary>
		private SqlCeCommand BuildDeleteCommand(string tablename, SqlCeConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
		{
            SqlCeCommand comm = new SqlCeCommand("", connection);

			string SQL = "";
            if (items != null)
            {
               if (items.Count > 0)
			    {
                   SQL += "(";
                   foreach (SearchParameter par in items)
				    {
                        {
                            SQL += string.Format(CultureInfo.InvariantCulture, "[{0}] {1} @{2} ", 
                                par.Column.ColumnName.Trim(),
                                Search.GetSearchTypeEnumValue(par.SearchType),
                                General.GetValidName(par.Column.ColumnName));
                        }
                        comm.Parameters.AddWithValue(string.Format(CultureInfo.InvariantCulture,"@{0}",General.GetValidName(par.Column.ColumnName)), par.Value);
						
                        if (items.IndexOf(par) != items.Count - 1) SQL += (searchusing == SearchUsing.AND) ? ") AND (" : ") OR (";
                        else SQL += ")";

                        // The full text is rewritten after each criterion, so the text that counts
                        // is the one built after the last criterion.
                        comm.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM [{0}] WHERE ({1});", tablename, SQL);
				    }
                return comm;
			    }
            }

            // This fallback is what CreateAdapter uses, so that adapter deletes find rows by their
            // ID value.
            comm.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM [{0}] WHERE ID = @ID;", tablename);
            comm.Parameters.Add("@ID", SqlDbType.Int, 11, "ID");
            return comm;
		}
		#endregion
		
        #region private SqlCeCommand BuildSelectCommand(ref DataTable table, SqlCeConnection connection, Collection<SearchParameter> items)
        /// <summary>
        /// Selects every column and every row of the table. The criteria argument does not narrow
        /// the query.
        /// </summary>
        private SqlCeCommand BuildSelectCommand(ref DataTable table, SqlCeConnection connection, Collection<SearchParameter> items)
		{
            SqlCeCommand com = new SqlCeCommand(string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [{0}]", table.TableName), connection);
            return com;
		}
        #endregion
		
		#region public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items)
		/// <summary>
		/// Shortcut that joins the criteria with AND.
		/// </summary>
		public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items)
		{
            return this.BuildSearchCommand(cabinetname, items, SearchUsing.AND);
        }
		#endregion
		
        #region public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items, SearchUsing searchusing)
        /// <summary>
        /// Builds a command, not yet run, that joins [__Document] to the named table on
        /// [__Document].[ID] = [table].[__DMSID]. The criteria are added in front of that join
        /// condition. The command's connection comes from CreateCommand and is not open, so the
        /// ExecuteCommand overloads that accept a command can run it.
        /// </summary>
        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            IDbCommand com = null;
			CreateCommand(ref com);

            Hashtable h = new Hashtable();

            string SQL;
            // A null criteria list is treated as empty, so the result is just the join with no
            // further filtering.
            if (items == null) items = new Collection<SearchParameter>();
            SQL = "";
            if (items.Count > 0)
            {
                SQL += "(";

                foreach (SearchParameter par in items)
                {
                    string pname = "";

                    // Record duplicate parameter names
                    if (!h.Contains(par.Column.ColumnName))
                    {
                        h.Add(par.Column.ColumnName, 0);
                        // Unlike the private builders, this one does not apply GetValidName. The
                        // parameter name is the raw column name, cleaned up just below.
                        pname = "@" + par.Column.ColumnName;
                    }
                    else
                    {
                        pname = "@" + par.Column.ColumnName + Convert.ToString(Convert.ToInt32(h[par.Column.ColumnName],CultureInfo.InvariantCulture) + 1);
                        h[par.Column.ColumnName] = Convert.ToInt32(h[par.Column.ColumnName],CultureInfo.InvariantCulture) + 1;
                    }

                    // Spaces and dots become underscores: "Due Date" gives @Due_Date. Repeats are
                    // still counted on the raw column name, so the second criterion on it gives
                    // @Due_Date1.
                    pname = pname.Replace(" ", "_").Replace(".", "_");

                    if (par.ParseDate)
                    {
                        SQL += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} ", par.Column.ColumnName.Trim()
						, Search.GetSearchTypeEnumValue(par.SearchType), pname);
                        
                        // Parameters are made through IDbCommand.CreateParameter, so the builder
                        // works only through the interface that CreateCommand returns.
                        IDataParameter tPar = com.CreateParameter();
						tPar.ParameterName = pname;
						tPar.Value = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(par.Value.ToString()));
						com.Parameters.Add(tPar);
                    }
                    else
                    {
                        SQL += string.Format(CultureInfo.InvariantCulture, "[{0}] {1} {2}", par.Column.ColumnName.Trim()
                        , Search.GetSearchTypeEnumValue(par.SearchType), (Search.GetSearchTypeEnumValue(par.SearchType).ToLowerInvariant() == "like") ? this.GetLikeString(par.SearchType, pname) : pname);

                        IDataParameter tPar = com.CreateParameter();
                        tPar.ParameterName = pname;
                        tPar.Value = par.Value;
                        com.Parameters.Add(tPar);
                    }


                    // The join word is the enum name of searchusing, such as AND or OR.
                    if (items.IndexOf(par) != items.Count - 1) SQL = SQL + ") " + searchusing.ToString() + " (";
                    else SQL += ")";
                }

                // The criteria, already wrapped in parentheses, are wrapped once more and then
                // ANDed with the join. One criterion therefore gives WHERE ((...)) AND
                // [__Document].[ID] = [t].[__DMSID].
                SQL = string.Format(CultureInfo.InvariantCulture, "WHERE ({0}) AND [__Document].[ID] = [{1}].[__DMSID]", SQL, cabinetname);
            }
            // Used only when there are no criteria, so both tables are still joined rather than
            // combined row with row.
            string down = string.Format(CultureInfo.InvariantCulture,
                "WHERE [__Document].[ID] = [{0}].[__DMSID]"
                , cabinetname);
            string statement = String.Format(CultureInfo.InvariantCulture,
                "SELECT * FROM [__Document], [{0}] {1} "
                , cabinetname, 
                (SQL == "") ? down : SQL);
            com.CommandText = statement;
                         
            return com;
		}
        #endregion

        #region private string GetLikeString(ComparismType searctype, string parametername)
        private string GetLikeString(ComparismType searctype, string parametername)
		{
			if(searctype == ComparismType.Like)
			{
				return "'%'+" + parametername + "+'%'" ;
			}
			else if(searctype == ComparismType.LikePre)
			{
				return "'%'+" + parametername ;
			}
			else if(searctype == ComparismType.LikePost)
			{
				return parametername + "+'%'" ;
			}
			else
			{
				return "'%'+" + parametername + "+'%'" ;
			}
		}
		#endregion

		#region private ActionResult SetHandlers(ref SqlCeDataAdapter adapter)
        /// <summary>
        /// Attaching the handler makes every row that the adapter inserts update LastInsertID.
        /// </summary>
        private ActionResult SetHandlers(ref SqlCeDataAdapter adapter)
		{
			try
			{
                adapter.RowUpdated += new System.Data.SqlServerCe.SqlCeRowUpdatedEventHandler(this.Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
			}
			catch
			{
                return new ActionResult(ResultType.Fail);
			}
		}
		#endregion
		
        #region private ActionResult UnSetHandlers(ref SqlCeDataAdapter adapter)
        /// <summary>
        /// Removal works because a new delegate for the same instance method compares equal to the
        /// one that was added.
        /// </summary>
        private ActionResult UnSetHandlers(ref SqlCeDataAdapter adapter)
		{
			try
			{
                adapter.RowUpdated -= new System.Data.SqlServerCe.SqlCeRowUpdatedEventHandler(this.Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
			}
			catch
			{
                return new ActionResult(ResultType.Fail);
			}
		}
		#endregion
		
        /// <summary>
        /// Runs after each row the adapter processes, but acts only on inserts. It asks for
        /// IDENT_CURRENT of the row's table on the adapter's own connection, which is open at this
        /// point.
        /// </summary>
        private void Adapter_RowUpdated(object sender, SqlCeRowUpdatedEventArgs e)
		{
            if (e.StatementType != StatementType.Insert) return;
			using (SqlCeCommand cmd = new SqlCeCommand("SELECT IDENT_CURRENT(@table) As ID;",e.Command.Connection))
					{
						cmd.Parameters.AddWithValue("@table", e.Row.Table.TableName);
						object id = cmd.ExecuteScalar();
						// During an update with several inserts, each insert overwrites the value,
						// so afterwards LastInsertID holds the value read after the last one.
						this.LastInsertID = id != DBNull.Value ? Convert.ToInt32(id) : 0;
					}
        }

        #region private Stream GetSQLStream(SQLAction action)
        /// <summary>
        /// Finds an embedded SQL script by name. It returns the first manifest resource that ends
        /// in .sql and whose segment before the extension equals the action name, ignoring case.
        /// For example, "X.Scripts.Create.sql" matches SQLAction.Create, and the method returns
        /// null when nothing matches.
        /// </summary>
        private Stream GetSQLStream(SQLAction action)
		{
            Assembly asm = Assembly.GetExecutingAssembly();
            foreach (string file in asm.GetManifestResourceNames())
            {
                string extension = Path.GetExtension(file).ToLower(CultureInfo.InvariantCulture);
                string[] files = file.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // files[Length - 2] is the part of the name just before the extension, because
                // Split breaks the resource name at every dot.
                if (extension == ".sql" && files[files.Length - 2].ToLowerInvariant() == action.ToString().ToLowerInvariant())
                    return asm.GetManifestResourceStream(file);
            }
            return null;
        }
        #endregion
    }
}
