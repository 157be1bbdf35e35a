/*
 * Implements the SQL Server data host and plugin using System.Data.SqlClient. Initialize turns a
 * DataHostAuthentication into the connection string held in _connection_string, and almost every
 * public operation opens its own SqlConnection with it, runs one or more statements, closes it,
 * and reports the outcome as an ActionResult rather than throwing. Statement text is assembled by
 * string formatting with bracketed names, while values travel as SqlParameters created by the
 * private Build*Command helpers. CreateAdapter combines those helpers into a SqlDataAdapter for
 * filling and saving DataTables. Initialize must run first, through the authenticating constructor
 * or directly, and LastInsertID is shared state overwritten by each insert.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;
using SOLRIFEN.MsSQL.Properties;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;

#endregion

namespace SOLRIFEN.MsSQL
{
    public class HostManager : IDataHost, IPlugin
    {
        /// <summary>
        /// Built only by Initialize and read by every method that opens a connection, so it stays
        /// null until Initialize runs and those methods then end in their catch blocks.
        /// </summary>
        private string _connection_string;
        /// <summary>
        /// Kept so SetupHost can clear the Database value, rebuild the connection string, and later
        /// restore it, and so CreateUser can reuse Host as the grant target.
        /// </summary>
        private DataHostAuthentication _authentication;

        /// <summary>
        /// Initializes a new instance of the <see cref="HostManager"/> class.
        /// </summary>
        public HostManager()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HostManager"/> class.
        /// </summary>
        /// <param name="DataHostAuthentication">The data host authentication.</param>
        public HostManager(DataHostAuthentication DataHostAuthentication)
        {
            // Delegates to Initialize so an instance built this way is ready for every operation
            // without a further call.
            Initialize(DataHostAuthentication);
        }

        #region Implementation of IDataHost

        /// <summary>
        /// Creates the new instance.
        /// </summary>
        /// <returns></returns>
        public IDataHost CreateNewInstance()
        {
            // The new instance comes from the parameterless constructor and carries none of this
            // instance's settings, so the caller must call Initialize on it before use.
            return new HostManager();
        }
        /// <summary>
        /// ms SQL Parameter Prefix
        /// </summary>
        public ParameterPrefix ParameterPrefix{get
        {
            // Matches the @name parameters that every command builder in this class creates, so
            // callers composing their own statements can use the same prefix.
            return ParameterPrefix.AtSign;
        }}
        /// <summary>
        /// ms SQL Parameter SUFIX
        /// </summary>
        public ParameterSufix ParameterSufix { get
        {
            return ParameterSufix.None;
        }}

        /// <summary>
        /// ms SQL LIKE Parameter SUFIX
        /// </summary>
        public ParameterLikeSufix ParameterLikeSufix { get
        {
            // Tells callers to wrap LIKE values with the percent wildcard, which is the same
            // character GetLikeString concatenates around parameters.
            return ParameterLikeSufix.Percent;
        }}

        #region IDataHost Members

        /// <summary>
        /// Written by AddRecord after a single insert and by Adapter_RowUpdated during UpdateTable,
        /// and set to 0 when the server reports no identity value. Because it is instance state,
        /// each insert replaces the value left by the previous one.
        /// </summary>
        public int LastInsertID
        {
            get;
            set;
        }

        #endregion

        #region IDataHost Members
        /// <summary>
        /// Gets or sets a value indicating whether this instance has any errors.
        /// </summary>
        /// <value><c>true</c> if this instance has errors; otherwise, <c>false</c>.</value>
        public bool HasErrors
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Dates the value format.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public string DateValueFormat(string date)
        {
            // DateTime.Parse reads the input with the current culture, the time part is dropped by
            // the yyyy-MM-dd format, and the result is wrapped as Date('yyyy-MM-dd'). Input that
            // cannot be parsed throws FormatException straight to the caller, since this method
            // has no try block.
            return string.Format(CultureInfo.InvariantCulture, "Date('{0}')",
                                  new object[] { string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(date)) });
        }
        #endregion

        #region IDataHost Members


        /// <summary>
        /// Initializes the specified data host authentication.
        /// </summary>
        /// <param name="DataHostAuthentication">The data host authentication.</param>
        public void Initialize(DataHostAuthentication DataHostAuthentication)
        {
            // Stores the passed object, then builds the connection string from it; calling this
            // again (as SetupHost does) replaces the previous string entirely.
            _authentication = DataHostAuthentication;
           // Pooling=false means each Open in the methods below creates a new physical connection
           // and each Close ends it, so nothing carries over between calls except what the server
           // stores.
           _connection_string = @"Data Source={0}; User Id={1};Password={2}; Pooling=false; ";

            // SqlClient takes the port after the server name: Data Source=host,port.
            _connection_string =  string.Format(CultureInfo.InvariantCulture, _connection_string, 
                                                string.IsNullOrEmpty(_authentication.Port) ? DataHostAuthentication.Host : DataHostAuthentication.Host + "," + _authentication.Port, DataHostAuthentication.Username,
                                                DataHostAuthentication.Password, ProductSettings.ProductName);

            // Initial Catalog is appended only when Database is neither null nor empty; without it
            // the login's default database is used, which SetupHost depends on to run CREATE
            // DATABASE before the target exists.
            if (_authentication.Database != "" && _authentication.Database != null)
                _connection_string += "Initial Catalog = " + _authentication.Database + ";";
        }

        /// <summary>
        /// Tests the connection.
        /// </summary>
        /// <returns></returns>
        public ActionResult TestConnection()
        {
            // Success means only that Open succeeded with the current connection string; any
            // exception is swallowed and the Fail result carries no exception object, unlike most
            // other methods here.
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();
                    connection.Close();

                    return new ActionResult(ResultType.Success);
                }
            }
            catch 
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Creates the user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="database">The database.</param>
        /// <returns></returns>
        public ActionResult CreateUser(string username, string password, string database)
        {
            try
            {
                // Uses the current connection string as is, so the statement runs against whatever
                // database Initial Catalog names.
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();
                    // Identifiers go through EscapeIdentifier, which doubles ] for the [..]
                    // quoting, and the password goes through EscapeLiteral, which doubles single
                    // quotes for the '...' literal. The host part of the grant is the Host this
                    // instance connected to.
                    using (var cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "GRANT *.* ON [{0}] TO [{1}]@[{2}] IDENTIFIED BY '{3}';", 
                                                                  new object[] {EscapeIdentifier(database), EscapeIdentifier(username), EscapeIdentifier(_authentication.Host), EscapeLiteral(password)}), connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    connection.Close();

                    return new ActionResult(ResultType.Success);
                }
            }
            catch (Exception e)
            {
            
                // The exception is returned inside the result rather than thrown, so callers must
                // check the result type to notice a failure.
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Deletes the user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns></returns>
        public ActionResult DeleteUser(string username)
        {
            // Returns Success without opening a connection or running any statement.
            return new ActionResult(ResultType.Success);
        }

        /// <summary>
        /// Sets the up host.
        /// </summary>
        /// <returns></returns>
        public ActionResult SetupHost()
        {
            // Steps must run in this order: remember the database name, drop it from the
            // connection string, connect to the server default, create the database, switch into
            // it, run the embedded create script, then restore the name. The new database cannot
            // be named in Initial Catalog before it exists, because Open would fail.
            try
            {
                    string database = _authentication.Database;
                    // Clearing Database makes Initialize omit Initial Catalog. If any later step
                    // throws, the catch returns before the restore below, so the instance keeps
                    // this catalog-less connection string until Initialize is called again.
                    _authentication.Database = "";
                    Initialize(_authentication);

                    using (var connection = new SqlConnection(_connection_string))
                    {
                        connection.Open();
                        // The name is escaped for the bracketed identifier; a null Database
                        // becomes an empty name through EscapeIdentifier.
                        using (var cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "CREATE DATABASE [{0}];", new object[] { EscapeIdentifier(database) }), connection))
                        {
                            cmd.ExecuteNonQuery();

                            // Switches the already open connection into the new database so the
                            // script's tables are created there and not in the server default
                            // database.
                            connection.ChangeDatabase(database);

                            //creates all the tables
                            using (var reader = GetSQLStream(SQLAction.Create) == null ? null : new StreamReader(GetSQLStream(SQLAction.Create)))
                            {

                                if (reader != null)
                                {
                                    // The script is split purely by text on ';', so no statement
                                    // in it may contain a semicolon inside a literal or body.
                                    // Empty pieces are dropped, and each remaining piece runs as
                                    // its own batch through the same command object.
                                    string[] statements = reader.ReadToEnd().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                    // GetLowerBound and GetUpperBound of a one-dimensional array
                                    // are 0 and Length - 1, so this visits every statement in
                                    // script order.
                                    for (int i = statements.GetLowerBound(0); i <= statements.GetUpperBound(0); i++)
                                    {
                                        cmd.CommandText = statements[i];
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }

                        connection.Close();
                    }
                    // Restoring the name and calling Initialize again puts Initial Catalog back,
                    // so later calls run inside the newly created database.
                    _authentication.Database = database;
                    Initialize(_authentication);
                    return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
            
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Creates the database.
        /// </summary>
        /// <returns></returns>
        public ActionResult CreateDatabase()
        {
            try
            {
                    // The connection string is used unchanged; if its Initial Catalog already
                    // names this database and that database does not exist, Open fails and the
                    // result is Fail. SetupHost avoids that by clearing the catalog first.
                    string database = _authentication.Database;
                    using (var connection = new SqlConnection(_connection_string))
                    {
                        connection.Open();
                        using (var cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "CREATE DATABASE [{0}];", new object[] { EscapeIdentifier(database) }), connection))
                        {
                            cmd.ExecuteNonQuery();
                        }

                        connection.Close();
                    }

                    return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Drops the database.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <returns></returns>
        public ActionResult DropDatabase(string database)
        {
            try
            {
                    // Only an empty string falls back to ProductName; a null name is not replaced
                    // and reaches EscapeIdentifier, which turns it into an empty identifier.
                    if (database == "")
                        database = ProductSettings.ProductName;

                    using (var connection = new SqlConnection(_connection_string))
                    {
                        connection.Open();
                        // The drop runs on the connection's current database; SQL Server refuses
                        // to drop a database that is in use, so the connection string should not
                        // name the target as its Initial Catalog.
                        using (var cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "DROP DATABASE [{0}];", new object[] { EscapeIdentifier(database) })  , connection))
                        {
                            cmd.ExecuteNonQuery();
                        }

                        connection.Close();
                    }

                    return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Creates the tables.
        /// </summary>
        /// <param name="tables">The tables.</param>
        /// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
        /// <returns></returns>
        public ActionResult CreateTables(ref DataSet tables, bool overwrite)
        {
            try
            {
                // All tables share one connection and are created in DataSet order, with no
                // transaction, so the first failing statement stops the loop and the tables
                // created before it remain.
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    foreach (DataTable table in tables.Tables)
                    {
                        // A foreach iteration variable is read-only and cannot be passed by ref,
                        // so it is copied into a local before calling GetCreateTableQuery.
                        DataTable tmp = table;

                        // GetCreateTableQuery returns an empty string when it hits an exception,
                        // and executing an empty command text throws, so such a table ends the
                        // loop with Fail.
                        using (var cmd = new SqlCommand(GetCreateTableQuery(ref tmp, overwrite), connection))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Creates the tables.
        /// </summary>
        /// <param name="tables">The tables.</param>
        /// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
        /// <returns></returns>
        public ActionResult CreateTables(ref Collection<DataTable> tables, bool overwrite)
        {
            try
            {
                // Same flow as the DataSet overload: one connection, tables created in collection
                // order, the first failure stops the rest and earlier tables stay.
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    foreach (DataTable table in tables)
                    {
                        DataTable tmp = table;

                        using (var cmd = new SqlCommand(GetCreateTableQuery(ref tmp, overwrite), connection))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Creates the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
        /// <returns></returns>
        public ActionResult CreateTable(ref DataTable table, bool overwrite)
        {
            try
            {
                // The ref parameter is copied so the helper can be given a local by ref; the
                // caller's reference is not replaced.
                DataTable tmp = table;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (var cmd = new SqlCommand(GetCreateTableQuery(ref tmp, overwrite), connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch 
            {
                // Failure here returns Fail without the exception, so callers cannot see why the
                // create failed.
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Alters the table column.
        /// </summary>
        /// <param name="tablename">The tablename.</param>
        /// <param name="column">The column.</param>
        /// <param name="altertype">The altertype.</param>
        /// <param name="oldname">The oldname.</param>
        /// <returns></returns>
        public ActionResult AlterTableColumn(string tablename, DataColumn column, TableColumnAlterType altertype, string oldname)
        {
            try
            {
                // The command is fully built before the connection is opened; an altertype outside
                // the four cases leaves CommandText empty, so ExecuteNonQuery throws and the
                // result is Fail.
                using (var connection = new SqlConnection(_connection_string))
                {
                    using (var cmd = new SqlCommand())
                    {
                        cmd.Connection = connection;
                        switch (altertype)
                        {
                            case TableColumnAlterType.Add:
                                // tablename is inserted without brackets, so a name that needs
                                // quoting must already arrive bracketed. For example, adding a
                                // string column Notes with MaxLength 50 to Items yields ALTER
                                // TABLE Items, a newline, and ADD [Notes] VARCHAR(50).
                                cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0}" + '\n' + "ADD [{1}] {2}", new object[] { tablename, column.ColumnName, GetSQLType(column) });
                                break;
                            case TableColumnAlterType.Modify:
                                // ALTER COLUMN replaces the column's type and nullability with the
                                // type text from GetSQLType; existing data must convert to the new
                                // type or the server rejects the statement.
                                cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0}" + '\n' + "ALTER COLUMN [{1}] {2}", new object[] { tablename, column.ColumnName, GetSQLType(column) });
                                break;
                            case TableColumnAlterType.Drop:
                                cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0}" + '\n' + "DROP COLUMN [{1}]", new object[] { tablename, column.ColumnName });
                                break;
                            case TableColumnAlterType.Rename:
                                // sp_RENAME takes the qualified old name and the bare new name;
                                // with table Items, oldname Old and ColumnName New it runs
                                // sp_RENAME 'Items.[Old]' ,'New','COLUMN'. The column's type is
                                // not used here.
                                cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "sp_RENAME '{0}.[{1}]' ,'{2}','COLUMN'", new object[] { tablename, oldname, column.ColumnName });
                                break;
                        }
                        connection.Open();
                        cmd.ExecuteNonQuery();
                        connection.Close();
                    }
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Gets the tables.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult GetTables(ref DataTable table)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    SqlCommand com = connection.CreateCommand();
                    // Replaces the caller's DataTable reference with the server's Tables metadata
                    // collection, one row per table with columns such as TABLE_NAME; any columns
                    // or rows the caller had are not kept.
                    table = connection.GetSchema("Tables");
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Gets the objects.
        /// </summary>
        /// <param name="objecttype">The objecttype.</param>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult GetObjects(string objecttype, ref DataTable table)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // objecttype must be a collection name SqlConnection.GetSchema accepts; an
                    // unknown name throws and comes back as Fail without the exception.
                    table = connection.GetSchema(objecttype);
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Drops table
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult DropTable(ref DataTable table)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    DataTable tmp = table;
                    // Only TableName is read from the table; its columns and rows are not involved
                    // in the drop.
                    using (var cmd = new SqlCommand(GetDropTableQuery(ref tmp), connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Drops the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult DropTable(string table)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (var cmd = new SqlCommand(GetDropTableQuery(table), connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Checks if a table exists
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        public ActionResult CheckTables(ref DataSet tables)
        {
            try
            {
                // Counts every metadata row whose TABLE_NAME equals a requested name, ignoring
                // case, and compares the count with the number of requested tables. With three
                // requested and two found, 2 is not 3 and the result is Fail; an empty DataSet
                // gives 0 equals 0 and Success.
                int found = 0;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    DataTable table = connection.GetSchema("TABLES");
                    foreach (object obj in tables.Tables)
                    {
                        var tmp = (DataTable)obj;
                        foreach (DataRow dr in table.Rows)
                        {
                            // The comparison uses only the bare table name, so a name that exists
                            // in two schemas matches twice and can push the count past the total,
                            // which also yields Fail.
                            if (SafetyFirst.GetValueOrDefault<string>(dr["TABLE_NAME"]).ToString().ToLowerInvariant() == tmp.TableName.ToLowerInvariant())
                                found++;
                        }
                    }
                    connection.Close();
                }

                if (found == tables.Tables.Count)
                    return new ActionResult(ResultType.Success);

                return new ActionResult(ResultType.Fail);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Checks the tables.
        /// </summary>
        /// <param name="tables">The tables.</param>
        /// <returns></returns>
        public ActionResult CheckTables(ref Collection<DataTable> tables)
        {
            try
            {
                int found = 0;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // Identical counting to the DataSet overload, over a Collection instead of
                    // DataSet.Tables.
                    DataTable table = connection.GetSchema("TABLES");
                    foreach (DataTable tmp in tables)
                    {
                        foreach (DataRow dr in table.Rows)
                        {
                            if (SafetyFirst.GetValueOrDefault<string>(dr["TABLE_NAME"]).ToString().ToLowerInvariant() == tmp.TableName.ToLowerInvariant())
                                found++;
                        }
                    }
                    connection.Close();
                }

                // Success requires the match count to equal exactly the number of requested
                // tables.
                if (found == tables.Count)
                    return new ActionResult(ResultType.Success);

                return new ActionResult(ResultType.Fail);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Checks the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult CheckTable(ref DataTable table)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    DataTable sch = connection.GetSchema("TABLES");
                    foreach (DataRow dr in sch.Rows)
                    {
                        // Returning from inside the using block still disposes the connection, so
                        // skipping the Close call below leaves nothing open.
                        if (SafetyFirst.GetValueOrDefault<string>(dr["TABLE_NAME"]).ToString().ToLowerInvariant() == table.TableName.ToLowerInvariant())
                            return new ActionResult(ResultType.Success);
                    }
                    connection.Close();
                }

                // Reached only when no metadata row matched, so Fail here means the table was not
                // found rather than an error.
                return new ActionResult(ResultType.Fail);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Gets the schema.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult GetSchema(ref DataTable table)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    // WHERE 1=0 returns no rows but still gives column metadata, so the schema is
                    // read without transferring data. The table name is placed in brackets as
                    // given.
                    using (var cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [{0}] WHERE 1=0", new object[] { table.TableName }), connection))
                    {
                        connection.Open();
                        // GetSchemaTable yields one row per result column, with fields such as
                        // ColumnName, AllowDBNull, IsKey and DataType that drive the loop below.
                        DataTable adapterSchema = cmd.ExecuteReader().GetSchemaTable();
                        var keyCols = new Collection<DataColumn>();
                        foreach (DataRow dr in adapterSchema.Rows)
                        {
                            var col = new DataColumn();

                            col.ColumnName = SafetyFirst.GetValueOrDefault<string>(dr["ColumnName"]);
                            col.AllowDBNull = SafetyFirst.GetValueOrDefault<bool>(dr["AllowDBNull"]);
                            col.AutoIncrement = SafetyFirst.GetValueOrDefault<bool>(dr["IsAutoIncrement"]);
                            col.Unique = SafetyFirst.GetValueOrDefault<bool>(dr["IsUnique"]);
                            col.DataType = SafetyFirst.GetValueOrDefault<Type>(dr["DataType"]);

                            if (SafetyFirst.GetValueOrDefault<bool>(dr["IsKey"]))
                               keyCols.Add(col);

                            // Columns are appended to the caller's table, so calling this on a
                            // table that already has a column of the same name throws
                            // DuplicateNameException and the result is Fail.
                            table.Columns.Add(col);
                        }

                        if (keyCols.Count > 0)
                        {
                            var cols = new DataColumn[keyCols.Count];
                            for (int i = 0; i < keyCols.Count; i++)
                            {
                                cols[i] = keyCols[i];
                            }
                            // Key columns are set in result-set order; assigning PrimaryKey also
                            // makes those columns non-null and unique within the DataTable.
                            table.PrimaryKey = cols;
                        }
                        connection.Close();
                    }
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Dumps the schema.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public ActionResult DumpSchema(string filename)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // The parameterless GetSchema lists the available metadata collections, with
                    // the collection name in the first column, and each one is then fetched by
                    // that name.
                    DataTable table = connection.GetSchema();
                    foreach (DataRow dr in table.Rows)
                    {
                        object tmp = connection.GetSchema(dr[0].ToString());
                        // The file is reopened in Append mode for every collection, so the output
                        // is a series of separate XML documents, and running the method again adds
                        // to what is already in the file.
                        using (var stream = new FileStream(string.Format(CultureInfo.InvariantCulture, "{0}", new object[] { filename }), FileMode.Append))
                        {
                            ((DataTable)tmp).WriteXml(stream);
                        }
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Fills the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult FillTable(ref DataTable table)
        {
            try
            {
                DataTable tmp = table;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // The Select adapter uses a plain SELECT * of the table, so Fill loads every
                    // row into the caller's table, adding to any rows already there.
                    using (SqlDataAdapter adapter = CreateAdapter(ref tmp, connection, AdapterType.Select))
                    {
                        adapter.Fill(tmp);
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Fills the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="pages">The pages.</param>
        /// <param name="pagesize">Size of the page.</param>
        /// <returns></returns>
        public ActionResult FillTable(ref DataTable table, int pages, int pagesize)
        {
            try
            {
                DataTable tmp = table;

                // The Fill overload with paging needs a DataSet, so the table is added to a new
                // one; a DataTable can belong to only one DataSet, so a table already in another
                // set makes this throw and the result is Fail.
                var set = new DataSet();
                set.Tables.Add(tmp);

                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (SqlDataAdapter adapter = CreateAdapter(ref tmp, connection, AdapterType.Select))
                    {
                        // pages is a zero-based page index: with pages 2 and pagesize 25, Fill
                        // skips 50 records and loads up to 25 more.
                        adapter.Fill(set, (pages * pagesize), pagesize, tmp.TableName);
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Gets the records.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="tablename">The tablename.</param>
        /// <returns></returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename)
        {
            try
            {
                // The connection is not in a using block because the returned reader owns it
                // through CommandBehavior.CloseConnection; the caller must close or dispose the
                // reader to release the connection.
                var connection = new SqlConnection(_connection_string);
                // An empty criteria collection makes the builder emit SELECT * FROM the table with
                // no WHERE clause, returning every row.
                var cmd = BuildSearchCommand(tablename, connection, new Collection<SearchParameter>(), SearchUsing.AND);

                connection.Open();
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Gets the records.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="tablename">The tablename.</param>
        /// <param name="criteria">The criteria.</param>
        /// <returns></returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria)
        {
            try
            {
                var connection = new SqlConnection(_connection_string);
                // Criteria are joined with AND, and LIKE conditions get wildcards through
                // GetLikeString inside the builder.
                var cmd = BuildSearchCommand(tablename, connection, criteria, SearchUsing.AND);

                connection.Open();
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Gets the records.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="tablename">The tablename.</param>
        /// <param name="criteria">The criteria.</param>
        /// <param name="searchusing">The searchusing.</param>
        /// <returns></returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            try
            {
                var connection = new SqlConnection(_connection_string);
                // searchusing decides whether the criteria are joined with AND or OR; connection
                // ownership passes to the reader as in the other overloads.
                var cmd = BuildSearchCommand(tablename, connection, criteria, searchusing);

                connection.Open();
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Updates the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult UpdateTable(ref DataTable table)
        {
            try
            {
                DataTable tmp = table;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // The ALL adapter has select, insert, update and delete commands, so Update
                    // sends one statement per changed row according to its RowState. Insert and
                    // update parameters carry SourceColumn, so each row supplies its own values
                    // even though the commands were built from the last row.
                    using (SqlDataAdapter adapter = CreateAdapter(ref tmp, connection, AdapterType.ALL))
                    {
                        // A using variable is read-only and cannot be passed by ref, so it is
                        // copied before the handler helpers are called.
                        SqlDataAdapter adap = adapter;
                        // The RowUpdated handler runs after each inserted row and records its
                        // identity in LastInsertID, so after Update it holds the identity of the
                        // last inserted row.
                        SetHandlers(ref adap);
                        adap.Update(tmp);
                        // Reached only when Update succeeds; on an exception the adapter is still
                        // disposed by the using block.
                        UnSetHandlers(ref adap);
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Searches the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="search">The search.</param>
        /// <returns></returns>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search)
        {
            try
            {
                DataTable tmp = table;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (var adapter = new SqlDataAdapter())
                    {
                        // This overload always joins criteria with AND and does not add LIKE
                        // wildcards, so a LIKE condition matches the parameter value exactly as
                        // the caller wrote it.
                        adapter.SelectCommand = BuildSearchCommand(ref tmp, connection, search);
                        adapter.Fill(tmp);
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Searches the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public ActionResult SearchTable(ref DataTable table, IDbCommand command)
        {
            try
            {
                DataTable tmp = table;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (var adapter = new SqlDataAdapter())
                    {
                        // The cast throws InvalidCastException for non-SqlClient commands, which
                        // ends as Fail; any connection already set on the command is replaced with
                        // this method's connection.
                        var cmd = (SqlCommand)command;
                        cmd.Connection = connection;

                        adapter.SelectCommand = cmd;
                        adapter.Fill(tmp);
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Searches the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="search">The search.</param>
        /// <param name="pages">The pages.</param>
        /// <param name="pagesize">Size of the page.</param>
        /// <returns></returns>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search, int pages, int pagesize)
        {
            try
            {
                DataTable tmp = table;
                var set = new DataSet();
                set.Tables.Add(tmp);

                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (var adapter = new SqlDataAdapter())
                    {
                        adapter.SelectCommand = BuildSearchCommand(ref tmp, connection, search);
                        // Same paging rule as FillTable: pages is zero-based, so pages 1 with
                        // pagesize 10 skips 10 matching records and loads up to 10.
                        adapter.Fill(set, pages * pagesize, pagesize, tmp.TableName);
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Adds the record.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult AddRecord(ref DataTable table)
        {
            try
            {
                DataTable tmp = table;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // The insert command takes its values from the table's last row, so only that
                    // row is inserted, whatever other rows the table holds.
                    using (SqlCommand cmd = BuildInsertCommand(ref tmp, connection))
                    {
                        cmd.ExecuteNonQuery();
                        // The same open connection is reused on purpose: @@IDENTITY reports the
                        // last identity created in this session, and with pooling off a new
                        // connection would be a new session.
                        cmd.CommandText = "SELECT @@IDENTITY";
                        object tmp1 = cmd.ExecuteScalar();
                        // ExecuteScalar gives DBNull when no identity was generated, which becomes
                        // 0. @@IDENTITY is numeric, so a value outside int range makes
                        // Convert.ToInt32 throw, and the result is Fail even though the row was
                        // already inserted.
                        LastInsertID = tmp1 != DBNull.Value ? System.Convert.ToInt32(tmp1) : 0;
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Adds the table records.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ActionResult AddRecords(ref DataTable table)
        {
            try
            {
                // Holds the most recent row failure; earlier failures are overwritten, so the
                // returned exception is that of the last failing row only.
                Exception failed = null;
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // All insert commands are built before any runs, one per row, and all share
                    // this connection.
                    foreach (SqlCommand cmd in BuildInsertCommands(ref table, connection))
                    {
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception rowfailure)
                        {
                            // A failing row does not stop the loop and nothing is rolled back:
                            // with five rows where rows two and four fail, three rows are stored
                            // and the result is Fail carrying row four's exception.
                            failed = rowfailure;
                            continue;
                        }
                        
                    }
                    connection.Close();
                }

                return failed == null ? new ActionResult(ResultType.Success) : new ActionResult(null, ResultType.Fail, failed);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }
       
        /// <summary>
        /// Updates the record.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="items">The items.</param>
        /// <returns></returns>
        public ActionResult UpdateRecord(ref DataTable table, Collection<SearchParameter> items)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // SET values come from the table's last row, and each item becomes an equality
                    // condition joined by AND in the WHERE clause.
                    using (SqlCommand cmd = BuildUpdateCommand(ref table, connection, items))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Deletes the record.
        /// </summary>
        /// <param name="tablename">The tablename.</param>
        /// <param name="items">The items.</param>
        /// <returns></returns>
        public ActionResult DeleteRecord(string tablename, Collection<SearchParameter> items)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // Each item becomes a condition using its own comparison operator, joined by
                    // AND; the builder falls back to WHERE ID = @ID when items is null or empty.
                    using (SqlCommand cmd = BuildDeleteCommand(tablename, connection, items, SearchUsing.AND))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="statement">The statement.</param>
        /// <returns></returns>
        public ActionResult ExecuteCommand(string statement)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // The statement text is run exactly as given; nothing in it is escaped or
                    // parameterized by this method.
                    using (var cmd = new SqlCommand(statement, connection))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="statement">The statement.</param>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public ActionResult ExecuteCommand(string statement, ref IDataReader reader)
        {
            try
            {
                // The connection belongs to the returned reader through
                // CommandBehavior.CloseConnection; the caller must close the reader to close it.
                var connection = new SqlConnection(_connection_string);
                connection.Open();

                var cmd = new SqlCommand(statement, connection);
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="statement">The statement.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public ActionResult ExecuteCommand(string statement, ref object value)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (var cmd = new SqlCommand(statement, connection))
                    {
                        // ExecuteScalar returns the first column of the first row, null when the
                        // query returns no rows, and DBNull when that value is SQL NULL.
                        value = cmd.ExecuteScalar();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public ActionResult ExecuteCommand(IDbCommand command, ref IDataReader reader)
        {
            try
            {
                var cmd = (SqlCommand)command;
                // A connection already attached, such as the one from CreateCommand, is kept; it
                // must still be closed, because opening an already open connection throws and the
                // result is Fail.
                if (cmd.Connection == null)
                {
                    var connection = new SqlConnection(_connection_string);
                    cmd.Connection = connection;
                }
                cmd.Connection.Open();
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }
        /// <summary>
        /// Fills the caller's table with the command's result after replacing whatever connection
        /// the command had with a new one from this instance.
        /// </summary>
        public ActionResult ExecuteCommand(IDbCommand command, ref DataTable table)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    using (var adapter = new SqlDataAdapter())
                    {
                        var cmd = (SqlCommand)command;
                        cmd.Connection = connection;

                        adapter.SelectCommand = cmd;
                        adapter.Fill(table);
                    }

                    connection.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }
        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public ActionResult ExecuteCommand(IDbCommand command, ref object value)
        {
            try
            {
                using (var connection = new SqlConnection(_connection_string))
                {
                    connection.Open();

                    // The using block disposes the caller's command once the scalar is read, so
                    // the caller must not reuse that command afterwards.
                    using (var cmd = (SqlCommand)command)
                    {
                        cmd.Connection = connection;
                        value = cmd.ExecuteScalar();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public ActionResult ExecuteCommand(IDbCommand command)
        {
            try
            {
                var cmd = (SqlCommand)command;
                // Like the reader overload, an attached connection is kept; here it is also closed
                // after the statement, so the command can be run again.
                if (cmd.Connection == null)
                {
                    var connection = new SqlConnection(_connection_string);
                    cmd.Connection = connection;
                }
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Creates the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public ActionResult CreateCommand(ref IDbCommand command)
        {
            // The connection is created but not opened; the IDbCommand overloads of ExecuteCommand
            // that take a reader or nothing keep it, while the DataTable and scalar overloads
            // replace it.
            var connection = new SqlConnection(_connection_string);
            command = new SqlCommand();
            command.Connection = connection;
            return new ActionResult(ResultType.Success);
        }

        #endregion

        #region Implementation of IPlugin

        /// <summary>
        /// Gets the plugin properties.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                // A new PluginProperties object is built on every read, so each caller, including
                // ToString, gets its own instance; Version comes from the executing assembly.
                return new PluginProperties
                           {
                               Name = ProductSettings.ProductName + " MsSQL",
                               Description = "Ms SQL Server Data Access Module - Database (2000 - 2008)",
                               Version = Assembly.GetExecutingAssembly().GetName().Version,
                               Link = ProductSettings.ProductPluginURL,
                               Author = ProductSettings.ProductCompany,
                               PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "SECRET_PLACEHOLDER"),
                               HasUI = false,
                               MenuText = "",
                               Type = PluginType.DataHost,
                               Image = Resources.SQL
                           };
            }
        }

        /// <summary>
        /// Gets the type of the data host.
        /// </summary>
        public DataHostType DataHostType
        {
            get
            {
                // Reports this host as a server-based data store to the plugin host.
                return DataHostType.Server;
            }
        }

        /// <summary>
        /// Sets the host startup path.
        /// </summary>
        public string HostStartupPath
        {
            // Outside code can only assign this value; the getter is private to this class.
            private get;
            set;
        }

        /// <summary>
        /// Gets the unique ID.
        /// </summary>
        public string UniqueID
        {
            get
            {
                // The same fixed identifier string is returned by every instance of this class.
                return "{B4538BDF-F4A6-4e4e-92D5-4A288A841EF6}";
            }
        }

        /// <summary>
        /// Gets the supported products.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                // A new set with six product types is built on each read, so callers may change
                // the returned set without affecting later reads.
                var products = new HashSet<ProductType>();
                products.Add(ProductType.Personal);
                products.Add(ProductType.Standard);
                products.Add(ProductType.Professional);
                products.Add(ProductType.Enterprise);
                products.Add(ProductType.Server);
                products.Add(ProductType.Web);
                return products;
            }
        }

        public override string ToString()
        {
            // Produces ProductName followed by " MsSQL", taken from a freshly built
            // PluginProperties.
            return PluginProperties.Name;
        }

        public bool SupportsQueries
        {
            get
            {
                return false;
            }
        }

        public bool SupportsProcedures
        {
            get
            {
                return true;
            }
        }

        public bool SupportsTransactions
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Doubles each ] so the value can sit inside [...] as one identifier; for example a]b
        /// becomes a]]b, written as [a]]b]. Null becomes an empty string.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return (name ?? "").Replace("]", "]]");
        }

        private static string EscapeLiteral(string value)
        {
            // Doubles each single quote so the value stays inside one '...' literal; for example
            // it's becomes it''s. Null becomes an empty string.
            return (value ?? "").Replace("'", "''");
        }

        private string GetDropTableQuery(ref DataTable table)
        {

            // The trailing newline lets GetCreateTableQuery put this statement in front of CREATE
            // TABLE in the same batch.
            return string.Format(CultureInfo.InvariantCulture, "DROP TABLE [{0}];" + '\n', new object[] { table.TableName });
        }

        private string GetDropTableQuery(string tablename)
        {
            return string.Format(CultureInfo.InvariantCulture, "DROP TABLE [{0}];" + '\n', new object[] { tablename });
        }

        /// <summary>
        /// Builds one batch: an optional DROP followed by CREATE TABLE with one line per column.
        /// With dropexisting set and no existing table, the DROP fails and the whole batch fails
        /// with it. Any exception while building returns an empty string, which the callers'
        /// ExecuteNonQuery then rejects.
        /// </summary>
        private string GetCreateTableQuery(ref DataTable table, bool dropexisting)
        {
            try
            {
                string query = "";
                DataColumn column;

                if (dropexisting)
                    query = GetDropTableQuery(ref table);

                query += string.Format(CultureInfo.InvariantCulture, "CREATE TABLE [{0}]" + '\n' + "(" + '\n', new object[] { table.TableName });
                foreach (object obj in table.Columns)
                {
                    column = (DataColumn)obj;

                    // Each column renders as name, type, NULL or NOT NULL, optional UNIQUE, and a
                    // default for a column named stamp in any case. For example, a nullable
                    // DateTime column Stamp gives [Stamp] DATE NULL  DEFAULT GETDATE().
                    query += string.Format(CultureInfo.InvariantCulture, "[{0}] {1} {2} {3}{4}",
                                  new object[] { column.ColumnName, GetSQLType(column), 
                                      column.AllowDBNull ? "NULL" : "NOT NULL", 
                                       column.Unique ? "UNIQUE" : "",
                                       column.ColumnName.ToLowerInvariant() == "stamp" ? " DEFAULT GETDATE()" : ""});

                    // Only the first primary key column gets PRIMARY KEY, so with a composite key
                    // the other key columns are created as ordinary columns.
                    if (table.PrimaryKey.Length > 0)
                    {
                        query += string.Format(CultureInfo.InvariantCulture, @" {0}", 
                                               new object[] 
                                               {
                                                   table.PrimaryKey[0].Equals(column) ? "PRIMARY KEY" : ""
                                               });
                    }


                    // A comma follows every column except the last: with three columns, those at
                    // index 0 and 1 get one.
                    query += (table.Columns.IndexOf(column) < (table.Columns.Count - 1)) ? "," : "";
                }

                query += "\n" + ")";
                return query;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Maps a CLR type to a type name without length: short and int, and also long, map to INT,
        /// byte maps to BINARY, and any unlisted type falls back to VARCHAR.
        /// </summary>
        private string GetSQLType(Type value)
        {
            if (value.Equals(typeof(string)))
                return "VARCHAR";

            else if (value.Equals(typeof(bool)))
                return "BIT";

            else if (value.Equals(typeof(DateTime)))
                return "DATETIME";

            else if (value.Equals(typeof(int)) || value.Equals(typeof(short)) || value.Equals(typeof(int)))
                return "INT";

            else if (value.Equals(typeof(long)))
                return "INT";

            else if (value.Equals(typeof(double)))
                return "FLOAT";

            else if (value.Equals(typeof(decimal)))
                return "DECIMAL(25,2)";

            else if (value.Equals(typeof(byte)))
                return "BINARY";
            else
                return  "VARCHAR";
        }

        /// <summary>
        /// The column overload used for CREATE and ALTER. Unlike the Type overload, DateTime
        /// becomes DATE, so stored values lose their time part, and long and other unlisted types
        /// become VARCHAR(MAX).
        /// </summary>
        private string GetSQLType(DataColumn column)
        {
            Type value = column.DataType;
            if (value == typeof(string))
            {
                // MaxLength above 255 or at most 0 gives VARCHAR(MAX); DataColumn's default of -1
                // therefore gives MAX, MaxLength 100 gives VARCHAR(100), and 300 gives
                // VARCHAR(MAX).
                if (column.MaxLength > 255)
                    return "VARCHAR(MAX)";
                else
                    return string.Format(CultureInfo.InvariantCulture, "VARCHAR({0})", column.MaxLength <= 0 ? "MAX" : column.MaxLength.ToString());
            }
            else if (value == typeof(int))
            {
                // Only an int column marked AutoIncrement becomes an identity starting at 1 and
                // stepping by 1, which the insert builders skip and @@IDENTITY later reports.
                if (column.AutoIncrement)
                    return "INT IDENTITY(1,1)";
                else
                    return "INT";
            }
            else if (value == typeof(double))
                return "FLOAT";

            else if (value == typeof(decimal))
                return "DECIMAL (20,2)";

            else if (value == typeof(bool))
                return "BIT";

            else if (value == typeof(DateTime))
                return "DATE";

            else if (value == typeof(byte))
                return "IMAGE";

            else
                return "VARCHAR(MAX)";
        }     

        /// <summary>
        /// Maps a CLR type to a SqlDbType, with string and any unlisted type mapped to Text.
        /// </summary>
        private SqlDbType GetSQLDBType(Type Type)
        {
            if (Type == typeof(string))
                return SqlDbType.Text;

            else if (Type == typeof(int))
                return SqlDbType.Int;

            else if (Type == typeof(double))
                return SqlDbType.Float;

            else if (Type == typeof(decimal))
                return SqlDbType.Decimal;

            else if (Type == typeof(bool))
                return SqlDbType.Bit;

            else if (Type == typeof(DateTime))
                return SqlDbType.DateTime;

            else if (Type == typeof(byte))
                return SqlDbType.Binary;

            else 
                return SqlDbType.Text;
        }


        /// <summary>
        /// True for decimal, double, float, short, int and long; byte and every other type give
        /// false.
        /// </summary>
        private bool IsTypeNumeric(Type value)
        {
            if (value.Equals(typeof(decimal)) ||
                value.Equals(typeof(double)) ||
                value.Equals(typeof(float)) ||
                value.Equals(typeof(short)) ||
                value.Equals(typeof(int)) ||
                value.Equals(typeof(long)))
                return true;
            return false;
        }

        /// <summary>
        /// Select and the default case fetch the whole table. Insert and update commands are built
        /// from the last row but bind by SourceColumn during Update, and delete and update match
        /// rows by an ID column, so tables saved through the ALL adapter need an ID column.
        /// </summary>
        private SqlDataAdapter CreateAdapter(ref DataTable table, SqlConnection connection, AdapterType adaptertype)
        {
            var adapter = new SqlDataAdapter();
            switch (adaptertype)
            {
                case AdapterType.Select:
                    {
                        adapter.SelectCommand = BuildSelectCommand(ref table, connection, null);
                        break;
                    }
                case AdapterType.Delete:
                    {
                        adapter.DeleteCommand = BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                        break;
                    }
                case AdapterType.Insert:
                    {
                        adapter.InsertCommand = BuildInsertCommand(ref table, connection);
                        break;
                    }
                case AdapterType.Update:
                    {
                        adapter.UpdateCommand = BuildUpdateCommand(ref table, connection, null);
                        break;
                    }
                case AdapterType.ALL:
                    {
                        adapter.SelectCommand = BuildSelectCommand(ref table, connection, null);
                        adapter.DeleteCommand = BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                        adapter.InsertCommand = BuildInsertCommand(ref table, connection);
                        adapter.UpdateCommand = BuildUpdateCommand(ref table, connection, null);
                        break;
                    }
                default:
                {
                    adapter.SelectCommand = BuildSelectCommand(ref table, connection, null);
                    break;
                }
            }

            return adapter;
        }

        private SqlCommand BuildSearchCommand(ref DataTable table, SqlConnection connection, Collection<SearchParameter> items)
        {
            // Counts how often each column name has been used so repeated conditions on one column
            // get distinct parameter names: the first is @Price and the second @Price1.
            var param = new Hashtable();
            var command = new SqlCommand("", connection);
            string statement = "";

            // items must not be null, since Count is read directly; SearchTable passes the
            // caller's collection unchanged.
            if (items.Count > 0)
            {
                statement +=  "(";
                foreach (SearchParameter sp in items)
                {
                    string tmp = "";

                    if (!param.Contains(sp.Column.ColumnName))
                    {
                        param.Add(sp.Column.ColumnName, 0);
                        tmp = "@" + General.GetValidName(sp.Column.ColumnName);
                    }
                    else
                    {
                        tmp = "@" + General.GetValidName(sp.Column.ColumnName) + Convert.ToString(Convert.ToInt32(param[sp.Column.ColumnName]) + 1);
                        param[sp.Column.ColumnName] = Convert.ToInt32(param[sp.Column.ColumnName]) + 1;
                    }

                    if (sp.ParseDate)
                    {
                        // In the date branch the column name is trimmed and written without
                        // brackets, and the operator text is separated by spaces.
                        statement += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}",
                                                   new object[] { sp.Column.ColumnName.Trim(), Search.GetSearchTypeEnumValue(sp.SearchType), tmp });
                        // The value is parsed with the current culture and sent as a yyyy-MM-dd
                        // string parameter; a null or unparsable value throws and the calling
                        // method returns Fail.
                        command.Parameters.AddWithValue(tmp, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", new object[] { DateTime.Parse(sp.Value.ToString()) }));
                    }
                    else
                    {
                        // Non-date conditions render as [Column]op @param; the operator text comes
                        // from GetSearchTypeEnumValue and is placed directly after the bracket.
                        statement += string.Format(CultureInfo.InvariantCulture, "[{0}]{1} {2}",
                                                   new object[] { sp.Column.ColumnName.Trim(), Search.GetSearchTypeEnumValue(sp.SearchType), tmp });
                        command.Parameters.AddWithValue(tmp, sp.Value);
                    }

                    // Every condition except the last is followed by ") AND (", the last by ")",
                    // so with two conditions the clause becomes WHERE (a) AND (b).
                    if (items.IndexOf(sp) != (items.Count - 1))
                        statement += ") AND (";
                    else
                        statement += ")";
                }
                statement = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", new object[] { statement });
            } 
            command.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [{0}] {1}",
                                                new object[] { table.TableName, statement });
            return command;
        }

        /// <summary>
        /// Same naming and date handling as the ref overload, plus caller-chosen AND or OR joining
        /// and wildcard wrapping for LIKE conditions.
        /// </summary>
        private SqlCommand BuildSearchCommand(string tablename, SqlConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            var param = new Hashtable();
            var command = new SqlCommand("", connection);
            string statement = "";

            if (items.Count > 0)
            {
                statement += "(";
                foreach (SearchParameter sp in items)
                {
                    string tmp = "";

                    if (!param.Contains(sp.Column.ColumnName))
                    {
                        param.Add(sp.Column.ColumnName, 0);
                        tmp = "@" + General.GetValidName(sp.Column.ColumnName);
                    }
                    else
                    {
                        tmp = "@" + General.GetValidName(sp.Column.ColumnName) + Convert.ToString(Convert.ToInt32(param[sp.Column.ColumnName]) + 1);
                        param[sp.Column.ColumnName] = Convert.ToInt32(param[sp.Column.ColumnName]) + 1;
                    }

                    if (sp.ParseDate)
                    {
                        statement += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}",
                                                   new object[] { sp.Column.ColumnName.Trim(), Search.GetSearchTypeEnumValue(sp.SearchType), tmp });
                        command.Parameters.AddWithValue(tmp, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", new object[] { DateTime.Parse(sp.Value.ToString()) }));
                    }
                    else
                    {
                        // For a LIKE operator the parameter is wrapped by GetLikeString, so the
                        // wildcards are concatenated on the server and the search value itself
                        // stays a parameter.
                        statement += string.Format(CultureInfo.InvariantCulture, "[{0}]{1} {2}",
                                                   new object[]
                                                       {
                                                           sp.Column.ColumnName.Trim(), 
                                                           Search.GetSearchTypeEnumValue(sp.SearchType), 
                                                           Search.GetSearchTypeEnumValue(sp.SearchType).ToLowerInvariant() == "like" ? GetLikeString(sp.SearchType, tmp) : tmp
                                                       });
                        command.Parameters.AddWithValue(tmp, sp.Value);
                    }

                    if (items.IndexOf(sp) != (items.Count - 1))
                        statement += searchusing == SearchUsing.AND ?  ") AND (" : ") OR (";
                    else
                        statement += ")";
                }
                statement = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", new object[] { statement });
            }
            command.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [{0}] {1} ",
                                                new object[] { tablename, statement });
            return command;
        }

        private SqlCommand BuildUpdateCommand(ref DataTable table, SqlConnection connection, Collection<SearchParameter> items)
        {
            var cmd = new SqlCommand("", connection);
            var columns = new List<int>();

            string columnNames = "";
            int count = 0;
            int auto = 0;
            foreach (DataColumn column in table.Columns)
            {
                try
                {
                    if (column.AutoIncrement || column.ColumnName.ToLowerInvariant() == "id")
                    {
                        auto++;
                        continue;
                    }
                    columnNames += string.Format(CultureInfo.InvariantCulture, "[{0}]= @{1}",
                                                 new object[] { column.ColumnName, General.GetValidName(column.ColumnName) });
                    count++;
                    // count never exceeds the number of columns, so every SET entry gets a
                    // trailing comma and the TrimEnd below removes the final one.
                    if (count <= table.Columns.Count)
                    {
                        columnNames += ",";
                    }

                    columns.Add(table.Columns.IndexOf(column));
                }
                catch (Exception e)
                {
                    // A column that fails while being added is logged and left out of the SET list
                    // instead of aborting the command.
                    FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), e, DateTime.Now);
                }
            }
            columnNames = columnNames.TrimEnd(new[] { ',', ' ' });

            foreach (int number in columns)
            {
                // Reading the last row means an empty table throws here, outside any try, and the
                // calling method returns Fail; SourceColumn lets an adapter rebind the parameter
                // to each row it updates.
                cmd.Parameters.AddWithValue("@" + General.GetValidName(table.Columns[number].ColumnName),
                                            table.Rows[table.Rows.Count - 1][number]).SourceColumn = table.Columns[number].ColumnName;
            }

            string query = "";

            try
            {
                if (items == null)
                {
                    query = "[ID] = @ID";
                    // No value is set; this parameter is meant to be filled from each row's ID
                    // column when an adapter runs the command.
                    cmd.Parameters.Add("@ID", SqlDbType.Int, 11, "ID");
                }
                else if (items.Count > 0)
                {
                    foreach (SearchParameter sp in items)
                    {
                        string paramname = "@" + General.GetValidName(sp.Column.ColumnName);

                        // Finds a free name when a condition column also appears in SET: if @Name
                        // is taken, the loop tries @Name0, @Name1 and so on until one is unused.
                        for (int i = 0; cmd.Parameters.Contains(paramname); i++)
                        {
                            paramname = "@" + General.GetValidName(sp.Column.ColumnName) + i;
                        }

                        query += string.Format(CultureInfo.InvariantCulture, "[{0}] = {1}",
                                               new object[] { sp.Column.ColumnName, paramname });

                        cmd.Parameters.AddWithValue(paramname, sp.Value);
                        if (items.IndexOf(sp) < (items.Count - 1))
                            query += " AND ";
                    }
                }
                // An empty but non-null items collection leaves the parentheses after WHERE empty,
                // which the server rejects when the command runs.
                cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "UPDATE [{0}] SET {1} WHERE ({2});",
                                                new object[] { table.TableName, columnNames, query });
            }
            catch (Exception e)
            {
                FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), e, DateTime.Now);
            }

            return cmd;
        }

        private SqlCommand BuildInsertCommand(ref DataTable table, SqlConnection connection)
        {
            SqlCommand cmd;
            var columns = new List<int>();

            string columnNames = "", columnParNames = "";
            int count = 0;
            int auto = 0;
            foreach (DataColumn column in table.Columns)
            {
                try
                {
                    // Skips server-filled columns: AutoIncrement ones, a non-string column named
                    // id, and a column named stamp, which gets its value from DEFAULT GETDATE(). A
                    // string id column is inserted like any other.
                    if (column.AutoIncrement || (column.ColumnName.ToLowerInvariant() == "id" && column.DataType != typeof(string)) || column.ColumnName.ToLowerInvariant() == "stamp")
                    {
                        auto++;
                        continue;
                    }
                    columnNames += string.Format(CultureInfo.InvariantCulture, "[{0}]", new object[] { column.ColumnName });
                    columnParNames += string.Format(CultureInfo.InvariantCulture, "@{0}",
                                                    new object[] { General.GetValidName(column.ColumnName) });
                    count++;
                    // count plus auto never exceeds the column count, so each name and placeholder
                    // gets a comma and the TrimEnd calls below remove the last one.
                    if (count + auto <= table.Columns.Count)
                    {
                        columnNames += ",";
                        columnParNames += ",";
                    }
                    columns.Add(table.Columns.IndexOf(column));
                }
                catch (Exception e)
                {
                    FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), e, DateTime.Now);
                }
            }
            columnNames = columnNames.TrimEnd(new char[] { ',', ' ' });
            columnParNames = columnParNames.TrimEnd(new char[] { ',', ' ' });

            // For columns ID (int), Name and Stamp, only Name remains, giving INSERT INTO
            // [t]([Name]) VALUES(@Name);.
            cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "INSERT INTO [{0}]({1}) VALUES({2});",
                                               new object[] { table.TableName, columnNames, columnParNames }), connection);

            foreach (int number in columns)
            {
                // Values come from the last row, and an empty table throws here; SourceColumn lets
                // an adapter supply each new row's value instead.
                cmd.Parameters.AddWithValue("@" + General.GetValidName(table.Columns[number].ColumnName),
                                            table.Rows[table.Rows.Count - 1][number]).SourceColumn = table.Columns[number].ColumnName;
            }

            return cmd;
        }

        /// <summary>
        /// Produces one INSERT per row using the same column filter as BuildInsertCommand, but
        /// binds each command to its own row's values directly, with no SourceColumn.
        /// </summary>
        private Collection<SqlCommand> BuildInsertCommands(ref DataTable table, SqlConnection connection)
        {
            var commands = new Collection<SqlCommand>();
            foreach (DataRow row in table.Rows)
            {
                var columns = new List<int>();

                string columnNames = "", columnParNames = "";
                int count = 0;
                int auto = 0;
                foreach (DataColumn column in table.Columns)
                {
                    try
                    {
                        if (column.AutoIncrement || (column.ColumnName.ToLowerInvariant() == "id" && column.DataType != typeof(string)) || column.ColumnName.ToLowerInvariant() == "stamp")
                        {
                            auto++;
                            continue;
                        }
                        columnNames += string.Format(CultureInfo.InvariantCulture, "[{0}]", new object[] { column.ColumnName });
                        columnParNames += string.Format(CultureInfo.InvariantCulture, "@{0}",
                                                        new object[] { General.GetValidName(column.ColumnName) });
                        count++;
                        if (count + auto <= table.Columns.Count)
                        {
                            columnNames += ",";
                            columnParNames += ",";
                        }
                        columns.Add(table.Columns.IndexOf(column));
                    }
                    catch (Exception e)
                    {
                        FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), e, DateTime.Now);
                    }
                }
                columnNames = columnNames.TrimEnd(new char[] { ',', ' ' });
                columnParNames = columnParNames.TrimEnd(new char[] { ',', ' ' });

                SqlCommand cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "INSERT INTO [{0}]({1}) VALUES({2});",
                                                              new object[] { table.TableName, columnNames, columnParNames }), connection);

                foreach (int number in columns)
                {
                    // Each command captures its row's values now, so changing the rows after this
                    // call does not affect the commands already built.
                    cmd.Parameters.AddWithValue("@" + General.GetValidName(table.Columns[number].ColumnName), row[number]);
                }

                commands.Add(cmd);
            }
            return commands;
        }

        /// <summary>
        /// Conditions use each item's comparison operator, joined by AND or OR; null or empty items
        /// fall back to deleting by ID.
        /// </summary>
        private SqlCommand BuildDeleteCommand(string tablename, SqlConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            var cmd = new SqlCommand("", connection);

            string query = "";

            if (items != null)
            {
                if (items.Count > 0)
                {
                    query += "(";
                    foreach (SearchParameter sp in items)
                    {
                        {
                            query += string.Format(CultureInfo.InvariantCulture, "[{0}] {1} @{2} ",
                                                   new object[] { sp.Column.ColumnName.Trim(), Search.GetSearchTypeEnumValue(sp.SearchType), General.GetValidName(sp.Column.ColumnName)});
                        }
                        // The parameter name is derived from the column alone, so two conditions
                        // on one column produce the same parameter name.
                        cmd.Parameters.AddWithValue(string.Format(CultureInfo.InvariantCulture, "@{0}", new object[] { General.GetValidName(sp.Column.ColumnName) }), sp.Value);

                        if (items.IndexOf(sp) != (items.Count - 1))
                            query += searchusing == SearchUsing.AND ? ") AND (" : ") OR (";
                        else
                            query += ")";

                        // CommandText is rebuilt on every pass, and only the final pass, after the
                        // closing parenthesis is added, produces the complete statement, such as
                        // DELETE FROM [t] WHERE (([A] op @A ) AND ([B] op @B ));.
                        cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM [{0}] WHERE ({1});",
                                               new object[] { tablename, query });
                    }
                    return cmd;
                }
            }
            cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM [{0}] WHERE ID = @ID;", new object[] { tablename });
            // No value is supplied; the parameter is bound by SourceColumn to each row's ID when a
            // DataAdapter runs the delete.
            cmd.Parameters.Add("@ID", SqlDbType.Int, 11, "ID");

            return cmd;
        }

        private SqlCommand BuildSelectCommand(ref DataTable table, SqlConnection connection, Collection<SearchParameter> items)
        {
            // Always selects every column and row of the table, with no WHERE clause;
            // CreateAdapter passes null for items.
            var cmd = new SqlCommand(string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [{0}]", new object[] { table.TableName }), connection);
            return cmd;
        }


        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items)
        {
            // Uses AND to join the criteria.
            return BuildSearchCommand(cabinetname, items, SearchUsing.AND);
        }

        /// <summary>
        /// Returns a command, on a new unopened connection from CreateCommand, that selects from
        /// [__Document] joined to the named table through its __DMSID column. With no criteria the
        /// query is SELECT * FROM [__Document], [t] WHERE [__Document].[ID] = [t].[__DMSID]. A null
        /// items collection is treated as empty.
        /// </summary>
        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            IDbCommand command = null;
            CreateCommand(ref command);

            var param = new Hashtable();

            if (items == null)
                items = new Collection<SearchParameter>();

            string statement = "";

            if (items.Count > 0)
            {
                statement += "(";
                foreach (SearchParameter sp in items)
                {
                    string tmp = "";

                    if (!param.Contains(sp.Column.ColumnName))
                    {
                        param.Add(sp.Column.ColumnName, 0);
                        tmp = "@" + sp.Column.ColumnName;
                    }
                    else
                    {
                        tmp = "@" + sp.Column.ColumnName + Convert.ToString(Convert.ToInt32(param[sp.Column.ColumnName], CultureInfo.InvariantCulture) + 1);
                        param[sp.Column.ColumnName] = Convert.ToInt32(param[sp.Column.ColumnName], CultureInfo.InvariantCulture) + 1;
                    }

                    // Spaces and dots become underscores after numbering, so two conditions on Due
                    // Date get @Due_Date and @Due_Date1.
                    tmp = tmp.Replace(" ", "_").Replace(".", "_");

                    if (sp.ParseDate)
                    {
                        statement += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} ",
                                                   new object[] { sp.Column.ColumnName.Trim(), Search.GetSearchTypeEnumValue(sp.SearchType), tmp });

                        IDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = tmp;
                        parameter.Value = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", new object[] { DateTime.Parse(sp.Value.ToString()) });
                        command.Parameters.Add(parameter);
                    }
                    else
                    {
                        statement += string.Format(CultureInfo.InvariantCulture, "[{0}] {1} {2}",
                                                   new object[] { sp.Column.ColumnName.Trim(), Search.GetSearchTypeEnumValue(sp.SearchType), Search.GetSearchTypeEnumValue(sp.SearchType).ToLowerInvariant() == "like" ? GetLikeString(sp.SearchType, tmp) : tmp });

                        IDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = tmp;
                        parameter.Value = sp.Value;
                        command.Parameters.Add(parameter);
                    }
                    if (items.IndexOf(sp) != (items.Count - 1))
                        statement = statement + ") " + searchusing + " (";
                    else
                        statement += ")";
                }
                // The criteria are wrapped once more and ANDed with the document link, so the join
                // condition applies whatever the criteria joining is.
                statement = string.Format(CultureInfo.InvariantCulture, "WHERE ({0}) AND [__Document].[ID] = [{1}].[__DMSID]", new object[] { statement, cabinetname });
            }
            string linkstatement = string.Format(CultureInfo.InvariantCulture, "WHERE [__Document].[ID] = [{0}].[__DMSID]", new object[] { cabinetname });

            string query = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM [__Document], [{0}] {1} ",
                                                new object[] { cabinetname, statement == "" ? linkstatement : statement });
            command.CommandText = query;
            return command;
        }


        /// <summary>
        /// Like puts % on both sides, LikePre only in front for an ends-with match, LikePost only
        /// after for a starts-with match, and any other type falls back to both sides.
        /// </summary>
        private string GetLikeString(ComparismType searctype, string parametername)
        {
            if (searctype == ComparismType.Like)
                return "'%'+" + parametername + "+'%'";

            else if (searctype == ComparismType.LikePre)
                return "'%'+" + parametername;

            else if (searctype == ComparismType.LikePost)
                return parametername + "+'%'";

            else
                return "'%'+" + parametername + "+'%'";
        }

        private ActionResult SetHandlers(ref SqlDataAdapter adapter)
        {
            try
            {
                // Subscribed only for one Update call in UpdateTable and removed by UnSetHandlers
                // afterwards; the returned result is not checked there.
                adapter.RowUpdated += Adapter_RowUpdated;
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        private ActionResult UnSetHandlers(ref SqlDataAdapter adapter)
        {
            try
            {
                adapter.RowUpdated -= Adapter_RowUpdated;
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Runs once per row the adapter processes; only inserts are handled, and other statement
        /// types leave LastInsertID unchanged.
        /// </summary>
        private void Adapter_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            switch (e.StatementType)
            {
                case StatementType.Insert:
                {
                    // Runs on the adapter's own open connection so @@IDENTITY reflects the row
                    // just inserted in this session.
                    using (var cmd = new SqlCommand("SELECT @@IDENTITY As ID;", e.Command.Connection))
                    {
                        object id = cmd.ExecuteScalar();
                        // Null or DBNull becomes 0; a value beyond int range makes Convert.ToInt32
                        // throw out of the handler, which stops Update and makes UpdateTable
                        // return Fail.
                        LastInsertID = id != null && id != DBNull.Value ? Convert.ToInt32(id) : 0;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Returns the first embedded .sql resource whose second-to-last dot-separated segment
        /// equals the action name, ignoring case. A resource named like A.B.Create.sql splits into
        /// A, B, Create and sql, so it matches SQLAction.Create. Returns null when none match, and
        /// the caller owns and must dispose the stream.
        /// </summary>
        private Stream GetSQLStream(SQLAction action)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            var manifests = assembly.GetManifestResourceNames();
            for (int i = 0; i < manifests.Length; i++)
            {
                string manifest = manifests[i];

                string ext = System.IO.Path.GetExtension(manifest)
                    .ToLower(CultureInfo.InvariantCulture);

                string[] file = manifest.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

                if (ext == ".sql" && (file[file.Length - 2].ToLowerInvariant() == action.ToString().ToLowerInvariant()))
                    return assembly.GetManifestResourceStream(manifest);
            }
            return null;
        }

        #endregion
    }
}
