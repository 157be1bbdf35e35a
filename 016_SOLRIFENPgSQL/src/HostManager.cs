/*
 * Implements the host's data-access contract for PostgreSQL. Initialize builds a single connection
 * string from the authentication record. Nearly every public method then opens a fresh
 * NpgsqlConnection from that string, runs one or more commands, closes it, and wraps the outcome
 * in an ActionResult; an exception becomes a Failed result instead of reaching the caller. The
 * private Build*Command helpers turn a DataTable or a SearchParameter collection into SQL text
 * with bound parameters, and CreateAdapter groups those commands for DataAdapter fill and update.
 * Methods that return a data reader leave their connection open and rely on
 * CommandBehavior.CloseConnection, so the caller must dispose the reader. Initialize must run,
 * through the constructor or directly, before any call that opens a connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using SOLRIFEN.Shared;
using NpgsqlTypes;
using SOLRIFEN.Shared.Security;
using Npgsql;

namespace SOLRIFEN.PgSQL
{

    /// <summary>
    /// The SOLRIFEN access point to the PgSQL data engine. This class handles access
    /// to the database engine and handles all instructions from SOLRIFEN.
    /// </summary>
    public class HostManager : IDataHost, IPlugin
    {
        /// <summary>
        /// Kept after Initialize so later calls can read Host and Database again. SetupHost writes
        /// to its Database property and re-runs Initialize, so the connection string and this
        /// record must stay in step.
        /// </summary>
        DataHostAuthentication _authentication;
        /// <summary>
        /// Written only by Initialize. It stays null on an instance made by the parameterless
        /// constructor or CreateNewInstance until Initialize is called, and every method here
        /// builds its connection from it.
        /// </summary>
        string _connection_string;

        /// <summary>
        /// Create an instance of the HostManager class.
        /// </summary>
        public HostManager()
        {
        }

        /// <summary>
        /// Create an instance of the HostManager class.
        /// </summary>
        /// <param name="DataHostAuthentication">The DataHostAuthentication object that contains the parameters needed to connect to a database.</param>
        public HostManager(DataHostAuthentication DataHostAuthentication)
        {
            // Delegates to Initialize, so both ways of constructing the object build the
            // connection string the same way.
            Initialize(DataHostAuthentication);
        }

        /// <summary>
        /// Create a new instance of the HostManager.
        /// </summary>
        public IDataHost CreateNewInstance()
        {
            // Returns an uninitialised instance. The host must call Initialize on it before any
            // database work, because its connection string is still null.
            return new HostManager();
        }

        /// <summary>
        /// Gets the character's placement before parameters in a query string.
        /// </summary>
        public ParameterPrefix ParameterPrefix
        {
            // Only reported to the host. The Build*Command methods below write their parameters
            // with a colon prefix and do not read this property.
            get { return ParameterPrefix.AtSign; }
        }

        /// <summary>
        /// Gets the character's placement after parameters in a query string.
        /// </summary>
        public ParameterSufix ParameterSufix
        {
            get { return ParameterSufix.None; }
        }

        /// <summary>
        /// Gets the character's placement after LIKE parameters in a query string.
        /// </summary>
        public ParameterLikeSufix ParameterLikeSufix
        {
            get { return ParameterLikeSufix.None; }
        }

        /// <summary>
        /// Gets or sets the ID of the last insert into the database.
        /// </summary>
        public int LastInsertID { get; set; }

        /// <summary>
        /// Gets or sets whether there have been errors.
        /// </summary>
        public bool HasErrors { get; set; }

        /// <summary>
        /// Format a date value for use in a query string.
        /// </summary>
        /// <param name="date">The date value to format.</param>
        public string DateValueFormat(string date)
        {
            // The argument is parsed as a date and written as a quoted yyyy-MM-dd literal, so an
            // input of 2 January 2020 yields the text Date('2020-01-02').
            return string.Format(CultureInfo.InvariantCulture, "Date('{0}')",
                string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(date)));
        }

        /// <summary>
        /// Initialize an instance of the PgSQL HostManager.
        /// </summary>
        /// <param name="DataHostAuthentication">The authentication for connecting to the database.</param>
        public void Initialize(DataHostAuthentication DataHostAuthentication)
        {
            // The record is stored before the string is built, so SetupHost can change Database on
            // it and call Initialize again to rebuild the string.
            _authentication = DataHostAuthentication;
            // Pooling is turned off, so every Open in this class makes a new physical connection
            // to the server. For Host h, Username u and Password p, the base string is
            // "Server=h;User Id=u;Password=p; Pooling=false; ".
            _connection_string = string.Format(CultureInfo.InvariantCulture, "Server={0};User Id={1};Password={2}; Pooling=false; ",
                DataHostAuthentication.Host,
                DataHostAuthentication.Username,
                DataHostAuthentication.Password, ProductSettings.ProductName);
            // Database is appended only when it is neither null nor empty. A blank Database
            // therefore gives a string that names no database, which SetupHost needs in order to
            // reach the server before its database exists.
            if (_authentication.Database != "" && _authentication.Database != null)
                _connection_string += " Database = " + _authentication.Database + ";";

            // Port follows the same rule. With Database db and Port 5432, the string ends "
            // Database = db;Port = 5432;". With both blank, the server's defaults apply.
            if (_authentication.Port != "" && _authentication.Port != null)
                _connection_string += "Port = " + _authentication.Port + ";";
        }


        /// <summary>
        /// Test whether the connection to the database server is working.
        /// </summary>
        public ActionResult TestConnection()
        {
            try
            {
                // Opening and closing once proves that the host, credentials and any named
                // database are reachable. The using disposes the connection even though the method
                // returns from inside the block.
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    conn.Close();
                    return new ActionResult(ResultType.Success);
                }
            }
            catch
            {
                // Every exception, including one caused by a malformed connection string, maps to
                // Failed without the exception attached, so the caller sees no cause.
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Perform an action to create a user in PgSQL.
        /// </summary>
        /// <param name="username">The username to create.</param>
        /// <param name="password">The password of the username.</param>
        /// <param name="database">The database the user needs access to.</param>
        public ActionResult CreateUser(string username, string password, string database)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    // The connection uses the current connection string, so the statement runs in
                    // whatever database Initialize last named, or in the server default when none
                    // was named.
                    conn.Open();

                    // The database name is quoted with its case kept. The user name is lower-cased
                    // and then quoted. A null password becomes empty, and any single quote in it
                    // is doubled. A PostgreSQL role has no host part, so the host is not used.
                    using (NpgsqlCommand command = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture,
                        "CREATE ROLE {1} LOGIN PASSWORD '{2}'; GRANT ALL ON DATABASE {0} TO {1};",
                        QuoteIdentifier(database), QuoteFoldedIdentifier(username), (password ?? "").Replace("'", "''")), conn))
                        command.ExecuteNonQuery();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                // Unlike TestConnection and CreateTable, this failure result carries the
                // exception, so the host can show the cause.
                return new ActionResult(null, ResultType.Fail, e);
            }

        }

        /// <summary>
        /// Perform an action to delete an existing user in PgSQL.
        /// </summary>
        public ActionResult DeleteUser(string username)
        {
            return new ActionResult(ResultType.Success);
        }

        /// <summary>
        /// Perform an action to setup a blank install of the product on a particular PgSQL server.
        /// </summary>
        public ActionResult SetupHost()
        {
            try
            {
                // The target name is saved before Database is blanked. Initialize then rebuilds
                // the string without a database, so the first connection can reach a server where
                // that database does not exist yet.
                string database = _authentication.Database;
                _authentication.Database = "";
                Initialize(_authentication);

                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    // The database name is quoted with its case kept, so a later connection must
                    // name it with the same case for the server to find it.
                    using (NpgsqlCommand command = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture,
                        "CREATE DATABASE {0} ;", QuoteIdentifier(database)), conn))
                    {
                        // If the database already exists, this throws and the whole setup returns
                        // Failed before any table script runs.
                        command.ExecuteNonQuery();

                        // Database is put back on the shared authentication record, and the call
                        // to Initialize below rebuilds _connection_string. Later calls on this
                        // instance therefore use the restored name.
                        _authentication.Database = database;
                        conn.Close();

                        Initialize(_authentication);
                        conn.Open();

                        // GetSQLStream picks the embedded .sql resource whose base name matches
                        // SQLAction.Create. Its statements then run one at a time through the
                        // command object already created above; with no such resource none runs.
                        using (StreamReader reader = GetSQLStream(SQLAction.Create) == null ? null : new StreamReader(GetSQLStream(SQLAction.Create)))
                        {
                            if (reader != null)
                            {
                                // The script is split on every semicolon, so it must not contain
                                // semicolons inside string literals or function bodies. For
                                // "CREATE A; CREATE B;", RemoveEmptyEntries drops the empty piece
                                // after the final semicolon and leaves two statements.
                                string[] queries = reader.ReadToEnd().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                // The bounds run from 0 to Length - 1. An empty script therefore
                                // runs nothing and the setup still returns Success.
                                for (int i = queries.GetLowerBound(0); i <= queries.GetUpperBound(0); i++)
                                {
                                    // Reusing one command means each statement replaces the
                                    // previous text. No parameters are attached, so nothing
                                    // carries over between statements.
                                    command.CommandText = queries[i];
                                    command.ExecuteNonQuery();
                                }
                            }
                        }
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }

        }

        /// <summary>
        /// Perform an action to create a database on a particular PgSQL server.
        /// </summary>
        public ActionResult CreateDatabase()
        {
            try
            {
                // Reads the database name from the authentication record but connects with the
                // current string. If that string already names this same database, Open fails
                // first because the database does not exist yet. The string must therefore name no
                // database, or a different one.
                string database = _authentication.Database;

                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    // The name is quoted with its case kept, so a name with capitals is created
                    // with those capitals. A blank name is quoted as an empty identifier, which
                    // PostgreSQL rejects.
                    using (NpgsqlCommand command = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture,
                        "CREATE DATABASE {0};", QuoteIdentifier(database)), conn))
                        command.ExecuteNonQuery();

                    conn.Close();

                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to drop an existing database from the PgSQL server.
        /// </summary>
        public ActionResult DropDatabase(string database)
        {
            try
            {
                // An empty name falls back to ProductSettings.ProductName. A null name is not
                // equal to "", so it goes straight to QuoteIdentifier. PostgreSQL will not drop
                // the database the current session is connected to.
                string db = database == "" ? ProductSettings.ProductName : database;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    using (NpgsqlCommand command = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture,
                        "DROP DATABASE {0};", QuoteIdentifier(db)), conn))
                        command.ExecuteNonQuery();

                    conn.Close();

                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to create one or more tables in the PgSQL database.
        /// </summary>
        /// <param name="tables">The tables schemas to create in the database.</param>
        /// <param name="overwrite">Whether we are allowed to drop existing tables.</param>
        public ActionResult CreateTables(ref DataSet tables, bool overwrite)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    // All tables share one connection and are created in collection order. The
                    // first failing statement ends the loop and returns Failed. Tables created
                    // before it remain, because no transaction wraps the loop.
                    foreach (DataTable table in tables.Tables)
                    {
                        // The table is copied to a local because a foreach iteration variable
                        // cannot be passed by ref.
                        DataTable dt = table;
                        // When overwrite is true, the text from GetCreateTableQuery starts with
                        // DROP TABLE IF EXISTS. The drop and the create then go to the server
                        // together in one command.
                        using (NpgsqlCommand command = new NpgsqlCommand(GetCreateTableQuery(ref dt, overwrite), conn))
                            command.ExecuteNonQuery();
                    }

                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }

        }

        /// <summary>
        /// Perform an action to create one or more tables in the PgSQL database.
        /// </summary>
        /// <param name="tables">The tables schemas to create in the database.</param>
        /// <param name="overwrite">Whether we are allowed to drop existing tables.</param>
        public ActionResult CreateTables(ref Collection<DataTable> tables, bool overwrite)
        {
            try
            {
                // Same flow as the DataSet overload, but it walks a plain collection. Its order is
                // the order in which tables are created.
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    foreach (DataTable table in tables)
                    {
                        DataTable dt = table;
                        using (NpgsqlCommand command = new NpgsqlCommand(GetCreateTableQuery(ref dt, overwrite), conn))
                            command.ExecuteNonQuery();
                    }

                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }

        }

        /// <summary>
        /// Perform an action to create a single table in the PgSQL database.
        /// </summary>
        /// <param name="table">The table schema to create in the database.</param>
        /// <param name="overwrite">Whether we are allowed to drop existing tables.</param>
        public ActionResult CreateTable(ref DataTable table, bool overwrite)
        {
            try
            {
                // Copied to a local so the caller's reference is what GetCreateTableQuery receives
                // by ref.
                DataTable dt = table;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    using (NpgsqlCommand command = new NpgsqlCommand(GetCreateTableQuery(ref dt, overwrite), conn))
                        command.ExecuteNonQuery();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch
            {
                // The exception is dropped here, unlike in the two CreateTables overloads, so a
                // caller sees Failed with no cause.
                return new ActionResult(ResultType.Fail);
            }

        }

        /// <summary>
        /// Perform an action to alter a table column in the PgSQL database.
        /// </summary>
        public ActionResult AlterTableColumn(string tablename, DataColumn column, TableColumnAlterType altertype, string oldname)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    using (NpgsqlCommand command = new NpgsqlCommand())
                    {
                        command.Connection = conn;
                        // Table and column names are quoted with their case kept. The type text
                        // comes from GetPgSQLType, so unlisted CLR types become TEXT.
                        command.CommandText = string.Format(CultureInfo.InvariantCulture,
                            altertype == TableColumnAlterType.Add ? "ALTER TABLE {0}\n ADD COLUMN {1} {2}" : altertype == TableColumnAlterType.Drop ? "ALTER TABLE {0}\n DROP COLUMN {1}"
                                : altertype == TableColumnAlterType.Rename ? "ALTER TABLE {0}\n RENAME COLUMN {3} TO {1}" : "ALTER TABLE {0}\n ALTER COLUMN {1} TYPE {2}",
                            QuoteIdentifier(tablename), QuoteIdentifier(column.ColumnName), GetPgSQLType(column.DataType), QuoteIdentifier(oldname));

                        command.ExecuteNonQuery();
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to retrieve a list of tables from the PgSQL database.
        /// </summary>
        /// <param name="table">The table schema to fill.</param>
        public ActionResult GetTables(ref DataTable table)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    NpgsqlCommand cmd = conn.CreateCommand();
                    // The tables of the connection's database, in its current schema.
                    cmd.CommandText = "SELECT * FROM information_schema.tables WHERE table_schema = current_schema()";
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd);
                    // Fill adds rows to the table the caller passed in and keeps any rows already
                    // there. If the table has a primary key, incoming rows that match on it update
                    // the existing rows.
                    da.Fill(table);

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }

        }

        /// <summary>
        /// Perform an action to retrieve a list of objects.
        /// </summary>
        /// <param name="objecttype">The type of object to retrieve.</param>
        /// <param name="table">The table to fill with the results.</param>
        public ActionResult GetObjects(string objecttype, ref DataTable table)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    // GetSchema returns a new table that replaces the caller's reference, which is
                    // why the parameter is ref. An unknown collection name throws and gives Failed
                    // without the exception.
                    table = conn.GetSchema(objecttype);
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }

        }

        /// <summary>
        /// Perform an action to drop an existing table.
        /// </summary>
        /// <param name="table">The table schema to drop.</param>
        public ActionResult DropTable(ref DataTable table)
        {
            try
            {
                // Copied to a local because GetDropTableQuery takes its table by ref.
                DataTable schema = table;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    // The name is quoted with its case kept, so it must match the stored case
                    // exactly. IF EXISTS makes a missing table succeed and return Success.
                    using (NpgsqlCommand command = new NpgsqlCommand(GetDropTableQuery(ref schema), conn))
                        command.ExecuteNonQuery();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to drop a table with a specified name from the database.
        /// </summary>
        public ActionResult DropTable(string table)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    // Same statement as the DataTable overload, built from the bare name. A null
                    // name is quoted as an empty identifier, which the server rejects.
                    using (NpgsqlCommand command = new NpgsqlCommand(GetDropTableQuery(table), conn))
                        command.ExecuteNonQuery();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to check one or more tables' structures against those in the database.
        /// </summary>
        /// <param name="tables">The tables to check.</param>
        public ActionResult CheckTables(ref DataSet tables)
        {
            try
            {
                // checks counts each matching row of the server's TABLES collection, comparing
                // names case-insensitively and ignoring column structure. For three expected
                // tables of which two exist, checks is 2, which is not 3, so the result is
                // Fail.
                int checks = 0;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    // The TABLES collection is read once and reused for every expected table,
                    // instead of querying the server once per table.
                    DataTable tbl = conn.GetSchema("TABLES");
                    foreach (object table in tables.Tables)
                    {
                        DataTable schema = (DataTable)table;
                        foreach (DataRow row in tbl.Rows)
                            if (row["TABLE_NAME"].GetValueOrDefault<string>().ToString().ToLowerInvariant() == schema.TableName.ToLowerInvariant())
                                checks++;
                    }

                    conn.Close();
                }

                // The counter increases once per matching row, not once per expected table. A name
                // present in more than one schema therefore counts more than once toward the
                // total.
                if (checks == tables.Tables.Count) return new ActionResult(ResultType.Success);
                return new ActionResult(ResultType.Fail);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to check one or more tables' structures against those in the database.
        /// </summary>
        /// <param name="tables">The tables to check.</param>
        public ActionResult CheckTables(ref Collection<DataTable> tables)
        {
            try
            {
                int checks = 0;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    // Same check as the DataSet overload. The cast on the next line has no effect
                    // because the items are already DataTable.
                    DataTable tbl = conn.GetSchema("TABLES");
                    foreach (DataTable table in tables)
                    {
                        DataTable schema = (DataTable)table;
                        foreach (DataRow row in tbl.Rows)
                            if (row["TABLE_NAME"].GetValueOrDefault<string>().ToString().ToLowerInvariant() == schema.TableName.ToLowerInvariant())
                                checks++;
                    }

                    conn.Close();
                }

                // Success requires the number of matching rows to equal the size of the collection. An
                // empty collection gives 0 = 0 and returns Success without any table being checked.
                if (checks == tables.Count) return new ActionResult(ResultType.Success);
                return new ActionResult(ResultType.Fail);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to check a single table's structure against those in the database.
        /// </summary>
        /// <param name="table">The table to check.</param>
        public ActionResult CheckTable(ref DataTable table)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    DataTable tbl = conn.GetSchema("TABLES");
                    // The scan stops at the first name that matches case-insensitively. Returning
                    // from inside the using still disposes, and so closes, the connection.
                    foreach (DataRow row in tbl.Rows)
                        if (row["TABLE_NAME"].GetValueOrDefault<string>().ToString().ToLowerInvariant() == table.TableName.ToLowerInvariant())
                            return new ActionResult(ResultType.Success);

                    // Reached only when no row matched, so the Fail result below means the
                    // table was not found.
                    conn.Close();
                }

                return new ActionResult(ResultType.Fail);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to retrieve the schema of a table.
        /// </summary>
        /// <param name="table">The table to get the schema from.</param>
        public ActionResult GetSchema(ref DataTable table)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    // WHERE 1=0 returns no rows, but the reader still describes every column.
                    // GetSchemaTable exposes that description as one row per column. The table
                    // name is quoted with its case kept.
                    using (NpgsqlCommand command = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture,
                        "SELECT * FROM {0} WHERE 1=0", QuoteIdentifier(table.TableName)), conn))
                    {
                        conn.Open();
                        // The reader stays on the connection until Close below. Nothing else runs
                        // on this connection in between.
                        DataTable tblSchema = command.ExecuteReader(CommandBehavior.KeyInfo).GetSchemaTable();

                        Collection<DataColumn> keys = new Collection<DataColumn>();
                        foreach (DataRow row in tblSchema.Rows)
                        {
                            // Each schema row becomes a new DataColumn that copies the column's
                            // name, nullability, auto-increment flag, uniqueness and CLR type.
                            DataColumn column = new DataColumn();
                            column.ColumnName = row["ColumnName"].GetValueOrDefault<string>();
                            column.AllowDBNull = row["AllowDBNull"].GetValueOrDefault<bool>();
                            column.AutoIncrement = row["IsAutoIncrement"].GetValueOrDefault<bool>();
                            column.Unique = row["IsUnique"].GetValueOrDefault<bool>();
                            column.DataType = row["DataType"].GetValueOrDefault<Type>();

                            // Key columns are gathered separately, in schema order, as they are
                            // found.
                            if (row["IsKey"].GetValueOrDefault<bool>()) keys.Add(column);
                            // Columns are appended to the caller's table. Calling this twice on
                            // the same table adds a duplicate name, DataColumnCollection throws,
                            // and the result is Failed.
                            table.Columns.Add(column);
                        }

                        if (keys.Count > 0)
                        {
                            DataColumn[] keyColumns = new DataColumn[keys.Count];
                            for (int i = 0; i < keys.Count; i++) keyColumns[i] = keys[i];
                            table.PrimaryKey = keyColumns;
                        }

                        conn.Close();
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
        /// Perform an action to dump the schema of the selected database.
        /// </summary>
        public ActionResult DumpSchema(string filename)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    // With no argument, GetSchema returns the metadata collections table, whose
                    // first column holds the name of each collection the provider can return.
                    DataTable CollectionTable = conn.GetSchema();

                    foreach (DataRow row in CollectionTable.Rows)
                    {
                        // Each named collection is requested from the server in turn. An
                        // unsupported name throws and ends the dump with Failed.
                        object ColumnTable = conn.GetSchema(row[0].ToString());

                        // The file is opened in Append mode on every pass. Each loop pass, and
                        // each later run, adds to the end of the file instead of replacing it. The
                        // file is created if missing.
                        using (FileStream stream = new FileStream(string.Format(CultureInfo.InvariantCulture, "{0}", filename), FileMode.Append))
                            ((DataTable)ColumnTable).WriteXml(stream);
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to retrieve all records from the specified table.
        /// </summary>
        /// <param name="table">The table to fill with the results.</param>
        public ActionResult FillTable(ref DataTable table)
        {
            try
            {
                // The table is copied to a local because CreateAdapter takes it by ref. The
                // adapter fills this same object, so the caller sees the rows.
                DataTable dt = table;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    // The SELECT adapter reads every row of the table, named with its case kept.
                    // Fill appends to what the table already holds.
                    using (NpgsqlDataAdapter adapter = CreateAdapter(ref dt, conn, AdapterType.Select))
                        adapter.Fill(dt);

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }

        }

        /// <summary>
        /// Perform an action to return all records for the specified page and page size for the specified table.
        /// </summary>
        /// <param name="table">The specified table to fill.</param>
        /// <param name="pages">The page to return.</param>
        /// <param name="pagesize">The page size.</param>
        public ActionResult FillTable(ref DataTable table, int pages, int pagesize)
        {
            try
            {
                // The table is attached to a new DataSet because the paged Fill overload targets a
                // DataSet and a source table name. A table already owned by another DataSet makes
                // Add throw, and the call returns Failed.
                DataTable dt = table;
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    using (NpgsqlDataAdapter adapter = CreateAdapter(ref dt, conn, AdapterType.Select))
                        adapter.Fill(ds, (pages * pagesize), pagesize, dt.TableName);

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform and action to get records with no search criteria from the specified table, and return a data reader.
        /// </summary>
        /// <param name="reader">The data reader to use.</param>
        /// <param name="tablename">The table to get records from.</param>
        public ActionResult GetRecords(ref IDataReader reader, string tablename)
        {
            try
            {
                // The connection is not disposed here because the returned reader needs it open.
                // CommandBehavior.CloseConnection closes it when the caller closes or disposes the
                // reader.
                NpgsqlConnection connection = new NpgsqlConnection(_connection_string);
                // An empty criteria collection produces no WHERE clause, so every row of the table
                // is returned. The table name is quoted with its case kept.
                NpgsqlCommand cmd = BuildSearchCommand(tablename, connection, new Collection<SearchParameter>(), SearchUsing.AND);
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
        /// Perform and action to get records with the specified search criteria from the specified table, and return a data reader.
        /// </summary>
        /// <param name="reader">The data reader to use.</param>
        /// <param name="tablename">The table to get records from.</param>
        /// <param name="criteria">The criteria collection to use.</param>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria)
        {
            try
            {
                NpgsqlConnection connection = new NpgsqlConnection(_connection_string);
                // Criteria are joined with AND. Column and table names keep their case, and a
                // criteria collection that is null throws inside BuildSearchCommand and gives
                // Failed.
                NpgsqlCommand cmd = BuildSearchCommand(tablename, connection, criteria, SearchUsing.AND);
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
        /// Perform and action to get records with the specified search criteria and search method from the specified table, and return a data reader.
        /// </summary>
        /// <param name="reader">The data reader to use.</param>
        /// <param name="tablename">The table to get records from.</param>
        /// <param name="criteria">The criteria collection to use.</param>
        /// <param name="searchusing">The method of searching to use.</param>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            try
            {
                NpgsqlConnection connection = new NpgsqlConnection(_connection_string);
                // Same as the previous overload, except that searchusing chooses whether criteria
                // are joined with AND or with OR.
                NpgsqlCommand cmd = BuildSearchCommand(tablename, connection, criteria, searchusing);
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
        /// Perform an action to update a table's records.
        /// </summary>
        /// <param name="table">The table to update.</param>
        public ActionResult UpdateTable(ref DataTable table)
        {
            try
            {
                // The table is copied to a local because CreateAdapter takes it by ref.
                DataTable schema = table;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    // AdapterType.ALL builds SELECT, INSERT, UPDATE and DELETE commands. Update
                    // then sends the matching one for each changed row, chosen by its RowState.
                    using (NpgsqlDataAdapter adapter = CreateAdapter(ref schema, conn, AdapterType.ALL))
                    {
                        NpgsqlDataAdapter adUpdate = adapter;
                        // Adapter_RowUpdated is attached before Update so that inserted rows set
                        // LastInsertID, and it is removed right after. If Update throws, the
                        // removal is skipped, but the adapter is disposed anyway.
                        SetHandlers(ref adUpdate);
                        adUpdate.Update(schema);
                        UnSetHandlers(ref adUpdate);
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action, using the specified search criteria, to get records from the specified table.
        /// </summary>
        /// <param name="table">The table to search.</param>
        /// <param name="search">The parameters to use during the search.</param>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search)
        {
            try
            {
                DataTable dt = table;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter())
                    {
                        // The DataTable overload of BuildSearchCommand always joins terms with
                        // AND. It quotes column names with their case kept.
                        adapter.SelectCommand = BuildSearchCommand(ref dt, conn, search);
                        adapter.Fill(dt);
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action, using the specified command, to get records from the specified table.
        /// </summary>
        /// <param name="table">The table to search.</param>
        /// <param name="command">The command to use.</param>
        public ActionResult SearchTable(ref DataTable table, IDbCommand command)
        {
            try
            {
                DataTable dt = table;
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter())
                    {
                        ((NpgsqlCommand)command).Connection = conn;
                        adapter.SelectCommand = (NpgsqlCommand)command;
                        adapter.Fill(dt);
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to retrieve a specified page and page size of a search on the database.
        /// </summary>
        /// <param name="table">The table to fill.</param>
        /// <param name="search">The parameters to search on.</param>
        /// <param name="pages">The page to retrieve.</param>
        /// <param name="pagesize">The number of records per page.</param>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search, int pages, int pagesize)
        {
            try
            {
                DataTable dt = table;
                DataSet ds = new DataSet();
                // The table is attached to a new DataSet before it is filled. A table already
                // owned by another DataSet makes Add throw, and the call returns Failed.
                ds.Tables.Add(dt);
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter())
                    {
                        adapter.SelectCommand = BuildSearchCommand(ref dt, conn, search);
                        adapter.Fill(ds, pages * pagesize, pagesize, dt.TableName);
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Perform an action to add a record to a table in the database.
        /// </summary>
        /// <param name="table">The table to add it to.</param>
        public ActionResult AddRecord(ref DataTable table)
        {

            try
            {
                // The table is copied to a local because BuildInsertCommand takes it by ref. That
                // builder takes its values from the last row only, so exactly one record, the
                // newest row in the table, is inserted.
                DataTable dt = table;
                using (NpgsqlConnection connection = new NpgsqlConnection(_connection_string))
                {
                    connection.Open();
                    using (NpgsqlCommand command = BuildInsertCommand(ref dt, connection))
                    {
                        command.ExecuteNonQuery();
                        // The same command, with its parameters still attached, is reused to read
                        // the id back. lastval returns the value nextval last produced in this
                        // session, so this must run on the same open connection.
                        command.CommandText = "SELECT lastval()";
                        // If the select finds no row, ExecuteScalar yields null and
                        // Convert.ToInt32 turns it into 0. An id above Int32.MaxValue throws and
                        // gives Failed, even though the row was already inserted. A table with no
                        // serial column leaves lastval undefined (55000), and the id is then 0.
                        try { LastInsertID = Convert.ToInt32(command.ExecuteScalar()); }
                        catch (PostgresException e) when (e.SqlState == "55000") { LastInsertID = 0; }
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
        /// Perform and action to add more than 1 records to the specified table.
        /// </summary>
        /// <param name="table">The table of records to add to the database.</param>
        public ActionResult AddRecords(ref DataTable table)
        {
            try
            {
                DataTable dt = table;
                Exception failed = null;
                using (NpgsqlConnection connection = new NpgsqlConnection(_connection_string))
                {
                    connection.Open();
                    // One INSERT is built per row, in table order, and all run over one
                    // connection. A row that fails is skipped so later rows still run, and the
                    // last failure is returned once all have run.
                    foreach (NpgsqlCommand command in BuildInsertCommands(ref table, connection))
                    {
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (Exception rowfailure) { failed = rowfailure; }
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
        /// Perform and action to update a record in the specified table with the specified parameters.
        /// </summary>
        /// <param name="table">The table to update.</param>
        /// <param name="items">The parameters to update.</param>
        public ActionResult UpdateRecord(ref DataTable table, Collection<SearchParameter> items)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    // The SET values come from the table's last row. The WHERE terms come from
                    // items, joined with AND. With an empty items list the WHERE clause is left
                    // empty, the server rejects the statement, and the result is Failed.
                    using (NpgsqlCommand command = BuildUpdateCommand(ref table, conn, items))
                        command.ExecuteNonQuery();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Deletes rows matching items, joined with AND. When items is null or empty,
        /// BuildDeleteCommand switches to its adapter form, which is keyed on an ID column and
        /// expects that parameter to be filled from a data row.
        /// </summary>
        public ActionResult DeleteRecord(string tablename, Collection<SearchParameter> items)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    using (NpgsqlCommand command = BuildDeleteCommand(tablename, conn, items, SearchUsing.AND))
                        command.ExecuteNonQuery();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Runs caller-supplied text exactly as given on a fresh connection. This overload offers
        /// no way to bind parameters, so any values must already be in the text.
        /// </summary>
        public ActionResult ExecuteCommand(string statement)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    using (NpgsqlCommand command = new NpgsqlCommand(statement, conn))
                        command.ExecuteNonQuery();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Returns a live reader. The connection is not disposed here because the reader needs it,
        /// and CommandBehavior.CloseConnection closes it when the caller disposes the reader.
        /// </summary>
        public ActionResult ExecuteCommand(string statement, ref IDataReader reader)
        {
            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(_connection_string);
                conn.Open();

                NpgsqlCommand command = new NpgsqlCommand(statement, conn);
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Returns the first column of the first row. The value is null when there are no rows and
        /// DBNull.Value when that cell holds a database null.
        /// </summary>
        public ActionResult ExecuteCommand(string statement, ref object value)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    using (NpgsqlCommand command = new NpgsqlCommand(statement, conn))
                        value = command.ExecuteScalar();

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// A command without a connection receives one built from _connection_string. A command
        /// that already has one, such as one made by CreateCommand, keeps it. Opening an already
        /// open connection throws, so the caller must pass it closed.
        /// </summary>
        public ActionResult ExecuteCommand(IDbCommand command, ref IDataReader reader)
        {
            try
            {
                NpgsqlCommand cmd = (NpgsqlCommand)command;
                if (cmd.Connection == null)
                {
                    NpgsqlConnection conn = new NpgsqlConnection(_connection_string);
                    cmd.Connection = conn;
                }

                cmd.Connection.Open();
                // The reader owns the connection from here on. Disposing the reader closes it,
                // including a connection the caller supplied.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// The caller's command is rebound to this method's connection, so any connection it
        /// carried is replaced, and the command is not disposed. Fill appends to the caller's
        /// table.
        /// </summary>
        public ActionResult ExecuteCommand(IDbCommand command, ref DataTable table)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();

                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter())
                    {
                        NpgsqlCommand cmd = (NpgsqlCommand)command;
                        cmd.Connection = conn;
                        adapter.SelectCommand = cmd;
                        adapter.Fill(table);
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// The command is rebound to the connection opened here.
        /// </summary>
        public ActionResult ExecuteCommand(IDbCommand command, ref object value)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(_connection_string))
                {
                    conn.Open();
                    // The using disposes the caller's command once the scalar is read, so the
                    // command cannot be reused after this call.
                    using (NpgsqlCommand cmd = (NpgsqlCommand)command)
                    {
                        cmd.Connection = conn;
                        value = cmd.ExecuteScalar();
                    }

                    conn.Close();
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception e)
            {
                return new ActionResult(null, ResultType.Fail, e);
            }
        }

        /// <summary>
        /// Runs a non-query on the command's own connection, adding one when it has none, and
        /// closes that connection afterwards. A command from CreateCommand can therefore be passed
        /// here more than once.
        /// </summary>
        public ActionResult ExecuteCommand(IDbCommand command)
        {
            try
            {
                NpgsqlCommand cmd = (NpgsqlCommand)command;
                if (cmd.Connection == null)
                {
                    NpgsqlConnection conn = new NpgsqlConnection(_connection_string);
                    cmd.Connection = conn;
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
        /// Builds an unopened connection from the current string and attaches it to a new command.
        /// The ExecuteCommand overloads either open that connection or replace it.
        /// </summary>
        public ActionResult CreateCommand(ref IDbCommand command)
        {
            NpgsqlConnection connection = new NpgsqlConnection(_connection_string);
            command = new NpgsqlCommand();
            command.Connection = connection;
            return new ActionResult(ResultType.Success);
        }

        public PluginProperties PluginProperties
        {
            // A new properties object is built on every read, so the PassKey is encrypted again
            // each time and callers never share one instance.
            get
            {
                // Return all the plug-in properties to the host
                // application (SOLRIFEN).
                return new PluginProperties
                {
                    Name = ProductSettings.ProductName + " PgSQL",
                    Description = "PostgreSQL Database Access Component",
                    Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "SECRET_PLACEHOLDER"),
                    HasUI = false,
                    MenuText = "",
                    Type = PluginType.DataHost,
                    Image = Properties.Resources.PGSQL
                };
            }
        }

        /// <summary>
        /// Gets or sets the host software's startup path.
        /// </summary>
        public string HostStartupPath { private get; set; }

        /// <summary>
        /// Gets the plug-ins unique identifier.
        /// </summary>
        public string UniqueID
        {
            get
            {
                // Return the plug-in unique identifier
                // to SOLRIFEN to authenticate the plug-in header.
                return "{DDFE4DFF-D78F-4782-8911-B4769B4C8BE2}";
            }
        }

        /// <summary>
        /// Gets a list for the product's supported by this plug-in.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                // A new set is built on every read, so a caller can change it without affecting
                // later reads.
                var list = new HashSet<ProductType>();
                list.Add(ProductType.Document);
                list.Add(ProductType.Email);
                list.Add(ProductType.Knowledge);
                list.Add(ProductType.Project);
                list.Add(ProductType.Relay);
                list.Add(ProductType.WorkFlow);
                return list;
            }
        }

        /// <summary>
        /// Gets whether the plug-in supports queries.
        /// </summary>
        public bool SupportsQueries
        {
            get { return false; }
        }

        /// <summary>
        /// Gets whether the plug-in supports procedures.
        /// </summary>
        public bool SupportsProcedures
        {
            get { return true; }
        }

        /// <summary>
        /// Gets whether the plug-in supports transactions.
        /// </summary>
        public bool SupportsTransactions
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the DataHostType for the plug-in.
        /// </summary>
        public DataHostType DataHostType
        {
            get { return DataHostType.Server; }
        }

        /// <summary>
        /// A string representation of this class.
        /// </summary>
        public override string ToString()
        {
            // Builds a full PluginProperties object, including the encryption step, only to read
            // its Name.
            return PluginProperties.Name;
        }

        /// <summary>
        /// The table name is quoted with its case kept. The trailing newline lets
        /// GetCreateTableQuery append its CREATE TABLE straight after the drop.
        /// </summary>
        private string GetDropTableQuery(ref DataTable table)
        {
            return string.Format(CultureInfo.InvariantCulture, "DROP TABLE IF EXISTS {0};\n", QuoteIdentifier(table.TableName));
        }

        private string GetDropTableQuery(string tablename)
        {
            // Same text as the DataTable overload. A null name is quoted as an empty identifier,
            // which the server rejects.
            return string.Format(CultureInfo.InvariantCulture, "DROP TABLE IF EXISTS {0};\n", QuoteIdentifier(tablename));
        }

        /// <summary>
        /// Wraps the name in double quotes and doubles any quote inside it, so the server reads it
        /// as one exact-case identifier. For example, My"Tab becomes "My""Tab". A null name becomes
        /// "", a zero-length identifier that PostgreSQL rejects.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Lower-cases the name with the invariant culture before quoting. This matches how
        /// PostgreSQL stores unquoted names, so Documents becomes "documents". A table created
        /// through QuoteIdentifier with capitals will not match a folded reference to it.
        /// </summary>
        private static string QuoteFoldedIdentifier(string name)
        {
            return QuoteIdentifier((name ?? "").ToLowerInvariant());
        }

        private string GetCreateTableQuery(ref DataTable table, bool dropexisting)
        {
            try
            {
                string result = "";

                // With dropexisting set, the DROP text goes first, so one command removes the old
                // table and creates the new one.
                if (dropexisting) result = GetDropTableQuery(ref table);

                // The table name is quoted with its case kept, as every later reference to it is.
                result += string.Format(CultureInfo.InvariantCulture, "CREATE TABLE {0}\n(\n", QuoteIdentifier(table.TableName));
                foreach (DataColumn column in table.Columns)
                {
                    // Each column line holds the quoted name, the mapped type, NULL or NOT NULL
                    // from AllowDBNull, and UNIQUE when set. Empty parts leave extra spaces, which
                    // the server ignores. A stamp column, which inserts skip, takes the server's time.
                    result += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}{4}",
                        QuoteIdentifier(column.ColumnName), GetPgSQLType(column.DataType),
                        column.AllowDBNull ? "NULL" : "NOT NULL",
                        column.Unique ? "UNIQUE" : "",
                        column.ColumnName.ToLowerInvariant() == "stamp" ? " DEFAULT CURRENT_TIMESTAMP" : "");

                    // Only PrimaryKey[0] is compared, so in a composite key only the first column
                    // is marked. When the table has no primary key, this part is skipped for every
                    // column.
                    if (table.PrimaryKey.Length != 0)
                    {
                        result += string.Format(CultureInfo.InvariantCulture, " {0} {1}",
                            table.PrimaryKey[0].Equals(column) ? "PRIMARY KEY" : "",
                            column.AutoIncrement ? "GENERATED BY DEFAULT AS IDENTITY" : "");
                    }


                    // The last column is found by its index. For three columns, commas follow
                    // columns 0 and 1, and none follows column 2.
                    result += (table.Columns.IndexOf(column) < (table.Columns.Count - 1)) ? "," : "";
                }

                result += "\n);";

                return result;
            }
            catch
            {
                // Any exception while building yields an empty string instead of throwing. The
                // caller then sends that empty text as its command.
                return "";
            }

        }

        private string GetPgSQLType(Type value)
        {
            // Matching is by exact type. short shares INT, and any unlisted type, such as float or
            // Guid, falls back to TEXT.
            if (value.Equals(typeof(string))) return "TEXT";
            else if (value.Equals(typeof(bool))) return "BOOLEAN";
            else if (value.Equals(typeof(DateTime))) return "DATE";
            else if (value.Equals(typeof(int)) || value.Equals(typeof(short)) || value.Equals(typeof(Int32))) return "INT";
            else if (value.Equals(typeof(Int64))) return "BIGINT";
            else if (value.Equals(typeof(double))) return "DOUBLE PRECISION";
            else if (value.Equals(typeof(decimal))) return "NUMERIC(25,2)";
            else if (value.Equals(typeof(byte))) return "BYTEA";
            else return "TEXT";
        }

        private NpgsqlDbType GetPgSQLDBType(Type Type)
        {
            if (Type == typeof(string)) return NpgsqlDbType.Text;
            if (Type == typeof(int)) return NpgsqlDbType.Integer;
            if (Type == typeof(double)) return NpgsqlDbType.Double;
            if (Type == typeof(decimal)) return NpgsqlDbType.Double;
            if (Type == typeof(bool)) return NpgsqlDbType.Boolean;
            if (Type == typeof(DateTime)) return NpgsqlDbType.Date;
            if (Type == typeof(byte)) return NpgsqlDbType.Bytea;
            return NpgsqlDbType.Text;
        }

        private bool IsTypeNumeric(Type value)
        {
            if (value.Equals(typeof(decimal)) || value.Equals(typeof(double)) || value.Equals(typeof(float))
                || value.Equals(typeof(int)) || value.Equals(typeof(long)) || value.Equals(typeof(short))) return true;
            return false;
        }

        private NpgsqlDataAdapter CreateAdapter(ref DataTable table, NpgsqlConnection connection, AdapterType adaptertype)
        {
            // Only the commands for the requested operation are built. ALL builds all four, for
            // DataAdapter.Update, and any other value falls back to SELECT only.
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            switch (adaptertype)
            {
                case AdapterType.Select:
                    adapter.SelectCommand = BuildSelectCommand(ref table, connection, null);
                    break;
                case AdapterType.Delete:
                    // Null items send BuildDeleteCommand to its adapter form. That form is keyed
                    // on the ID source column, so each deleted row supplies its own ID.
                    adapter.DeleteCommand = BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                    break;
                case AdapterType.Insert:
                    adapter.InsertCommand = BuildInsertCommand(ref table, connection);
                    break;
                case AdapterType.Update:
                    adapter.UpdateCommand = BuildUpdateCommand(ref table, connection, null);
                    break;
                case AdapterType.ALL:
                    adapter.SelectCommand = BuildSelectCommand(ref table, connection, null);
                    adapter.DeleteCommand = BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                    adapter.InsertCommand = BuildInsertCommand(ref table, connection);
                    adapter.UpdateCommand = BuildUpdateCommand(ref table, connection, null);
                    break;
                default:
                    adapter.SelectCommand = BuildSelectCommand(ref table, connection, null);
                    break;
            }

            return adapter;
        }

        private NpgsqlCommand BuildSearchCommand(ref DataTable table, NpgsqlConnection connection, Collection<SearchParameter> items)
        {
            // paramlookup maps a column name to the last numeric suffix used for it, so that
            // repeated columns get distinct parameter names.
            Hashtable paramlookup = new Hashtable();
            NpgsqlCommand command = new NpgsqlCommand("", connection);
            string query = "";

            // items must not be null. An empty collection leaves query empty, and the command
            // selects the whole table.
            if (items.Count > 0)
            {
                query += "(";
                foreach (SearchParameter param in items)
                {
                    string paramname = "";
                    // For a column whose valid name is Status, the first term binds :Status, the
                    // second :Status1, and the third :Status2. The stored suffix goes 0, 1, 2.
                    if (!paramlookup.Contains(param.Column.ColumnName))
                    {
                        paramlookup.Add(param.Column.ColumnName, 0);
                        paramname = ":" + General.GetValidName(param.Column.ColumnName);
                    }
                    else
                    {
                        paramname = ":" + General.GetValidName(param.Column.ColumnName) + Convert.ToString(Convert.ToInt32(paramlookup[param.Column.ColumnName]) + 1);
                        paramlookup[param.Column.ColumnName] = Convert.ToInt32(paramlookup[param.Column.ColumnName]) + 1;
                    }

                    // Date terms compare the date part on both sides. The value is parsed with
                    // DateTime.Parse under the current culture and sent as yyyy-MM-dd text, so an
                    // unparsable value throws.
                    if (param.ParseDate)
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "Date({0}) {1} Date({2})",
                            QuoteIdentifier(param.Column.ColumnName.Trim()), Search.GetSearchTypeEnumValue(param.SearchType), paramname);
                        command.Parameters.AddWithValue(paramname, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(param.Value.ToString())));
                    }
                    else
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "{0}{1} {2}",
                            QuoteIdentifier(param.Column.ColumnName.Trim()), Search.GetSearchTypeEnumValue(param.SearchType), paramname);
                        // The value is bound as it is, and Npgsql infers its type. The operator
                        // text comes from GetSearchTypeEnumValue.
                        command.Parameters.AddWithValue(paramname, param.Value);
                    }


                    // Each term is wrapped in parentheses and the terms are joined with AND. With
                    // operator text op, two items give WHERE (a op :a) AND (b op :b).
                    if (items.IndexOf(param) != (items.Count - 1)) query += ") AND (";
                    else query += ")";
                }

                query = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", query);
            }

            // The table name is quoted with its case kept, as in the string overload below.
            command.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM {0} {1}", QuoteIdentifier(table.TableName), query);
            return command;
        }

        private NpgsqlCommand BuildSearchCommand(string tablename, NpgsqlConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            // Same numbering scheme as the DataTable overload. Here, though, searchusing picks AND
            // or OR between terms.
            Hashtable paramlookup = new Hashtable();
            NpgsqlCommand command = new NpgsqlCommand("", connection);
            string query = "";

            // items must not be null. An empty collection leaves no WHERE, and the whole table is
            // selected.
            if (items.Count > 0)
            {
                query += "(";
                foreach (SearchParameter param in items)
                {
                    string paramname = "";
                    if (!paramlookup.Contains(param.Column.ColumnName))
                    {
                        paramlookup.Add(param.Column.ColumnName, 0);
                        paramname = ":" + General.GetValidName(param.Column.ColumnName);
                    }
                    else
                    {
                        paramname = ":" + General.GetValidName(param.Column.ColumnName) + Convert.ToString(Convert.ToInt32(paramlookup[param.Column.ColumnName]) + 1);
                        paramlookup[param.Column.ColumnName] = Convert.ToInt32(paramlookup[param.Column.ColumnName]) + 1;
                    }

                    if (param.ParseDate)
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "Date({0}) {1} Date({2})",
                            QuoteIdentifier(param.Column.ColumnName.Trim()), Search.GetSearchTypeEnumValue(param.SearchType), paramname);
                        // As in the other overload, the value is parsed under the current culture
                        // and bound as yyyy-MM-dd text.
                        command.Parameters.AddWithValue(paramname, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(param.Value.ToString())));
                    }
                    else
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}",
                            QuoteIdentifier(param.Column.ColumnName.Trim()),
                            Search.GetSearchTypeEnumValue(param.SearchType),
                            Search.GetSearchTypeEnumValue(param.SearchType).ToLowerInvariant() == "like" ? GetLikeString(param.SearchType, paramname) : paramname);
                        // The parameter is added under the same name that appears in the text,
                        // whichever form the term took.
                        command.Parameters.AddWithValue(paramname, param.Value);
                    }


                    // searchusing applies to every join in the list, so AND and OR cannot be mixed
                    // within one search.
                    if (items.IndexOf(param) != (items.Count - 1)) query += searchusing == SearchUsing.AND ? ") AND (" : ") OR (";
                    else query += ")";
                }

                query = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", query);

            }

            // The table name is quoted with its case kept, as CREATE TABLE stored it.
            command.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM {0} {1} ", QuoteIdentifier(tablename), query);
            return command;
        }

        private NpgsqlCommand BuildUpdateCommand(ref DataTable table, NpgsqlConnection connection, Collection<SearchParameter> items)
        {
            NpgsqlCommand command = new NpgsqlCommand("", connection);
            List<int> TableIndexLookup = new List<int>();
            string query = "";
            int count = 0;
            int skippedcount = 0;
            foreach (DataColumn column in table.Columns)
            {
                try
                {
                    // Auto-increment columns, and any column named id in any case, are left out of
                    // SET, so the key is never overwritten by an update.
                    if (column.AutoIncrement || column.ColumnName.ToLowerInvariant() == "id")
                    {
                        skippedcount += 1;
                        continue;
                    }

                    // The column is quoted with its case kept, and the parameter name comes from
                    // General.GetValidName.
                    query += string.Format(CultureInfo.InvariantCulture, "{0}= :{1}", QuoteIdentifier(column.ColumnName), General.GetValidName(column.ColumnName));
                    count += 1;
                    // count never exceeds the column count, so a comma follows every term and the
                    // TrimEnd below removes the last one. Columns id, name and note give "name"=
                    // :name,"note"= :note.
                    if (count <= table.Columns.Count)
                    {
                        query += ",";
                    }

                    TableIndexLookup.Add(table.Columns.IndexOf(column));
                }
                catch (Exception e)
                { SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), e, DateTime.Now); }
            }

            query = query.TrimEnd(new char[] { ',', ' ' });
            foreach (int index in TableIndexLookup)
            {
                // Rows[Rows.Count - 1] is the newest row; a DataAdapter takes each row's own value
                // by SourceColumn. An empty table makes this index -1 and throws outside the
                // per-column try, so the calling method returns Failed.
                command.Parameters.AddWithValue(":" + General.GetValidName(table.Columns[index].ColumnName), table.Rows[table.Rows.Count - 1][index]).SourceColumn = table.Columns[index].ColumnName;
            }

            string where = "";
            try
            {
                // Null items (the DataAdapter's form) key the row on its ID, as the delete does.
                // Empty items leave where blank, giving WHERE ().
                if (items == null)
                {
                    where = "\"ID\" = :ID";
                    command.Parameters.Add(":ID", NpgsqlDbType.Bigint, 11, "ID");
                }
                else if (items.Count > 0)
                {
                    foreach (SearchParameter item in items)
                    {
                        string parametername = ":" + General.GetValidName(item.Column.ColumnName);
                        int i = 0;
                        // WHERE parameter names avoid clashes with SET names. If :name is already
                        // bound, the loop tries :name0, :name1 and so on until it finds a free
                        // name.
                        while (command.Parameters.Contains(parametername))
                        {
                            parametername = ":" + General.GetValidName(item.Column.ColumnName) + i.ToString();
                            i++;
                        }

                        where = where + string.Format(CultureInfo.InvariantCulture, "{0} = {1}", QuoteIdentifier(item.Column.ColumnName), parametername);
                        command.Parameters.AddWithValue(parametername, item.Value);
                        // WHERE terms are always joined with AND. A searchusing choice does not
                        // apply to updates.
                        if (items.IndexOf(item) < (items.Count - 1)) where = where + " AND ";
                    }
                }
                command.CommandText = string.Format(CultureInfo.InvariantCulture, "UPDATE {0} SET {1} WHERE ({2});", QuoteIdentifier(table.TableName), query, where);
            }
            catch (Exception e)
            { SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), e, DateTime.Now); }

            return command;
        }

        private NpgsqlCommand BuildInsertCommand(ref DataTable table, NpgsqlConnection connection)
        {
            NpgsqlCommand command;
            List<int> TableIndexLookup = new List<int>();
            string cols = "";
            string vals = "";
            int count = 0;
            int skippedcount = 0;

            foreach (DataColumn column in table.Columns)
            {
                try
                {
                    // Auto-increment columns, non-string id columns and any column named stamp are
                    // skipped, leaving the server to fill them. A string-typed id is inserted like
                    // any other column.
                    if (column.AutoIncrement || (column.ColumnName.ToLowerInvariant() == "id" && column.DataType != typeof(string))
                        || column.ColumnName.ToLowerInvariant() == "stamp")
                    {
                        skippedcount += 1;
                        continue;
                    }

                    // Insert column and table names are quoted with their case kept.
                    cols += QuoteIdentifier(column.ColumnName);
                    vals += string.Format(CultureInfo.InvariantCulture, ":{0}", General.GetValidName(column.ColumnName));
                    count += 1;
                    // count plus skippedcount never exceeds the column count, so every included
                    // column gets a trailing comma. The TrimEnd calls below remove the last comma
                    // from both lists.
                    if (count + skippedcount <= table.Columns.Count)
                    {
                        cols += ",";
                        vals += ",";
                    }

                    TableIndexLookup.Add(table.Columns.IndexOf(column));
                }
                catch (Exception e)
                { SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), e, DateTime.Now); }
            }

            cols = cols.TrimEnd(new char[] { ',', ' ' });
            vals = vals.TrimEnd(new char[] { ',', ' ' });
            command = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture, "INSERT INTO {0} ({1}) VALUES({2});", QuoteIdentifier(table.TableName), cols, vals), connection);

            foreach (int index in TableIndexLookup)
            {
                // Values come from the table's last row; a DataAdapter takes each row's own value by
                // SourceColumn. A table with no rows makes the index -1, throws, and fails the
                // calling method.
                command.Parameters.AddWithValue(":" + General.GetValidName(table.Columns[index].ColumnName), table.Rows[table.Rows.Count - 1][index]).SourceColumn = table.Columns[index].ColumnName;
            }

            return command;
        }

        private Collection<NpgsqlCommand> BuildInsertCommands(ref DataTable table, NpgsqlConnection connection)
        {
            Collection<NpgsqlCommand> commands = new Collection<NpgsqlCommand>();
            // Repeats BuildInsertCommand's column choice for every row, binding that row's values.
            // For n rows this gives n independent commands on one connection, and a table with no
            // rows gives an empty collection.
            foreach (DataRow row in table.Rows)
            {
                List<int> TableIndexLookup = new List<int>();
                string cols = "";
                string vals = "";
                int count = 0;
                int skippedcount = 0;

                foreach (DataColumn column in table.Columns)
                {
                    try
                    {
                        if (column.AutoIncrement || (column.ColumnName.ToLowerInvariant() == "id" && column.DataType != typeof(string))
                            || column.ColumnName.ToLowerInvariant() == "stamp")
                        {
                            skippedcount += 1;
                            continue;
                        }

                        cols += QuoteIdentifier(column.ColumnName);
                        vals += string.Format(CultureInfo.InvariantCulture, ":{0}", General.GetValidName(column.ColumnName));
                        count += 1;
                        if (count + skippedcount <= table.Columns.Count)
                        {
                            cols += ",";
                            vals += ",";
                        }

                        TableIndexLookup.Add(table.Columns.IndexOf(column));
                    }
                    catch (Exception e)
                    { SOLRIFEN.Shared.FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), e, DateTime.Now); }
                }

                cols = cols.TrimEnd(new char[] { ',', ' ' });
                vals = vals.TrimEnd(new char[] { ',', ' ' });
                var comm = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture, "INSERT INTO {0}({1}) VALUES({2});",
                    QuoteIdentifier(table.TableName), cols, vals), connection);

                foreach (int index in TableIndexLookup)
                {
                    // row[index] reads the current row's value, so each command carries its own
                    // data rather than the last row's.
                    comm.Parameters.AddWithValue(":" + General.GetValidName(table.Columns[index].ColumnName), row[index]);
                }

                commands.Add(comm);
            }

            return commands;
        }

        private NpgsqlCommand BuildDeleteCommand(string tablename, NpgsqlConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            NpgsqlCommand command = new NpgsqlCommand("", connection);
            string search = "";
            // A non-null, non-empty items list produces a filtered DELETE. Any other case falls
            // through to the ID-keyed form below.
            if (items != null)
            {
                if (items.Count > 0)
                {
                    search += "(";
                    foreach (SearchParameter item in items)
                    {
                        search += string.Format(CultureInfo.InvariantCulture, "{0} {1} :{2} ",
                                QuoteIdentifier(item.Column.ColumnName.Trim()), Search.GetSearchTypeEnumValue(item.SearchType), item.Column.ColumnName.GetValidName());

                        command.Parameters.AddWithValue(string.Format(CultureInfo.InvariantCulture, ":{0}", item.Column.ColumnName.GetValidName()), item.Value);
                        if (items.IndexOf(item) == (items.Count - 1)) search += ")";
                        else search += searchusing == SearchUsing.AND ? ") AND (" : ") OR (";
                        // CommandText is rewritten on every pass. Only the last write matters, and
                        // by then search holds every term and its closing parenthesis.
                        command.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM {0} WHERE ({1});", QuoteIdentifier(tablename), search);
                    }

                    return command;
                }
            }

            // The ID column is quoted with its case kept. The parameter is bound to source
            // column ID with size 11, so a DataAdapter fills it from each deleted row's ID value.
            command.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM {0} WHERE \"ID\" = :ID;", QuoteIdentifier(tablename));
            command.Parameters.Add(":ID", NpgsqlDbType.Bigint, 11, "ID");
            return command;
        }

        private NpgsqlCommand BuildSelectCommand(ref DataTable table, NpgsqlConnection connection, Collection<SearchParameter> items)
        {
            // Always selects every row and every column. The items argument is not read, and the
            // table name keeps its case.
            NpgsqlCommand command = new NpgsqlCommand(string.Format(CultureInfo.InvariantCulture, "SELECT * FROM {0}", QuoteIdentifier(table.TableName)), connection);
            return command;
        }

        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items)
        {
            // Uses AND to join terms.
            return BuildSearchCommand(cabinetname, items, SearchUsing.AND);
        }

        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            IDbCommand command = null;
            // The command gets an unopened connection from CreateCommand. The caller runs it
            // through an ExecuteCommand overload, which opens that connection.
            CreateCommand(ref command);

            Hashtable paramlookup = new Hashtable();
            // A null items list is treated as empty, so the search returns every document joined
            // to the cabinet.
            if (items == null) items = new Collection<SearchParameter>();
            string query = "";

            if (items.Count > 0)
            {
                query += "(";
                foreach (SearchParameter param in items)
                {
                    string paramname = "";
                    if (!paramlookup.Contains(param.Column.ColumnName))
                    {
                        paramlookup.Add(param.Column.ColumnName, 0);
                        paramname = ":" + General.GetValidName(param.Column.ColumnName);
                    }
                    else
                    {
                        paramname = ":" + General.GetValidName(param.Column.ColumnName) + Convert.ToString(Convert.ToInt32(paramlookup[param.Column.ColumnName], CultureInfo.InvariantCulture) + 1);
                        paramlookup[param.Column.ColumnName] = Convert.ToInt32(paramlookup[param.Column.ColumnName], CultureInfo.InvariantCulture) + 1;
                    }

                    // After numbering, spaces and dots in the name become underscores, so the name
                    // can stand in the SQL text as a single placeholder.
                    paramname = paramname.Replace(" ", "_").Replace(".", "_");

                    if (param.ParseDate)
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "Date({0}) {1} Date({2}) ",
                          QuoteIdentifier(param.Column.ColumnName.Trim()), Search.GetSearchTypeEnumValue(param.SearchType), paramname);
                        var par = command.CreateParameter();
                        par.ParameterName = paramname;
                        par.Value = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(param.Value.ToString()));
                        command.Parameters.Add(par);
                    }
                    else
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}",
                            QuoteIdentifier(param.Column.ColumnName.Trim()),
                            Search.GetSearchTypeEnumValue(param.SearchType),
                            Search.GetSearchTypeEnumValue(param.SearchType).ToLowerInvariant() == "like" ? GetLikeString(param.SearchType, paramname) : paramname);
                        var par = command.CreateParameter();
                        par.ParameterName = paramname;
                        par.Value = param.Value;
                        command.Parameters.Add(par);
                    }

                    // The enum member's name is written into the SQL, so And gives ") And (". SQL
                    // keywords are not case-sensitive.
                    if (items.IndexOf(param) != (items.Count - 1)) query += ") " + searchusing + " (";
                    else query += ")";
                }

                // The terms get an outer pair of parentheses before the join condition is added,
                // so OR terms cannot escape it. The result reads WHERE ((a) Or (b)) AND
                // "__Document"."ID" = "cab"."__DMSID".
                query = string.Format(CultureInfo.InvariantCulture, "WHERE ({0}) AND \"__Document\".\"ID\" = {1}.\"__DMSID\"", query, QuoteIdentifier(cabinetname));

            }

            // With no terms, the join condition on its own is the WHERE clause, pairing each
            // document with its cabinet row.
            var doc = string.Format(CultureInfo.InvariantCulture, "WHERE \"__Document\".\"ID\" = {0}.\"__DMSID\"", QuoteIdentifier(cabinetname));
            var sql = string.Format(CultureInfo.InvariantCulture,
                "SELECT * FROM \"__Document\", {0} {1} ", QuoteIdentifier(cabinetname), query == "" ? doc : query);
            command.CommandText = sql;
            return command;
        }

        private string GetLikeString(ComparismType searctype, string parametername)
        {
            // Each result is a Concat expression with spaces around it, so it can be placed
            // straight after the LIKE operator. Types other than the three listed get % on both
            // sides.
            if (searctype == ComparismType.Like) return " Concat('%'," + parametername + ",'%') ";
            if (searctype == ComparismType.LikePost) return " Concat(''," + parametername + ",'%') ";
            if (searctype == ComparismType.LikePre) return " Concat('%'," + parametername + ",'') ";
            return " Concat('%'," + parametername + ",'%') ";
        }

        private ActionResult SetHandlers(ref NpgsqlDataAdapter adapter)
        {
            try
            {
                // Attached for the length of one DataAdapter.Update call. UpdateTable ignores the
                // result returned here.
                adapter.RowUpdated += new NpgsqlRowUpdatedEventHandler(Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        private ActionResult UnSetHandlers(ref NpgsqlDataAdapter adapter)
        {
            try
            {
                // A new delegate instance can remove the earlier one because delegate equality
                // compares target and method.
                adapter.RowUpdated -= new NpgsqlRowUpdatedEventHandler(Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        void Adapter_RowUpdated(object sender, NpgsqlRowUpdatedEventArgs e)
        {
            // Only insert statements read an id. The lookup runs on the adapter's own connection,
            // which stays open during Update, so no extra connection is made per row.
            if (e.StatementType == System.Data.StatementType.Insert)
            {
                using (NpgsqlCommand command = new NpgsqlCommand("SELECT lastval();", (NpgsqlConnection)e.Command.Connection))
                    try { LastInsertID = Convert.ToInt32(command.ExecuteScalar()); }
                    catch (PostgresException x) when (x.SqlState == "55000") { LastInsertID = 0; }
            }
        }

        private Stream GetSQLStream(SQLAction action)
        {
            Assembly asb = Assembly.GetExecutingAssembly();
            // Manifest resource names carry the folder path joined with dots, so the
            // second-to-last dot segment is the file's base name.
            string[] resources = asb.GetManifestResourceNames();
            for (int i = 0; i < resources.Length; i++)
            {
                string resource = resources[i];
                string extension = Path.GetExtension(resource).ToLower(CultureInfo.InvariantCulture);
                string[] name = resource.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // A resource named X.Scripts.create.sql matches SQLAction.Create because create
                // equals Create when case is ignored. The first match wins.
                if (extension == ".sql" && name[name.Length - 2].ToLowerInvariant() == action.ToString().ToLowerInvariant())
                    return asb.GetManifestResourceStream(resource);
            }
            // Returned when no embedded .sql resource matches the action.
            return null;
        }
    }
}
