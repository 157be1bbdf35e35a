/*
 * Implements a data-host plugin that sends its database work through System.Data.OracleClient,
 * building SQL text from DataTable schemas and SearchParameter lists. Initialize builds the
 * connection string kept in _connection_string. Most public methods then open their own
 * OracleConnection from it, run one or more commands, and report the outcome as an ActionResult
 * instead of throwing. Private builders turn table and column metadata into parameterised
 * statements, and CreateAdapter wires them into an adapter for FillTable and UpdateTable.
 * LastInsertID is shared state written by AddRecord and by the RowUpdated handler during
 * UpdateTable, and Initialize must run before any call that opens a connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Reflection;
using SOLRIFEN.Shared;
using System.Data;
using System.Collections.ObjectModel;
using System.IO;
using SOLRIFEN.Shared.Security;

namespace SOLRIFEN.Oracle
{
    /// <summary>
    /// Represents an Oracle Database Host Manager
    /// </summary>
    public class HostManager : IDataHost, IPlugin
    {
        /// <summary>
        /// Settings handed to Initialize. The object itself is kept, not a copy of its values.
        /// SetupHost temporarily blanks its Database and later restores it, GetTables reads
        /// Database from it, and CreateUser reads Host from it.
        /// </summary>
        DataHostAuthentication _authentication;
        /// <summary>
        /// Built only by Initialize and null until then, so every method that opens a connection
        /// depends on Initialize having run first, either through the second constructor or by a
        /// direct call.
        /// </summary>
        string _connection_string;
        /// <summary>
        /// Holds the id of the last inserted row as reported by the server. AddRecord writes it
        /// after its single insert. Adapter_RowUpdated writes it after each inserted row during
        /// UpdateTable, so after a multi-row update it holds the value for the last inserted row.
        /// </summary>
        int _last_id;
        /// <summary>
        /// Read and written only through HasErrors; none of the methods in this class change it.
        /// </summary>
        bool _has_errors;
        /// <summary>
        /// Stored by the HostStartupPath setter; code outside this class can set it but cannot read
        /// it back.
        /// </summary>
        string _host_startup_path;

        /// <summary>
        /// Leaves the connection string unset. Instances made this way, including those from
        /// CreateNewInstance, need Initialize before any database call.
        /// </summary>
        public HostManager() { }
        /// <summary>
        /// Produces a ready instance by running Initialize immediately with the given settings.
        /// </summary>
        public HostManager(DataHostAuthentication DataHostAuthentication)
        {
            Initialize(DataHostAuthentication);
        }
        /// <summary>
        /// Returns a fresh, uninitialised instance; neither this instance's settings nor its
        /// LastInsertID carry over to it.
        /// </summary>
        public IDataHost CreateNewInstance()
        {
            return new HostManager();
        }

        #region Properties

        /// <summary>
        /// Reports the question-mark prefix that the command builders here put in front of
        /// parameter names, as in ?Name.
        /// </summary>
        public ParameterPrefix ParameterPrefix
        {
            get
            {
                return ParameterPrefix.QuestionMark;
            }
        }
        /// <summary>
        /// No suffix follows parameter names in the statements these builders produce.
        /// </summary>
        public ParameterSufix ParameterSufix
        {
            get
            {
                return ParameterSufix.None;
            }
        }
        /// <summary>
        /// No suffix is reported for LIKE parameters. The search builders instead add wildcards in
        /// the SQL text itself through Concat.
        /// </summary>
        public ParameterLikeSufix ParameterLikeSufix
        {
            get
            {
                return ParameterLikeSufix.None;
            }
        }
        /// <summary>
        /// The public setter lets callers reset the value between operations; AddRecord and the
        /// RowUpdated handler overwrite it.
        /// </summary>
        public int LastInsertID
        {
            get { return _last_id; }
            set { _last_id = value; }
        }
        public bool HasErrors
        {
            get { return _has_errors; }
            set { _has_errors = value; }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Format date to specific type
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public string DateValueFormat(string date)
        {
            // Parses the input with DateTime.Parse, which uses the current culture, and writes it
            // back in invariant yyyy-MM-dd form wrapped in Date('...'). Month and day are
            // zero-padded to two digits and any time part is dropped. Input that cannot be parsed
            // throws FormatException to the caller, since this method catches nothing.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Date('{0}')", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(date)));
        }

        /// <summary>
        /// Initialize the Host
        /// </summary>
        /// <param name="DataHostAuthentication"></param>
        public void Initialize(DataHostAuthentication DataHostAuthentication)
        {
            // Keeps a reference to the settings object, so later changes to it (as SetupHost
            // makes) only reach the connection string when Initialize runs again.
            _authentication = DataHostAuthentication;
            // Uses Host as the data source along with Username and Password, and turns pooling
            // off, so each Open in this class makes a new physical connection rather than reusing
            // a pooled one.
            _connection_string =
                string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                "Data Source={0};User Id={1};Password={2}; Pooling=false; ",
                DataHostAuthentication.Host, 
                DataHostAuthentication.Username,
                DataHostAuthentication.Password, ProductSettings.ProductName);

            // Database and Port are appended only when they are non-empty, with null and empty
            // treated alike. With Database x and Port p, the string ends with " Database = x;Port
            // = p;". With neither set, the string ends right after the pooling entry.
            if (_authentication.Database != "" && _authentication.Database != null)
                _connection_string += " Database = " + _authentication.Database + ";";

            if (_authentication.Port != "" && _authentication.Port != null)
                _connection_string += "Port = " + _authentication.Port + ";";
        }

        /// <summary>
        /// Test the database connection
        /// </summary>
        /// <returns></returns>
        public ActionResult TestConnection()
        {
            // Opens and closes one connection. Any exception becomes a Fail result with no
            // exception attached, so callers cannot learn the reason from the result.
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    conn.Close();
                    return new ActionResult(ResultType.Success);
                }
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Create a new user
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="database"></param>
        /// <returns></returns>
        public ActionResult CreateUser(string username, string password, string database)
        {
            // Failures come back as Fail with the caught exception attached, as in most of the
            // catch blocks below.
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // Database, user and host names go through QuoteIdentifier, which wraps each
                    // in backticks and doubles any backtick inside. The password is bound as the
                    // ?password parameter rather than placed in the text. For database a, user b
                    // and host h, the text reads GRANT ALL ON `a`.* TO `b`@`h` IDENTIFIED BY
                    // ?password;
                    using (OracleCommand comm = new OracleCommand(string.Format(System.Globalization.CultureInfo.InvariantCulture, "GRANT ALL ON {0}.* TO {1}@{2} IDENTIFIED BY ?password;",
                        QuoteIdentifier(database), QuoteIdentifier(username), QuoteIdentifier(_authentication.Host)), conn))
                    {
                        // A null password is sent as an empty string instead of a null parameter
                        // value.
                        comm.Parameters.AddWithValue("?password", password ?? "");
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }

        }

        public ActionResult DeleteUser(string username)
        {
            return new ActionResult(ResultType.Success);
        }

        public ActionResult SetupHost()
        {

            try
            {
                // Saves the target name, then clears Database and runs Initialize, so the
                // connection string used for creation carries no Database entry. On success the
                // saved name is restored below. If any step throws, the catch returns before that
                // restore, so _authentication.Database stays empty and the connection string lacks
                // the database until Initialize is called again.
                string database = _authentication.Database;
                _authentication.Database = "";
                Initialize(_authentication);
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // The statement includes IF NOT EXISTS, so the server is asked to skip
                    // creation when the database is already present, and SetupHost can be
                    // repeated.
                    using (OracleCommand comm = new OracleCommand(string.Format(
                        System.Globalization.CultureInfo.InvariantCulture, "CREATE DATABASE IF NOT EXISTS `{0}`;"
                        ,
                        database), conn))
                    {
                        comm.ExecuteNonQuery();
                        // Switches the session to the new database on the same command and
                        // connection, so the script statements that follow run inside it.
                        comm.CommandText = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            "USE `{0}`", database);
                        comm.ExecuteNonQuery();
                        
                        // GetSQLStream is called twice: once to test whether a matching resource
                        // exists, and again for the stream that is actually read. When no .sql
                        // resource matches the Create action, reader is null and the script step
                        // is skipped without error.
                        using (StreamReader reader = GetSQLStream(SQLAction.Create) == null ? null : new StreamReader(GetSQLStream(SQLAction.Create)))
                        {
                            if (reader != null)
                            {
                                // Splits the whole script on every semicolon and removes only
                                // zero-length pieces, then runs each piece in order. The first
                                // piece that throws stops the loop, and control goes to the catch.
                                String[] str = reader.ReadToEnd().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                // A split result always starts at index 0, so these bounds run
                                // from 0 to Length - 1.
                                for (int i = str.GetLowerBound(0); i <= str.GetUpperBound(0); i++)
                                {
                                    comm.CommandText = str[i];
                                    comm.ExecuteNonQuery();
                                }
                            }
                        }

                    }
                    conn.Close();
                }
                // Restores the saved name and rebuilds the connection string, so later calls
                // connect with the database included again.
                _authentication.Database = database;
                Initialize(_authentication);
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Create a new database.
        /// </summary>
        /// <returns></returns>
        public ActionResult CreateDatabase()
        {
            try
            {
                // Reads the name from the settings but connects with the current connection
                // string, which already contains that Database entry when it is non-empty.
                // SetupHost removes the entry before creating; this method does not.
                string database = _authentication.Database;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleCommand comm = new OracleCommand(string.Format(System.Globalization.CultureInfo.InvariantCulture, "CREATE DATABASE `{0}`;", database), conn))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Drop the SOLRIFEN database.
        /// </summary>
        /// <returns></returns>
        public ActionResult DropDatabase(string database)
        {
            try
            {
                // An empty argument falls back to ProductSettings.ProductName. A null argument is
                // not equal to "", so it is used as is, and string.Format renders it as nothing
                // between the backticks.
                string db = database == "" ? ProductSettings.ProductName : database;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleCommand comm = new OracleCommand(
                        string.Format(System.Globalization.CultureInfo.InvariantCulture, "DROP DATABASE `{0}`;", db), conn))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Create tables from the given dataset.
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        public ActionResult CreateTables(ref DataSet tables, bool overwrite)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // Runs one CREATE statement per table on a single open connection. If one
                    // throws, tables already created stay in place, the remaining ones are
                    // skipped, and the result is Fail.
                    foreach (DataTable tbl in tables.Tables)
                    {
                        // Copies the loop variable into a local because a foreach iteration
                        // variable cannot be passed by ref to GetCreateTableQuery.
                        DataTable tb = tbl;
                        // If GetCreateTableQuery hits an exception, it returns an empty string,
                        // and that empty text is what reaches ExecuteNonQuery here.
                        using (OracleCommand comm = new OracleCommand(GetCreateTableQuery(ref tb, overwrite), conn))
                        {
                            comm.ExecuteNonQuery();
                        }
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Create tables from the given collection of datatables
        /// </summary>
        /// <param name="tables"></param>
        /// <param name="overwrite"></param>
        /// <returns></returns>
        public ActionResult CreateTables(ref Collection<DataTable> tables, bool overwrite)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // Same flow as the DataSet overload: one statement per table over one
                    // connection, stopping at the first failure.
                    foreach (DataTable tbl in tables)
                    {
                        DataTable tb = tbl;
                        using (OracleCommand comm = new OracleCommand(GetCreateTableQuery(ref tb, overwrite), conn))
                        {
                            comm.ExecuteNonQuery();
                        }
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Create database from the given table.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult CreateTable(ref DataTable table, bool overwrite)
        {
            try
            {
                // The local copy exists to satisfy the ref parameter of GetCreateTableQuery; that
                // method does not reassign it.
                DataTable tbl = table;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleCommand comm = new OracleCommand(GetCreateTableQuery(ref tbl, overwrite), conn))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                // Unlike the plural overloads, any exception here is reduced to a bare Fail with
                // no exception attached.
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Alter a specific tables column
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="column"></param>
        /// <param name="altertype"></param>
        /// <param name="oldname"></param>
        /// <returns></returns>
        public ActionResult AlterTableColumn(string tablename, DataColumn column, TableColumnAlterType altertype, string oldname)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleCommand comm = new OracleCommand())
                    {
                        comm.Connection = conn;
                        // Picks one of four templates by altertype. Add and Modify insert {2}, the
                        // type text from GetMySQLType. Drop uses only the column name. Rename
                        // treats oldname ({3}) as the source and column.ColumnName as the new
                        // name. Any altertype other than Add, Drop or Rename falls through to the
                        // MODIFY template. Renaming a to b on table t gives ALTER TABLE t, a
                        // newline, then RENAME COLUMN `a` TO `b`. The table name is inserted
                        // without backticks, unlike the column names.
                        comm.CommandText = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            altertype == TableColumnAlterType.Add ? "ALTER TABLE {0}\nADD COLUMN `{1}` {2}" : altertype == TableColumnAlterType.Drop ? "ALTER TABLE {0}\nDROP COLUMN `{1}`"
                            : altertype == TableColumnAlterType.Rename ? "ALTER TABLE {0}\nRENAME COLUMN `{3}` TO `{1}`" : "ALTER TABLE {0}\nMODIFY COLUMN `{1}` {2}",
                            tablename, column.ColumnName, GetMySQLType(column.DataType), oldname);
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Get all tables and relevant information.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult GetTables(ref DataTable table)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // The command and adapter are not in using blocks; the surrounding using block
                    // closes and disposes the connection they share.
                    OracleCommand comm = conn.CreateCommand();
                    // Appends the configured Database name directly after FROM, with no quoting.
                    comm.CommandText = "SHOW TABLE STATUS FROM " + _authentication.Database;
                    OracleDataAdapter adapter = new OracleDataAdapter(comm);
                    // Fill appends rows to the caller's table and adds columns as needed, rather
                    // than replacing existing contents.
                    adapter.Fill(table);
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        public ActionResult GetObjects(string objecttype, ref DataTable table)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // Replaces the caller's reference with a new table for the schema collection
                    // named by objecttype, such as the TABLES collection that CheckTables reads.
                    // An unknown name throws and is returned as a bare Fail.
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
        /// Drop a table.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult DropTable(ref DataTable table)
        {
            try
            {
                DataTable tbl = table;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // GetDropTableQuery adds IF EXISTS and takes the name from table.TableName.
                    using (OracleCommand comm = new OracleCommand(GetDropTableQuery(ref tbl), conn))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        public ActionResult DropTable(string table)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // Same statement as the DataTable overload, with the name given directly as a
                    // string.
                    using (OracleCommand comm = new OracleCommand(GetDropTableQuery(table), conn))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Check if tables still exist.
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        public ActionResult CheckTables(ref DataSet tables)
        {
            try
            {
                // fnd counts case-insensitive name matches across every pairing of a requested
                // table with a schema row. Success requires that total to equal the number of
                // requested tables, and a name that appears in several schema rows adds once for
                // each of those rows.
                int fnd = 0;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // The TABLES schema collection is fetched once and scanned for each requested
                    // table.
                    DataTable schema = conn.GetSchema("TABLES");
                    foreach (object tbl in tables.Tables)
                    {
                        DataTable tb = (DataTable)tbl;
                        foreach (DataRow row in schema.Rows)
                        {
                            // TABLE_NAME is read through SafetyFirst.GetValueOrDefault, and both
                            // sides are lower-cased with the invariant culture, so differences in
                            // case do not affect the match.
                            if (SafetyFirst.GetValueOrDefault<string>(row["TABLE_NAME"]).ToString().ToLowerInvariant() == tb.TableName.ToLowerInvariant()) fnd++;
                        }
                    }
                    conn.Close();
                }
                // An empty DataSet gives 0 == 0, so it returns Success without checking any table.
                if (fnd == tables.Tables.Count) return new ActionResult(ResultType.Success);
                return new ActionResult(ResultType.Fail);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }
        /// <summary>
        /// Check if a collection of data tables exist
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        public ActionResult CheckTables(ref Collection<DataTable> tables)
        {
            try
            {
                // Same counting rule as the DataSet overload, applied to a Collection; an empty
                // collection also returns Success.
                int fnd = 0;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    DataTable schema = conn.GetSchema("TABLES");
                    foreach (object tbl in tables)
                    {
                        DataTable tb = (DataTable)tbl;
                        foreach (DataRow row in schema.Rows)
                        {
                            if (SafetyFirst.GetValueOrDefault<string>(row["TABLE_NAME"]).ToString().ToLowerInvariant() == tb.TableName.ToLowerInvariant()) fnd++;
                        }
                    }
                    conn.Close();
                }
                if (fnd == tables.Count) return new ActionResult(ResultType.Success);
                return new ActionResult(ResultType.Fail);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Check if a table. still exists.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult CheckTable(ref DataTable table)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    DataTable schema = conn.GetSchema("TABLES");
                    // Returns Success on the first case-insensitive name match. Returning from
                    // inside the using block still disposes the connection, so the Close below
                    // only runs when nothing matched.
                    foreach (DataRow row in schema.Rows)
                    {
                        DataTable tb = table;
                        if (SafetyFirst.GetValueOrDefault<string>(row["TABLE_NAME"]).ToString().ToLowerInvariant() == tb.TableName.ToLowerInvariant()) return new ActionResult(ResultType.Success);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Fail);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Get the Schema Information
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult GetSchema(ref DataTable table)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {

                    // WHERE 1=0 returns no rows but still gives the reader full column metadata
                    // for the table.
                    using (OracleCommand comm = new OracleCommand(
                        string.Format(System.Globalization.CultureInfo.InvariantCulture, "SELECT * FROM `{0}` WHERE 1=0", table.TableName), conn))
                    {
                        // The connection is opened after the command is built. The reader is used
                        // only for GetSchemaTable.
                        conn.Open();
                        DataTable schema = comm.ExecuteReader().GetSchemaTable();
                        Collection<DataColumn> pkey = new Collection<DataColumn>();

                        // Each schema row becomes a new DataColumn on the caller's table, carrying
                        // its name, nullability, auto-increment, uniqueness and type. If the table
                        // already has a column with the same name, Columns.Add throws and the
                        // method returns Fail.
                        foreach (DataRow row in schema.Rows)
                        {
                            DataColumn dtcol = new DataColumn();
                            dtcol.ColumnName = SafetyFirst.GetValueOrDefault<string>(row["ColumnName"]);
                            dtcol.AllowDBNull = SafetyFirst.GetValueOrDefault<bool>(row["AllowDBNull"]);
                            dtcol.AutoIncrement = SafetyFirst.GetValueOrDefault<bool>(row["IsAutoIncrement"]);
                            dtcol.Unique = SafetyFirst.GetValueOrDefault<bool>(row["IsUnique"]);
                            dtcol.DataType = SafetyFirst.GetValueOrDefault<Type>(row["DataType"]);
                            // Columns flagged IsKey are collected in reader order to form the
                            // primary key.
                            if (SafetyFirst.GetValueOrDefault<bool>(row["IsKey"])) pkey.Add(dtcol);
                            table.Columns.Add(dtcol);
                        }

                        // PrimaryKey is assigned only when at least one key column was found, so a
                        // table with no key columns keeps whatever key it already had.
                        if (pkey.Count > 0)
                        {
                            // Copies the collection into an array because PrimaryKey takes a
                            // DataColumn[].
                            DataColumn[] key = new DataColumn[pkey.Count];
                            for (int i = 0; i < pkey.Count; i++)
                            {
                                key[i] = pkey[i];
                            }
                            table.PrimaryKey = key;
                        }

                        conn.Close();
                    }
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }

        }

        /// <summary>
        /// Write current schema to stream
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public ActionResult DumpSchema(string filename)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // GetSchema with no argument returns the list of metadata collections, and the
                    // first column of each row holds a collection name.
                    DataTable schemaTable = conn.GetSchema();
                    
                    foreach (DataRow row in schemaTable.Rows)
                    {
                        // Each collection is fetched by name and appended to the same file. The
                        // file is reopened with FileMode.Append for every collection, so it ends
                        // up holding several XML documents one after another, and content from
                        // earlier runs stays at the front.
                        object collectionValue = conn.GetSchema(row[0].ToString());
                        using (FileStream stream = new FileStream(string.Format(
                            System.Globalization.CultureInfo.InvariantCulture, "{0}", filename), FileMode.Append))
                            ((DataTable)collectionValue).WriteXml(stream);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Fill a table with data.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult FillTable(ref DataTable table)
        {
            try
            {
                // CreateAdapter with Select builds SELECT * FROM `TableName`, so table.TableName
                // decides which source table is read.
                DataTable dat = table;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleDataAdapter adapter = CreateAdapter(ref dat, conn, AdapterType.Select))
                    {
                        // Fill appends rows into the caller's table rather than clearing it first.
                        adapter.Fill(dat);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Fill a table with data.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult FillTable(ref DataTable table, int pages, int pagesize)
        {
            try
            {
                DataTable tab = table;
                // Adds the caller's table to a new DataSet so the DataSet form of Fill, which
                // takes a start record and a maximum count, can be used. A table that already
                // belongs to another DataSet makes Add throw, which returns Fail. The table is not
                // removed from ds afterwards, so it remains attached to that DataSet.
                DataSet ds = new DataSet();
                ds.Tables.Add(tab);
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleDataAdapter adapter = CreateAdapter(ref tab, conn, AdapterType.Select))
                    {
                        // pages is a zero-based page index, and the start record is pages *
                        // pagesize. With pages 2 and pagesize 25, records 50 through 74 are
                        // loaded. Fill finds the target table in ds by its name.
                        adapter.Fill(ds, pages * pagesize, pagesize, tab.TableName);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Return a datareader based on passed query.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename)
        {
            try
            {
                // The connection is not disposed here. CommandBehavior.CloseConnection hands its
                // lifetime to the returned reader, so the caller must close or dispose reader to
                // release it.
                OracleConnection conn = new OracleConnection(_connection_string);
                // An empty criteria list makes BuildSearchCommand emit no WHERE clause, so every
                // row of tablename is selected.
                OracleCommand comm = BuildSearchCommand(tablename, conn, new Collection<SearchParameter>(), SearchUsing.AND);
                conn.Open();
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Return a datareader based on passed query.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria)
        {
            try
            {
                OracleConnection conn = new OracleConnection(_connection_string);
                // The criteria are joined with AND.
                OracleCommand comm = BuildSearchCommand(tablename, conn, criteria, SearchUsing.AND);
                conn.Open();
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Return a datareader based on passed query.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            try
            {
                OracleConnection conn = new OracleConnection(_connection_string);
                // searchusing chooses how criteria are joined; BuildSearchCommand treats any value
                // other than AND as OR.
                OracleCommand comm = BuildSearchCommand(tablename, conn, criteria, searchusing);
                conn.Open();
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);

                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Update the database.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult UpdateTable(ref DataTable table)
        {
            try
            {
                DataTable tab = table;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // AdapterType.ALL gives the adapter select, insert, update and delete commands
                    // built from the table's columns. The update and delete commands match rows by
                    // an ID column through a ?ID parameter bound to source column ID. Building the
                    // insert and update commands reads the last row, so a table with no rows
                    // throws here and the result is Fail.
                    using (OracleDataAdapter adapter = CreateAdapter(ref tab, conn, AdapterType.ALL))
                    {
                        OracleDataAdapter adap = adapter;
                        // The RowUpdated handler is attached only for this Update, so that
                        // inserted rows refresh LastInsertID, and it is detached afterwards. If
                        // Update throws, UnSetHandlers is skipped, but the adapter is still
                        // disposed by its using block.
                        SetHandlers(ref adap);
                        // Update sends each added, changed or deleted row through the matching
                        // command. Insert and update parameters pick up each row's values through
                        // their SourceColumn.
                        adap.Update(tab);
                        UnSetHandlers(ref adap);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Search the given table for the specified criteria.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search)
        {
            try
            {
                DataTable tab = table;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleDataAdapter adapter = new OracleDataAdapter())
                    {
                        // The ref-table builder joins criteria with AND and passes LIKE values
                        // through unchanged, without the Concat wildcards used by the string-table
                        // overload. A null search collection throws at items.Count and returns
                        // Fail.
                        adapter.SelectCommand = BuildSearchCommand(ref tab, conn, search);
                        adapter.Fill(tab);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Search the given table for the specified command.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public ActionResult SearchTable(ref DataTable table, IDbCommand command)
        {
            try
            {
                DataTable tab = table;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleDataAdapter adapter = new OracleDataAdapter())
                    {
                        // The caller's command must be an OracleCommand, or the cast throws and
                        // the result is Fail. Its Connection is replaced with this method's
                        // connection, which is closed when the method returns.
                        OracleCommand cmd = (OracleCommand)command;
                        cmd.Connection = conn;
                        adapter.SelectCommand = cmd;
                        adapter.Fill(tab);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Search the given table for the specified criteria with limits.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="search"></param>
        /// <param name="pages"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search, int pages, int pagesize)
        {
            try
            {
                DataTable tab = table;
                DataSet ds = new DataSet();
                ds.Tables.Add(tab);
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleDataAdapter adapter = new OracleDataAdapter())
                    {
                        // Same search building as the non-paged overload.
                        adapter.SelectCommand = BuildSearchCommand(ref tab, conn, search);
                        // Same paging rule as FillTable: the start record is pages * pagesize, and
                        // at most pagesize rows are loaded.
                        adapter.Fill(ds, pages * pagesize, pagesize, tab.TableName);

                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Add a single record to the database.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult AddRecord(ref DataTable table)
        {
            try
            {
                DataTable tab = table;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // BuildInsertCommand takes its values from the table's last row, so only that
                    // row is inserted.
                    using (OracleCommand comm = BuildInsertCommand(ref tab, conn))
                    {
                        comm.ExecuteNonQuery();
                        // Reuses the same command and connection, so the follow-up query runs in
                        // the session that performed the insert. The insert's parameters stay
                        // attached to the command during this query.
                        comm.CommandText = "SELECT LAST_INSERT_ID() as ID";
                        // Convert.ToInt32 throws on a DBNull result, which then returns Fail even
                        // though the insert has already run.
                        LastInsertID = Convert.ToInt32(comm.ExecuteScalar());
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }

        }

        /// <summary>
        /// Add multiple records into the database.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public ActionResult AddRecords(ref DataTable table)
        {
            try
            {
                DataTable tab = table;
                // failed keeps only the most recent row exception. Every command is still
                // attempted, so one bad row does not stop the others, and the result is Fail if
                // any row failed.
                System.Exception failed = null;
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // Builds one command per row of the caller's table, each bound to that row's
                    // values. An empty table yields no commands and returns Success.
                    foreach (OracleCommand comm in BuildInsertCommands(ref table, conn))
                    {
                        try { comm.ExecuteNonQuery(); }
                        catch (System.Exception rowfailure) { failed = rowfailure; }
                    }
                    conn.Close();
                }
                return failed == null ? new ActionResult(ResultType.Success) : new ActionResult(null, ResultType.Fail, failed);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Update a record in the database based on passed item.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public ActionResult UpdateRecord(ref DataTable table, Collection<SearchParameter> items)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // items decides the WHERE part. A non-empty list matches on its columns joined
                    // with AND, and an empty list produces WHERE () with nothing inside. The SET
                    // values come from the last row of the table.
                    using (OracleCommand comm = BuildUpdateCommand(ref table, conn, items))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Delete a specific set of records from the specified table.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public ActionResult DeleteRecord(string tablename, Collection<SearchParameter> items)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // A null or empty items list makes BuildDeleteCommand fall back to deleting by
                    // ID, through an ?ID parameter that names source column ID but is given no
                    // value here.
                    using (OracleCommand comm = BuildDeleteCommand(tablename, conn, items, SearchUsing.AND))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Execute commands.
        /// </summary>
        /// <param name="statement"></param>
        public ActionResult ExecuteCommand(string statement)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // The statement text is run exactly as given, with no parameters.
                    using (OracleCommand comm = new OracleCommand(statement, conn))
                    {
                        comm.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="statement"></param>
        public ActionResult ExecuteCommand(string statement, ref IDataReader reader)
        {
            try
            {
                // As with GetRecords, the connection stays open until the caller closes the
                // returned reader.
                OracleConnection conn = new OracleConnection(_connection_string);
                conn.Open();
                OracleCommand comm = new OracleCommand(statement, conn);
                reader = comm.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success); 
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="statement"></param>
        public ActionResult ExecuteCommand(string statement, ref object value)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleCommand comm = new OracleCommand(statement, conn))
                    {
                        // ExecuteScalar returns the first column of the first row, or null when
                        // the statement yields no rows.
                        value = comm.ExecuteScalar();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="statement"></param>
        public ActionResult ExecuteCommand(IDbCommand command, ref IDataReader reader)
        {
            try
            {
                // The command must be an OracleCommand. A command with no connection gets a new
                // one from the connection string. A command whose connection is already open makes
                // Open throw, which returns Fail.
                OracleCommand cmd = (OracleCommand)command;
                if (cmd.Connection == null)
                {
                    OracleConnection conn = new OracleConnection(_connection_string);
                    cmd.Connection = conn;
                }
                cmd.Connection.Open();
                // CloseConnection ties the connection to the reader, so closing the reader closes
                // whichever connection the command carried, including one supplied by the caller.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="statement"></param>
        public ActionResult ExecuteCommand(IDbCommand command, ref DataTable table)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    using (OracleDataAdapter adapter = new OracleDataAdapter())
                    {
                        OracleCommand cmd = (OracleCommand)command;
                        // Overwrites the command's Connection with this method's connection even
                        // when it already had one.
                        cmd.Connection = conn;
                        adapter.SelectCommand = cmd;
                        adapter.Fill(table);
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="statement"></param>
        public ActionResult ExecuteCommand(IDbCommand command, ref object value)
        {
            try
            {
                using (OracleConnection conn = new OracleConnection(_connection_string))
                {
                    conn.Open();
                    // The using block disposes the caller's command once the scalar is read, so
                    // that command object has been disposed by the time this call returns.
                    using (OracleCommand cmd = (OracleCommand)command)
                    {
                        cmd.Connection = conn;
                        value = cmd.ExecuteScalar();
                    }
                    conn.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="statement"></param>
        public ActionResult ExecuteCommand(IDbCommand command)
        {
            try
            {
                OracleCommand cmd = (OracleCommand)command;
                if (cmd.Connection == null)
                {
                    OracleConnection conn = new OracleConnection(_connection_string);
                    cmd.Connection = conn;
                }
                // Open and Close bracket only this one statement. Close is not in a finally block,
                // so it runs only when ExecuteNonQuery returns normally.
                cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                return new ActionResult(ResultType.Success);
            }
            catch (System.Exception Exception)
            {
                return new ActionResult(null, ResultType.Fail, Exception);
            }
        }

        /// <summary>
        /// Create a command
        /// </summary>
        /// <returns></returns>
        public ActionResult CreateCommand(ref IDbCommand command)
        {
            // Returns an unopened command with a fresh connection from the current connection
            // string. The overloads taking IDbCommand with a reader, or with no output, keep this
            // connection and open it themselves. The overloads with a DataTable or a value, and
            // SearchTable, replace it with their own.
            OracleConnection conn = new OracleConnection(_connection_string);
            command = new OracleCommand();
            command.Connection = conn;
            return new ActionResult(ResultType.Success);
        }

        public PluginProperties PluginProperties
        {
            get
            {
                // Builds a new object on every read, so Version comes from this assembly's
                // metadata each time. ToString reads Name from here.
                return new PluginProperties()
                {
                    Name = ProductSettings.ProductName + " Oracle",
                    Description = "Oracle Database Access Component",
                    Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER","SECRET_PLACEHOLDER"),
                    HasUI = false,
                    MenuText = "",
                    Type = PluginType.DataHost,
                    Image = Properties.Resources.ORACLE
                };
            }
        }
        public string HostStartupPath
        {
            private get { return _host_startup_path; }
            set { _host_startup_path = value; }

        }
        public string UniqueID
        {
            get { return "{846DC28F-D6A4-47f7-B499-A90FDFE98EC1}"; }
        }
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                // A new set is built on each read, so a caller can modify the returned set without
                // affecting later reads.
                var set = new HashSet<ProductType>();
                set.Add(ProductType.Standard);
                set.Add(ProductType.WithAccounting);
                set.Add(ProductType.WithInventory);
                set.Add(ProductType.WithProject);
                set.Add(ProductType.All);
                set.Add(ProductType.Free);
                return set;
            }
        }
        /// <summary>
        /// These capability answers are constants and do not depend on the connection or settings.
        /// </summary>
        public Boolean SupportsQueries
        {
            get { return false; }
        }
        public Boolean SupportsProcedures
        {
            get { return true; }
        }
        public Boolean SupportsTransactions
        {
            get { return true; }
        }
        public DataHostType DataHostType
        {
            get { return DataHostType.Server; }
        }
        public override string ToString()
        {
            // Builds a fresh PluginProperties on each call just to read its Name.
            return PluginProperties.Name;
        }
        #endregion Public Methods

        #region Private Methods

        private static string QuoteIdentifier(string value)
        {
            // Wraps the value in backticks and doubles each backtick inside it; null becomes the
            // empty identifier ``. For example, a`b becomes `a``b`.
            return "`" + (value ?? "").Replace("`", "``") + "`";
        }

        private string GetDropTableQuery(ref DataTable table)
        {
            // The table name goes between backticks as it is. The trailing semicolon and newline
            // let GetCreateTableQuery put this statement in front of a CREATE statement in one
            // command text.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "DROP TABLE IF EXISTS `{0}`;\n", 
                table.TableName);

        }

        private string GetDropTableQuery(string tablename)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "DROP TABLE IF EXISTS `{0}`;\n",
                tablename);

        }

        private string GetCreateTableQuery(ref DataTable table, bool dropexisting)
        {
            // Returns DROP followed by CREATE when dropexisting is true, so both statements go out
            // as a single command text. Any exception inside yields an empty string instead of
            // propagating.
            try
            {
                string query = ""; DataColumn column;
                if (dropexisting == true) query = GetDropTableQuery(ref table);
                // IF NOT EXISTS means that, without dropexisting, an existing table with the same
                // name is left as it is.
                query += string.Format(System.Globalization.CultureInfo.InvariantCulture, "CREATE TABLE IF NOT EXISTS `{0}`\n(\n", table.TableName);
                foreach (DataColumn col in table.Columns)
                {
                    column = col;
                    // Each column line has the name, the type from GetMySQLType, NULL or NOT NULL,
                    // an optional UNIQUE, and DEFAULT CURRENT_TIMESTAMP for a column named stamp
                    // in any case. A non-null string column Name gives `Name` TEXT NOT NULL, then
                    // a space and an empty UNIQUE slot.
                    query += string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "`{0}` {1} {2} {3}{4}", column.ColumnName, GetMySQLType(column.DataType), column.AllowDBNull == true ? "NULL" : "NOT NULL", column.Unique == true ? "UNIQUE" : "",
                        column.ColumnName.ToLowerInvariant() == "stamp" ? " DEFAULT CURRENT_TIMESTAMP" : "");
                    // When the table has a primary key, only its first key column gets PRIMARY
                    // KEY, and AUTO_INCREMENT goes on any column marked AutoIncrement. When the
                    // table has no primary key, AutoIncrement columns get no AUTO_INCREMENT at
                    // all.
                    if (table.PrimaryKey.Length != 0) query += string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        " {0} {1}", table.PrimaryKey[0].Equals(column) ? "PRIMARY KEY" : "", column.AutoIncrement ? "AUTO_INCREMENT" : "");
                    // A comma follows every column except the last, which is found by its position
                    // in Columns.
                    query += table.Columns.IndexOf(column) < table.Columns.Count - 1 ? "," : "";
                }
                // Table options come after the closing parenthesis of the column list.
                query += "\n)ENGINE =InnoDB;";
                return query;

            }
            catch
            {
                return "";
            }
        }

        private string GetMySQLType(Type value)
        {
            // Int16 and Int32 both give INT (int is the same type as Int32), and byte gives BLOB.
            // Any type not listed, such as float or byte[], falls back to TEXT. A null type throws
            // at this first Equals call.
            if (value.Equals(typeof(string))) return "TEXT";
            else if (value.Equals(typeof(bool))) return "TINYINT(1)";
            else if (value.Equals(typeof(DateTime))) return "DATETIME";
            else if (value.Equals(typeof(Int32)) || value.Equals(typeof(Int16)) || value.Equals(typeof(int))) return "INT";
            else if (value.Equals(typeof(long))) return "BIGINT";
            else if (value.Equals(typeof(double))) return "DOUBLE";
            else if (value.Equals(typeof(decimal))) return "DECIMAL(25,2)";
            else if (value.Equals(typeof(byte))) return "BLOB";
            else return "TEXT";
        }

        private OracleType GetMySQLDBType(Type Type)
        {
            // decimal maps to Double and bool to Int32, and any type not listed maps to VarChar.
            if (Type == typeof(string)) return OracleType.VarChar;
            else if (Type == typeof(int)) return OracleType.Int32;
            else if (Type == typeof(double)) return OracleType.Double;
            else if (Type == typeof(decimal)) return OracleType.Double;
            else if (Type == typeof(bool)) return OracleType.Int32;
            else if (Type == typeof(DateTime)) return OracleType.DateTime;
            else if (Type == typeof(byte)) return OracleType.Blob;
            else return OracleType.VarChar;
        }

        private bool IsTypeNumeric(Type value)
        {
            // Only decimal, double, float, Int16, int and long count as numeric; byte and every
            // other type give false.
            if (value.Equals(typeof(decimal)) || value.Equals(typeof(double)) || value.Equals(typeof(float)) || value.Equals(typeof(Int16)) || value.Equals(typeof(int)) || value.Equals(typeof(long)))
                return true;
            return false;
        }

        private OracleDataAdapter CreateAdapter(ref DataTable table, OracleConnection connection, AdapterType adaptertype)
        {
            OracleDataAdapter data = new OracleDataAdapter();

            // Fills only the command slots that match adaptertype, and ALL sets all four. Any
            // value not listed gets a select command, the same as Select. The delete and update
            // commands built here match on ID through a ?ID parameter with source column ID.
            switch (adaptertype)
            {
                case AdapterType.ALL:
                    data.SelectCommand = BuildSelectCommand(ref table, connection, null);
                    data.DeleteCommand = BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                    data.InsertCommand = BuildInsertCommand(ref table, connection);
                    data.UpdateCommand = BuildUpdateCommand(ref table, connection, null);
                    break;
                case AdapterType.Delete:
                    data.DeleteCommand = BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                    break;
                case AdapterType.Insert:
                    data.InsertCommand = BuildInsertCommand(ref table, connection);
                    break;
                case AdapterType.Update:
                    data.UpdateCommand = BuildUpdateCommand(ref table, connection, null);
                    break;
                case AdapterType.Select:
                    data.SelectCommand = BuildSelectCommand(ref table, connection, null);
                    break;
                default:
                    data.SelectCommand = BuildSelectCommand(ref table, connection, null);
                    break;
            }

            return data;
        }

        private OracleCommand BuildSearchCommand(ref DataTable table, OracleConnection connection, Collection<SearchParameter> items)
        {
            // dups counts repeated columns so that each use of a column gets its own parameter
            // name: the first is ?Col, then ?Col1, then ?Col2. General.GetValidName is applied to
            // the column name before the counter is added. A null items list throws at items.Count
            // below.
            Hashtable dups = new Hashtable();
            OracleCommand command = new OracleCommand("", connection);
            string statement = "";
            if (items.Count > 0)
            {
                statement += "(";

                foreach (SearchParameter param in items)
                {
                    string val = "";
                    if (!dups.Contains(param.Column.ColumnName))
                    {
                        dups.Add(param.Column.ColumnName, 0);
                        val = "?" + General.GetValidName(param.Column.ColumnName);
                    }
                    else
                    {
                        val = "?" + General.GetValidName(param.Column.ColumnName) + Convert.ToString(Convert.ToInt32(dups[param.Column.ColumnName]) + 1);
                        dups[param.Column.ColumnName] = Convert.ToInt32(dups[param.Column.ColumnName]) + 1;
                    }
                    
                    // ParseDate wraps both the bare column name and the parameter in Date(...),
                    // and the column gets no backticks in this form.
                    if (param.ParseDate)
                    {
                        statement += string.Format(System.Globalization.CultureInfo.InvariantCulture, "Date({0}) {1} Date({2})", param.Column.ColumnName.Trim(),
                        Search.GetSearchTypeEnumValue(param.SearchType), val);
                    }
                    else
                    {
                        // Otherwise the column is backticked and the operator text from
                        // Search.GetSearchTypeEnumValue follows with no space. With operator text
                        // op, a Price item gives `Price`op ?Price.
                        statement += string.Format(System.Globalization.CultureInfo.InvariantCulture, "`{0}`{1} {2}", param.Column.ColumnName.Trim(),
                        Search.GetSearchTypeEnumValue(param.SearchType), val);
                    }
                    // The parameter name matches the placeholder in the text, so each value is
                    // bound by name.
                    command.Parameters.AddWithValue(val, param.Value);
                    
                    // The last item is found by IndexOf, which compares against the first position
                    // of that parameter object in the list.
                    if (items.IndexOf(param) != items.Count - 1)
                        statement += ") AND (";
                    else statement += ")";

                }
                // Items A then B give WHERE (`A`op ?A) AND (`B`op ?B); with no items the WHERE
                // clause is left out entirely.
                statement = string.Format(System.Globalization.CultureInfo.InvariantCulture, "WHERE {0}", statement);
            }
            command.CommandText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "SELECT * FROM `{0}` {1}", table.TableName, statement);
            return command;
        }
        private OracleCommand BuildSearchCommand(string tablename, OracleConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            // Uses the same naming and date rules as the ref-table overload, but takes the table
            // as a name and lets searchusing choose the joining word. A null items list throws at
            // items.Count.
            Hashtable dups = new Hashtable();
            OracleCommand command = new OracleCommand("", connection);
            string statement = "";
            if (items.Count > 0)
            {
                statement += "(";

                foreach (SearchParameter param in items)
                {
                    string val = "";
                    if (!dups.Contains(param.Column.ColumnName))
                    {
                        dups.Add(param.Column.ColumnName, 0);
                        val = "?" + General.GetValidName(param.Column.ColumnName);
                    }
                    else
                    {
                        val = "?" + General.GetValidName(param.Column.ColumnName) + Convert.ToString(Convert.ToInt32(dups[param.Column.ColumnName]) + 1);
                        dups[param.Column.ColumnName] = Convert.ToInt32(dups[param.Column.ColumnName]) + 1;
                    }

                    if (param.ParseDate)
                    {
                        statement += string.Format(System.Globalization.CultureInfo.InvariantCulture, "Date({0}) {1} Date({2})", param.Column.ColumnName.Trim(),
                        Search.GetSearchTypeEnumValue(param.SearchType), val);
                    }
                    else
                    {
                        // LIKE values become Concat('%', param, '%'), so they match anywhere in
                        // the column text. The operator text is lower-cased before it is compared
                        // to like, so any casing from GetSearchTypeEnumValue is accepted.
                        statement += string.Format(System.Globalization.CultureInfo.InvariantCulture, "`{0}`{1} {2}", param.Column.ColumnName.Trim(),
                            Search.GetSearchTypeEnumValue(param.SearchType), 
                            (Search.GetSearchTypeEnumValue(param.SearchType).ToLowerInvariant() == "like" ? "Concat('%'," + val + ",'%')":val));
                    }
                    command.Parameters.AddWithValue(val, param.Value);
                    
                    if (items.IndexOf(param) != items.Count - 1)
                        statement += searchusing == SearchUsing.AND ? ") AND (" : ") OR (";
                    else statement += ")";

                }
                statement = string.Format(System.Globalization.CultureInfo.InvariantCulture, "WHERE {0}", statement);
            }
            command.CommandText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "SELECT * FROM `{0}` {1} ", tablename, statement);
            return command;
        }

        private OracleCommand BuildUpdateCommand(ref DataTable table, OracleConnection connection, Collection<SearchParameter> items)
        {
            // Builds UPDATE `table` SET ... WHERE (...), taking SET values from the last row and
            // setting SourceColumn so an adapter can rebind them for each row it updates.
            OracleCommand command = new OracleCommand("", connection);
            List<int> records = new List<int>();
            string statement = "";
            int iterator = 0, ignored_iterator = 0; 
            foreach (DataColumn col in table.Columns)
            {
                try
                {
                   
                    // Auto-increment columns and any column named id, in any case, are left out of
                    // SET.
                    if (col.AutoIncrement || col.ColumnName.ToLowerInvariant() == "id")
                    {
                        ignored_iterator++;
                        continue;
                    }
                    // Each remaining column becomes `Col`= ?Col, with the parameter name passed
                    // through General.GetValidName.
                    statement += string.Format(System.Globalization.CultureInfo.InvariantCulture, "`{0}`= ?{1}", col.ColumnName, General.GetValidName(col.ColumnName));
                    iterator++;
                    // iterator never exceeds the column count, so a comma follows every entry, and
                    // the trailing comma is trimmed after the loop.
                    if (iterator <= table.Columns.Count)
                        statement += ",";
                    records.Add(table.Columns.IndexOf(col));
                }
                catch (Exception Exception)
                {
                    // An error for one column is logged, and the loop moves on to the next column.
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), Exception, DateTime.Now);
                }
            }
            statement = statement.TrimEnd(new char[] { ',', ' ' });
            foreach (int iter in records)
            {
                // This line is outside the per-column try. A table with no rows indexes Rows[-1]
                // and throws, which the calling method turns into Fail.
                command.Parameters.AddWithValue("?" + General.GetValidName(table.Columns[iter].ColumnName), table.Rows[table.Rows.Count - 1][iter]).SourceColumn = table.Columns[iter].ColumnName;
            }
            string val = "";
            try
            {
                // A null items list, which is how CreateAdapter calls this, matches on ID through
                // an ?ID parameter of OracleType.Int32, size 11, bound to source column ID. A
                // non-empty list matches each item's column, joined with AND. An empty list leaves
                // val empty.
                if (items == null)
                {
                    val = "`ID` = ?ID";
                    command.Parameters.Add("?ID", OracleType.Int32, 11, "ID");
                }
                else if (items.Count > 0)
                {
                    foreach (SearchParameter param in items)
                    {
                        string name = "?" + General.GetValidName(param.Column.ColumnName);
                        int s = 0;
                        // Finds a free parameter name when the column is already used in SET:
                        // first ?Col, then ?Col0, then ?Col1, and so on. For a column Name that is
                        // also in SET, the first item on Name gets ?Name0.
                        while (command.Parameters.Contains(name))
                        {
                            name = "?" + General.GetValidName(param.Column.ColumnName) + s.ToString();
                            s++;
                        }
                        val += string.Format(System.Globalization.CultureInfo.InvariantCulture, "`{0}` = {1}", param.Column.ColumnName, name);
                        command.Parameters.AddWithValue(name, param.Value);
                        if (items.IndexOf(param) < items.Count - 1)
                            val += " AND ";

                    }
                }
                command.CommandText = string.Format(
                    System.Globalization.CultureInfo.InvariantCulture, "UPDATE `{0}` SET {1} WHERE ({2});", table.TableName, statement, val);
            }
            catch (Exception Exception)
            {
                // If building the WHERE part throws, the error is logged and the command comes
                // back with the empty CommandText it was created with.
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), Exception, DateTime.Now);
            }
            return command;
        }

        private OracleCommand BuildInsertCommand(ref DataTable table, OracleConnection connection)
        {
            // Builds one INSERT from the table's columns and binds values from the last row.
            // SourceColumn is set so an adapter can rebind the values for each added row.
            List<int> records = new List<int>();
            string field = "";
            string value = "";
            int iterator = 0, ignored_iterator = 0;
            foreach (DataColumn col in table.Columns)
            {
                try
                {
                    // Skips auto-increment columns, a non-string column named id, and any column
                    // named stamp, which GetCreateTableQuery gives a timestamp default. A
                    // string-typed id column is inserted like any other column.
                    if (col.AutoIncrement || (col.ColumnName.ToLowerInvariant() == "id" && (col.DataType != typeof(string))) || col.ColumnName.ToLowerInvariant() == "stamp")
                    {
                        ignored_iterator++;
                        continue;
                    }
                    field += string.Format(System.Globalization.CultureInfo.InvariantCulture, "`{0}`", col.ColumnName);
                    value += string.Format(System.Globalization.CultureInfo.InvariantCulture, "?{0}", General.GetValidName(col.ColumnName));
                    iterator++;
                    // iterator plus ignored_iterator counts the columns seen so far, which is at
                    // most Columns.Count. A comma is therefore added after each entry and trimmed
                    // at the end.
                    if ((iterator + ignored_iterator) <= table.Columns.Count)
                    {
                        field += ",";
                        value += ",";
                    }
                    records.Add(table.Columns.IndexOf(col));
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }
            // Trims the trailing separators. With columns a and b on table t, the text becomes
            // INSERT INTO `t`(`a`,`b`) VALUES(?a,?b);
            field = field.TrimEnd(new char[] { ',', ' ' });
            value = value.TrimEnd(new char[] { ',', ' ' });
            OracleCommand command = new OracleCommand(string.Format(System.Globalization.CultureInfo.InvariantCulture, "INSERT INTO `{0}`({1}) VALUES({2});", table.TableName, field, value), connection);
            foreach (int iter in records)
            {
                // A table with no rows indexes Rows[-1] here and throws, outside the per-column
                // try.
                command.Parameters.AddWithValue("?" + General.GetValidName(table.Columns[iter].ColumnName), table.Rows[table.Rows.Count - 1][iter]).SourceColumn = table.Columns[iter].ColumnName;
            }
            return command;
        }

        private Collection<OracleCommand> BuildInsertCommands(ref DataTable table, OracleConnection connection)
        {
            Collection<OracleCommand> commands = new Collection<OracleCommand>();

            // Applies the same column rules as BuildInsertCommand to every row. Each command is
            // bound directly to its own row's values, without SourceColumn, and an empty table
            // yields an empty collection.
            foreach (DataRow rw in table.Rows)
            {
                List<int> records = new List<int>();
                string field = "";
                string value = "";
                int iterator = 0, ignored_iterator = 0;
                foreach (DataColumn col in table.Columns)
                {
                    try
                    {
                        if (col.AutoIncrement || (col.ColumnName.ToLowerInvariant() == "id" && (col.DataType != typeof(string))) || col.ColumnName.ToLowerInvariant() == "stamp")
                        {
                            ignored_iterator++;
                            continue;
                        }
                        field += string.Format(System.Globalization.CultureInfo.InvariantCulture, "`{0}`", col.ColumnName);
                        value += string.Format(System.Globalization.CultureInfo.InvariantCulture, "?{0}", General.GetValidName(col.ColumnName));
                        iterator++;
                        if ((iterator + ignored_iterator) <= table.Columns.Count)
                        {
                            field += ",";
                            value += ",";
                        }
                        records.Add(table.Columns.IndexOf(col));
                    }
                    catch (Exception Exception)
                    {
                        FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), Exception, DateTime.Now);
                    }
                }
                field = field.TrimEnd(new char[] { ',', ' ' });
                value = value.TrimEnd(new char[] { ',', ' ' });
                OracleCommand command = new OracleCommand(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture, "INSERT INTO `{0}`({1}) VALUES({2});", table.TableName, field, value), connection);
                foreach (int iter in records)
                {
                    command.Parameters.AddWithValue("?" + General.GetValidName(table.Columns[iter].ColumnName), rw[iter]);
                }
                commands.Add(command);
            }
            return commands;
        }

        private OracleCommand BuildDeleteCommand(string tablename, OracleConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            OracleCommand command = new OracleCommand("", connection);
            string statement = "";
            // Only a non-null, non-empty items list builds a criteria clause; both other cases
            // fall through to the delete by ID below.
            if (items != null)
            {
                if (items.Count > 0)
                {
                    statement += "(";
                    foreach (SearchParameter param in items)
                    {
                            // Parameter names come straight from the column name through
                            // General.GetValidName, with no repeat counter as in the search
                            // builders.
                            statement += string.Format(
                                System.Globalization.CultureInfo.InvariantCulture, "`{0}` {1} ?{2} ", param.Column.ColumnName.Trim(),
                                Search.GetSearchTypeEnumValue(param.SearchType),
                                General.GetValidName(param.Column.ColumnName));
                        command.Parameters.AddWithValue(string.Format(
                            System.Globalization.CultureInfo.InvariantCulture, "?{0}", General.GetValidName(param.Column.ColumnName)), param.Value);
                        if (items.IndexOf(param) != items.Count - 1)
                            statement += searchusing == SearchUsing.AND ? ") AND (" : ") OR (";
                        else statement += ")";
                        // CommandText is rewritten after every item, and only the assignment after
                        // the closing parenthesis is the one that runs. Items A and B joined by
                        // AND give DELETE FROM `t` WHERE ((`A` op ?A ) AND (`B` op ?B ));
                        command.CommandText = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            "DELETE FROM `{0}` WHERE ({1});", tablename, statement);
                    }
                    return command;
                }
            }
            // The fallback deletes by ID through ?ID, bound to source column ID, which is the form
            // that CreateAdapter's delete command relies on.
            command.CommandText = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "DELETE FROM `{0}` WHERE ID = ?ID;", tablename);
            command.Parameters.Add("?ID", OracleType.Int32, 11, "ID");
            return command;
        }

        private OracleCommand BuildSelectCommand(ref DataTable table, OracleConnection connection, Collection<SearchParameter> items)
        {
            // Selects every column and row of the table named by TableName.
            OracleCommand command = new OracleCommand(string.Format(System.Globalization.CultureInfo.InvariantCulture, "SELECT * FROM `{0}`", table.TableName), connection);
            return command;
        }

        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items)
        {
            // Joins the conditions with AND.
            return BuildSearchCommand(cabinetname, items, SearchUsing.AND);
        }

        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            // The command comes from CreateCommand, so it carries an unopened connection built
            // from the current connection string.
            IDbCommand command = null;
            CreateCommand(ref command);
            Hashtable dups = new Hashtable();
            // A null list is treated as empty here, unlike in the private builders.
            if (items == null) items = new Collection<SearchParameter>();
            string state = "";
            if (items.Count > 0)
            {
                state += "(";

                foreach (SearchParameter param in items)
                {
                    String val = "";
                    if (!dups.Contains(param.Column.ColumnName))
                    {
                        dups.Add(param.Column.ColumnName, 0);
                        // Parameter names use the raw column name, with spaces and dots replaced
                        // below, rather than General.GetValidName. A column Due Date used twice
                        // gives ?Due_Date and then ?Due_Date1.
                        val = "?" + param.Column.ColumnName;
                    }
                    else
                    {
                        
                        val = "?" + param.Column.ColumnName + Convert.ToString(Convert.ToInt32(dups[param.Column.ColumnName], System.Globalization.CultureInfo.InvariantCulture) + 1);
                        dups[param.Column.ColumnName] = Convert.ToInt32(dups[param.Column.ColumnName], System.Globalization.CultureInfo.InvariantCulture) + 1;
                    }
                    val = val.Replace(" ", "_").Replace(".", "_");
                    if (param.ParseDate)
                    {
                        state += string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            "Date({0}) {1} Date({2}) ", param.Column.ColumnName.Trim(),
                        Search.GetSearchTypeEnumValue(param.SearchType), val);
                    }
                    else
                        state += string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            "`{0}` {1} {2}", param.Column.ColumnName.Trim(),
                        Search.GetSearchTypeEnumValue(param.SearchType), 
                        (Search.GetSearchTypeEnumValue(param.SearchType).ToLowerInvariant() == "like" ? 
                        " Concat(" + val + ",'%') " : val));
                    IDataParameter p;
                    p = command.CreateParameter();
                    p.ParameterName = val;
                    p.Value = param.Value;
                    command.Parameters.Add(p);
                    // searchusing.ToString() places the enum member's own name between the
                    // conditions, so that name is what appears in the SQL, for example AND.
                    if (items.IndexOf(param) != items.Count - 1) state += ") " + searchusing.ToString() + " (";
                    else state += ")";
                }
                // With criteria, the result is WHERE ((conditions)) AND the join condition. For
                // table Inv and one item X it reads SELECT * FROM `__Document`, `Inv` WHERE ((`X`
                // op ?X)) AND `__Document`.`ID` = `Inv`.`__DMSID`.
                state = string.Format(System.Globalization.CultureInfo.InvariantCulture, "WHERE ({0}) AND `__Document`.`ID` = `{1}`.`__DMSID`", state, cabinetname);
            }
            string subst = string.Format(System.Globalization.CultureInfo.InvariantCulture, "WHERE `__Document`.`ID` = `{0}`.`__DMSID`", cabinetname);
            // state is empty only when there are no items; subst then supplies just the join
            // condition.
            string statement = string.Format(System.Globalization.CultureInfo.InvariantCulture, "SELECT * FROM `__Document`, `{0}` {1} ", cabinetname, state == "" ? subst : state);
            command.CommandText = statement;
            return command;
        }

        private ActionResult SetHandlers(ref OracleDataAdapter adapter)
        {
            try
            {
                // Subscribes Adapter_RowUpdated. UnSetHandlers removes it with a new delegate,
                // which works because delegates to the same method on the same instance compare
                // equal.
                adapter.RowUpdated += new OracleRowUpdatedEventHandler(Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        private ActionResult UnSetHandlers(ref OracleDataAdapter adapter)
        {
            try
            {
                adapter.RowUpdated -= new OracleRowUpdatedEventHandler(Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        private void Adapter_RowUpdated(object sender, OracleRowUpdatedEventArgs e)
        {
            // Only inserts are handled. After each inserted row, a scalar query stores the new id
            // in LastInsertID, and all other statement types are ignored.
            switch (e.StatementType)
            {
                case StatementType.Insert:
                    // Uses the adapter command's connection, which is open during Update, so no
                    // extra connection is opened for this query.
                    OracleCommand comm = new OracleCommand("SELECT LAST_INSERT_ID();", e.Command.Connection);
                    try
                    {
                        LastInsertID = Convert.ToInt32(comm.ExecuteScalar());
                    }
                    finally
                    {
                        if (comm != null) comm.Dispose();
                    }
                    break;
                default:
                    break;
            }
        }

        private Stream GetSQLStream(SQLAction action)
        {
            // Scans this assembly's embedded resource names and returns the stream of the first
            // match, or null when none matches. The caller owns the returned stream and must
            // dispose it.
            Assembly assm = Assembly.GetExecutingAssembly();
            string[] str = assm.GetManifestResourceNames();
            for (int i = 0; i < str.Length; i++)
            {
                string strng = str[i];
                string extension = Path.GetExtension(strng).ToLower(System.Globalization.CultureInfo.InvariantCulture);
                string[] strstream = strng.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

                // A resource matches when it ends in .sql and its second-to-last dot-separated
                // part equals the action name, ignoring case, so X.Scripts.Create.sql matches
                // SQLAction.Create. The extension test runs first, so names without the .sql
                // ending never reach the Length - 2 index.
                if (extension == ".sql" && strstream[strstream.Length - 2].ToLowerInvariant() == action.ToString().ToLowerInvariant())
                    return assm.GetManifestResourceStream(strng);
            }
            return null;
        }
        #endregion Private Methods


    }
}
