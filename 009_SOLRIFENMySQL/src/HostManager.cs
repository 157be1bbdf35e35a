using System;
using System.Data;
using System.Drawing;
using System.Collections;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using System.IO;
using SOLRIFEN.Shared;
using Security = SOLRIFEN.Shared.Security;

namespace SOLRIFEN.MySQL
{
    /// <summary>
    /// Provides a handler for MYSQL Server data host functionality.
    /// </summary>
    public class HostManager : IDataHost, IPlugin
    {
        /// <summary>
        /// Holds connection authentication details for this connection
        /// </summary>
        private DataHostAuthentication _authentication;

        /// <summary>
        /// Holds a reference to the database connection for this connection
        /// </summary>
        private string _connection_string;

        private int _lastinsertid;
        private bool _haserrors;

        #region Constructors

        public HostManager()
        {
        }

        public HostManager(DataHostAuthentication DataHostAuthentication)
        {
            this.Initialize(DataHostAuthentication);
        }

        public IDataHost CreateNewInstance()
        {
            return new HostManager();
        }
        #endregion

        #region IDataHostMembers
        public SOLRIFEN.Shared.ParameterPrefix ParameterPrefix
        {
            get { return SOLRIFEN.Shared.ParameterPrefix.QuestionMark; }
        }

        public SOLRIFEN.Shared.ParameterSufix ParameterSufix
        {
            get { return SOLRIFEN.Shared.ParameterSufix.None; }
        }

        public SOLRIFEN.Shared.ParameterLikeSufix ParameterLikeSufix
        {
            get { return SOLRIFEN.Shared.ParameterLikeSufix.None; }
        }

        /// <summary>
        /// Provides the LastInsertID retrieved from the previous data insert request
        /// </summary>
        public int LastInsertID
        {
            get { return this._lastinsertid; }
            set { this._lastinsertid = value; }
        }

        /// <summary>
        /// Confirms if functions in this instance had encountered errors.
        /// </summary>
        public bool HasErrors
        {
            get { return this._haserrors; }
            set { this._haserrors = value; }
        }

        /// <summary>
        /// Converts dates into a database friendly format for queries.
        /// </summary>
        /// <param name="date">A valid date in string format to convert</param>
        /// <returns></returns>
        public string DateValueFormat(string date)
        {
            return string.Format(CultureInfo.InvariantCulture, "Date('{0}')", string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(date)));
        }

        /// <summary>
        /// Initializes this host instance in authentication
        /// </summary>
        /// <param name="DataHostAuthentication">The authentication instance containing authentication details</param>
        public void Initialize(DataHostAuthentication DataHostAuthentication)
        {
            this._authentication = DataHostAuthentication;
            this._connection_string = string.Format(CultureInfo.InvariantCulture, "Data Source={0};User Id={1};Password={2}; Pooling=false; ",
                DataHostAuthentication.Host, DataHostAuthentication.Username, DataHostAuthentication.Password, ProductSettings.ProductName);

            if (_authentication.Database != "" && _authentication.Database != null)
                _connection_string = _connection_string + " Database = " + _authentication.Database + ";";

            if (_authentication.Port != "" && _authentication.Port != null)
                _connection_string = _connection_string + "Port = " + _authentication.Port + ";";
        }

        /// <summary>
        /// Test the connection for this DataHost instance
        /// </summary>
        /// <returns></returns>
        public ActionResult TestConnection()
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    connection.Close();
                    return new ActionResult(ResultType.Success);
                }
            }
            catch { return new ActionResult(ResultType.Fail); }
        }

        /// <summary>
        /// Creates a new host authentication
        /// </summary>
        /// <param name="username">The username of the user to create</param>
        /// <param name="password">The password of the user to create</param>
        /// <param name="database">The ODBC Data Source Name of the user to create</param>
        /// <returns></returns>
        public ActionResult CreateUser(string username, string password, string database)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "GRANT ALL ON `{0}`.* TO '{1}'@'{2}' IDENTIFIED BY '{3}';",
                        (database ?? string.Empty).Replace("`", "``"),
                        MySqlHelper.EscapeString(username ?? string.Empty),
                        MySqlHelper.EscapeString(this._authentication.Host ?? string.Empty),
                        MySqlHelper.EscapeString(password ?? string.Empty)), connection))
                    {
                        command.ExecuteNonQuery();
                    }

                    connection.Close();
                    return new ActionResult(ResultType.Success);
                }
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Removes a user from this host instance
        /// </summary>
        /// <param name="username">The user to be removed.</param>
        /// <returns></returns>
        public ActionResult DeleteUser(string username)
        {
            return new ActionResult(ResultType.Success);
        }
        #endregion


        #region ServerAdministration
        /// <summary>
        /// Setup database for use
        /// </summary>
        /// <returns></returns>
        public ActionResult SetupHost()
        {
            try
            {
                string database = this._authentication.Database;
                this._authentication.Database = "";
                this.Initialize(this._authentication);
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand createprocedure = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "CREATE DATABASE IF NOT EXISTS `{0}`;", database), connection))
                    {
                        createprocedure.ExecuteNonQuery();
                        connection.ChangeDatabase(database);

                        //Create tables/keys/stored procedures/etc
                        using (StreamReader reader = this.GetSQLStream(SQLAction.Create) == null ? null : new StreamReader(this.GetSQLStream(SQLAction.Create)))
                        {
                            if (reader != null)
                            {
                                string[] commands = reader.ReadToEnd().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = commands.GetLowerBound(0); i <= commands.GetUpperBound(0); i++)
                                {
                                    createprocedure.CommandText = commands[i];
                                    createprocedure.ExecuteNonQuery();
                                }
                            }
                        }
                    }

                    connection.Close();
                }
                this._authentication.Database = database;
                this.Initialize(this._authentication);
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Creates a new database from its name
        /// </summary>
        /// <returns></returns>
        public ActionResult CreateDatabase()
        {
            try
            {
                string database = this._authentication.Database;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand createprocedure = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "CREATE DATABASE `{0}`;", database), connection))
                    {
                        createprocedure.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Drop a database from its name
        /// </summary>
        /// <param name="database">The database to be dropped</param>
        /// <returns></returns>
        public ActionResult DropDatabase(string database)
        {
            try
            {
                string _database = database == "" ? ProductSettings.ProductName : database;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand createprocedure = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "DROP DATABASE `{0}`;", _database), connection))
                    {
                        createprocedure.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }
        #endregion


        #region TableOperations
        /// <summary>
        /// Creates tables.
        /// </summary>
        /// <param name="tables">A collection of DataTable to use as source.</param>
        /// <param name="overwrite">Confirms whether to overwrite existing tables if found.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult CreateTables(ref DataSet tables, bool overwrite)
        {
            try
            { 
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    foreach (DataTable table in tables.Tables)
                    {
                        DataTable temp = table;
                        using (MySqlCommand command = new MySqlCommand(this.GetCreateTableQuery(ref temp, overwrite), connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Creates tables.
        /// </summary>
        /// <param name="tables">A collection of DataTable to use as source.</param>
        /// <param name="overwrite">Confirms whether to overwrite existing table if found.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult CreateTables(ref Collection<DataTable> tables, bool overwrite)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    foreach (DataTable table in tables)
                    {
                        DataTable temp = table;
                        using (MySqlCommand command = new MySqlCommand(this.GetCreateTableQuery(ref temp, overwrite), connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);

            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Creates table in this host instance.
        /// </summary>
        /// <param name="table">The table to be created.</param>
        /// <param name="overwrite">Confirms whether to overwrite existing table if found.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult CreateTable(ref DataTable table, bool overwrite)
        {
            try
            {
                DataTable tmp = table;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand(this.GetCreateTableQuery(ref tmp, overwrite), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch { return new ActionResult(ResultType.Fail); }
        }

        /// <summary>
        /// Alters a column in the specified table, replacing properties (if a similar column exists otherwise a a new column is added)
        /// </summary>
        /// <param name="tablename">The table whose column is to be altered</param>
        /// <param name="column">The column to be altered</param>
        /// <param name="altertype">The type of alteration operation spcified in the enum TableColumnAlterType</param>
        /// <param name="oldname">The old name of the replaced column if any</param>
        /// <returns></returns>
        public ActionResult AlterTableColumn(string tablename, DataColumn column, TableColumnAlterType altertype, string oldname)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    using (MySqlCommand command = new MySqlCommand())
                    {
                        command.Connection = connection;
                        switch (altertype)
                        { 
                            case TableColumnAlterType.Add:
                                command.CommandText = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0}\nADD COLUMN `{1}` {2}", tablename, column.ColumnName, this.GetMySQLType(column));
                                break;
                            case TableColumnAlterType.Modify:
                                command.CommandText = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0}\nMODIFY COLUMN `{1}` {2}", tablename, column.ColumnName, this.GetMySQLType(column));
                                break;
                            case TableColumnAlterType.Drop:
                                command.CommandText = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0}\nDROP COLUMN `{1}`", tablename, column.ColumnName);
                                break;
                            case TableColumnAlterType.Rename:
                                command.CommandText = string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0}\nCHANGE COLUMN `{1}` `{2}` {3}", tablename, oldname, column.ColumnName, this.GetMySQLType(column));
                                break;
                        }

                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                }

                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Get the tables from the specified data host instance
        /// </summary>
        /// <param name="table">The table to put the result in</param>
        /// <returns></returns>
        public ActionResult GetTables(ref DataTable table)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand sqlSelect = connection.CreateCommand())
                    { 
                        sqlSelect.CommandText = "SHOW TABLE STATUS FROM " + this._authentication.Database;
                        MySqlDataAdapter adapter = new MySqlDataAdapter(sqlSelect);
                        if (table == null)
                            table = new DataTable();

                        adapter.Fill(table);
                    }
                    connection.Close(); 
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Get objects from this database host connection
        /// </summary>
        /// <param name="objecttype">The object type to create table with</param>
        /// <param name="table">The table where result shoud be placed.</param>
        /// <returns></returns>
        public ActionResult GetObjects(string objecttype, ref DataTable table)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    table = connection.GetSchema(objecttype);
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch { return new ActionResult(ResultType.Fail); }
        }

        /// <summary>
        /// Drops a table from a database host using an existing table
        /// </summary>
        /// <param name="table">The table to be dropped</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult DropTable(ref DataTable table)
        {
            try
            {
                DataTable tmp = table;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand(this.GetDropTableQuery(ref tmp), connection))
                    { 
                        command.ExecuteNonQuery();
                        
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Drops a table using its name
        /// </summary>
        /// <param name="table">The table to drop.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult DropTable(string table)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand(this.GetDropTableQuery(table),
                        connection))
                    {
                        command.ExecuteNonQuery();
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Checks if the collection of tables exist in host instance.
        /// </summary>
        /// <param name="tables">The tables to use as source.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult CheckTables(ref DataSet tables)
        {
            try
            {
                int i = 0;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    DataTable table = new DataTable();
                    using (MySqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SHOW TABLE STATUS FROM " + this._authentication.Database;
                        MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                        adapter.Fill(table);

                        foreach (Object o in tables.Tables)
                        {
                            DataTable dtr = (DataTable)o;
                            foreach (DataRow row in table.Rows)
                            {
                                if (SafetyFirst.GetValueOrDefault<string>(row["Name"]).ToString().ToLowerInvariant() == dtr.TableName.ToLowerInvariant())
                                    i++;
                            }
                        }
                    }

                    connection.Close();
                }
                return (i == tables.Tables.Count) ? new ActionResult(ResultType.Success) : new ActionResult(ResultType.Fail);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

         /// <summary>
        /// Checks if the collection of tables exist in host instance.
        /// </summary>
        /// <param name="tables">The tables to use as source.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult CheckTables(ref Collection<DataTable> tables)
        {
            try
            {
                int i = 0;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    DataTable table = connection.GetSchema("TABLES", new string[] { null, this._authentication.Database });
                    foreach (Object o in tables)
                    {
                        DataTable dtr = (DataTable)o;
                        foreach (DataRow row in table.Rows)
                        {
                            if (SafetyFirst.GetValueOrDefault<string>(row["TABLE_NAME"]).ToString().ToLowerInvariant() == dtr.TableName.ToLowerInvariant())
                                i++;
                        }
                    }

                    connection.Close();
                }
                return (i == tables.Count) ? new ActionResult(ResultType.Success) : new ActionResult(ResultType.Fail);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Checks if the specified table exists in this host instance.
        /// </summary>
        /// <param name="table">The table to use in checking.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult CheckTable(ref DataTable table)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    DataTable dtrresult = connection.GetSchema("TABLES", new string[] { null, this._authentication.Database });
                    foreach (Object o in dtrresult.Rows)
                    {
                        DataRow row = (DataRow)o;
                        DataTable dtr = table;
                        if (SafetyFirst.GetValueOrDefault<string>(row["TABLE_NAME"]).ToString().ToLowerInvariant() == dtr.TableName.ToLowerInvariant())
                            return new ActionResult(ResultType.Success);
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Fail);

            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Retrieves the underlining structure of the specified table.
        /// </summary>
        /// <param name="table">The table to build with its schema.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult GetSchema(ref DataTable table)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    using (MySqlCommand command = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "SELECT * FROM `{0}` WHERE 1=0", table.TableName), connection))
                    {
                        connection.Open();
                        DataTable schema = command.ExecuteReader().GetSchemaTable();
                        Collection<DataColumn> keycolumns = new Collection<DataColumn>();
                        foreach (DataRow row in schema.Rows)
                        {
                            DataColumn column = new DataColumn();
                            column.ColumnName = SafetyFirst.GetValueOrDefault<string>(row["ColumnName"]);
                            column.AllowDBNull = SafetyFirst.GetValueOrDefault<bool>(row["AllowDBNull"]);
                            column.AutoIncrement = SafetyFirst.GetValueOrDefault<bool>(row["IsAutoIncrement"]);
                            column.Unique = SafetyFirst.GetValueOrDefault<bool>(row["IsUnique"]);
                            column.DataType = SafetyFirst.GetValueOrDefault<Type>(row["DataType"]);
                            if (SafetyFirst.GetValueOrDefault<bool>(row["IsKey"]))
                                keycolumns.Add(column);
                            table.Columns.Add(column);
                        }
                        
                        if (keycolumns.Count > 0)
                        {
                            DataColumn[] pkeys = new DataColumn[keycolumns.Count];
                            for (int i = 0; i < keycolumns.Count; i++)
                            {
                                pkeys[i] = keycolumns[i];
                            }
                            table.PrimaryKey = pkeys;
                        }
                        connection.Close();
                    }

                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Perfoms an export of the schema in this instance to an xml dump
        /// </summary>
        /// <param name="filename">Name of the file in which to store the schema.</param>
        /// <returns></returns>
        public ActionResult DumpSchema(string filename)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    DataTable schemacollections = connection.GetSchema();
                    foreach (Object o in schemacollections.Rows)
                    {
                        DataRow cschema = (DataRow)o;
                        object oschema = connection.GetSchema(cschema[0].ToString());
                        using (System.IO.FileStream stream = new System.IO.FileStream(string.Format(CultureInfo.InvariantCulture, "{0}", filename), System.IO.FileMode.Append))
                        {
                            ((DataTable)oschema).TableName = cschema[0].ToString();
                            ((DataTable)oschema).WriteXml(stream);
                        }
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Fill a the table with records from host instance.
        /// </summary>
        /// <param name="table">The table to fill the data in as well as use as source.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult FillTable(ref DataTable table)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlDataAdapter adapter = this.CreateAdapter(ref table, connection, AdapterType.Select))
                    {
                        if (table == null)
                            table = new DataTable();
                        adapter.Fill(table);
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        public ActionResult FillTable(ref DataTable table, int pages, int pagesize)
        {
            try
            {
                DataTable tmp = table;
                DataSet temptable = new DataSet();
                temptable.Tables.Add(tmp);
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlDataAdapter adapter = this.CreateAdapter(ref tmp, connection, AdapterType.Select))
                    {
                        if (table == null)
                            table = new DataTable();
                        adapter.Fill(temptable, ((pages) * pagesize), pagesize, tmp.TableName);
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Gets a records from a table in this data instance
        /// </summary>
        /// <param name="reader">An istance of DataReader to fill data in</param>
        /// <param name="tablename">The table in which the records are in.</param>
        /// <returns></returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename)
        {
            try
            {
                MySqlConnection connection = new MySqlConnection(this._connection_string);
                MySqlCommand command = this.BuildSearchCommand(tablename, connection, new Collection<SearchParameter>(), SearchUsing.AND);
                connection.Open();
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Retrieves a collection of record from the specified table in this host instance.
        /// </summary>
        /// <param name="reader">An istance of DataReader to fill data in</param>
        /// <param name="tablename">The table to query.</param>
        /// <param name="criteria">The query criteria to use.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria)
        {
            try
            {
                MySqlConnection connection = new MySqlConnection(this._connection_string);
                MySqlCommand command = this.BuildSearchCommand(tablename, connection, criteria, SearchUsing.AND);
                connection.Open();
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Retrieves a collection of record from the specified table in this host instance.
        /// </summary>
        /// <param name="reader">An istance of DataReader to fill data in</param>
        /// <param name="tablename">The table to query.</param>
        /// <param name="criteria">The query criteria to use.</param>
        /// <param name="searchusing">The conditional object to use in search (eg. AND)</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            try
            {
                MySqlConnection connection = new MySqlConnection(this._connection_string);
                MySqlCommand command = this.BuildSearchCommand(tablename, connection, criteria, searchusing);
                connection.Open();
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Updates records in this host instance.
        /// </summary>
        /// <param name="table">The table to be updated as well as source of data.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult UpdateTable(ref DataTable table)
        {
            try
            {
                DataTable tmp = table;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    
                    using (MySqlDataAdapter adapter = this.CreateAdapter(ref tmp, connection, AdapterType.ALL))
                    {
                        MySqlDataAdapter _adapter = adapter;
                        this.SetHandlers(ref _adapter);
                        _adapter.Update(tmp);
                        this.UnSetHandlers(ref _adapter);
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }

        }

        /// <summary>
        /// Searches a table for values specified in the search collection
        /// </summary>
        /// <param name="table">The table to be filled in with results as well as source of the table to search on.</param>
        /// <param name="search">The searchable items to use in searching table.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search)
        {
            try
            {
                DataTable tmp = table;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter())
                    {
                        adapter.SelectCommand = this.BuildSearchCommand(ref tmp, connection, search);
                        adapter.Fill(tmp);
                    } 
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Searhes a table using the specified command object
        /// </summary>
        /// <param name="table">The table to be filled in with results as well as source of table to query.</param>
        /// <param name="command">The command to use a basis for the search.</param>
        /// <returns></returns>
        public ActionResult SearchTable(ref DataTable table, IDbCommand command)
        {
            try
            {
                DataTable tmp = table;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter())
                    {
                        MySqlCommand cube = (MySqlCommand)command;
                        cube.Connection = connection;
                        adapter.SelectCommand = cube;
                        adapter.Fill(tmp);
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Searches table in this host instance.
        /// </summary>
        /// <param name="table">The table to be filled in with results as well as source of table to query.</param>
        /// <param name="search">The searchable items to use in searching table.</param>
        /// <param name="pages">The page index to use in pagination of search results.</param>
        /// <param name="pagesize">The page size to use for this search.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search, int pages, int pagesize)
        {
            try
            {
                DataTable tmp = table;
                DataSet temptable = new DataSet();
                temptable.Tables.Add(tmp);
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter())
                    {
                        adapter.SelectCommand = this.BuildSearchCommand(ref tmp, connection, search);
                        adapter.Fill(temptable, pages * pagesize, pagesize, tmp.TableName);
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Adds a new record to the specified table in this host instance
        /// </summary>
        /// <param name="table">The table to be updated as well as source of data to be added.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult AddRecord(ref DataTable table)
        {
            try
            {
                DataTable tmp = table;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = this.BuildInsertCommand(ref tmp, connection))
                    {
                        command.ExecuteNonQuery();
                        command.CommandText = "SELECT LAST_INSERT_ID() as ID";
                        LastInsertID = Convert.ToInt32(command.ExecuteScalar());
                    }
                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Adds a collection of records to this table.
        /// </summary>
        /// <param name="table">The table to be updated as well as source of the data to be inserted.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult AddRecords(ref DataTable table)
        {
            try
            {
                DataTable tmp = table;
                Exception failed = null;
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (IEnumerator<MySqlCommand> command = this.BuildInsertCommands(ref table, connection).GetEnumerator())
                    {
                        while (command.MoveNext())
                        {
                            try
                            {
                                command.Current.ExecuteNonQuery();
                            }
                            catch (Exception rowfailure)
                            {
                                failed = rowfailure;
                            }
                        }
                    }
                    connection.Close();
                }
                return failed == null ? new ActionResult(ResultType.Success) : new ActionResult(null, ResultType.Fail, failed);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Updates a single subset of records in this host instance.
        /// </summary>
        /// <param name="table">The table to be updated as well as source of the data to be updated.</param>
        /// <param name="items">The criteria to use in locating records to be updated.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult UpdateRecord(ref DataTable table, Collection<SearchParameter> items)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = this.BuildUpdateCommand(ref table, connection, items))
                    {
                        command.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Deletes  subset of records in this host instance.
        /// </summary>
        /// <param name="tablename">The table in which the record is to be deleted from.</param>
        /// <param name="items">The criteria to use in locating records to be deleted.</param>
        /// <returns>An action result denoting success and failure.</returns>
        public ActionResult DeleteRecord(string tablename, Collection<SearchParameter> items)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = this.BuildDeleteCommand(tablename, connection, items, SearchUsing.AND))
                    {
                        command.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }
        #endregion


        #region CommandOperations
        /// <summary>
        /// Provides an interface for executing non-Query commands in this host instance.
        /// </summary>
        /// <param name="statement">The command to execute</param>
        public ActionResult ExecuteCommand(string statement) 
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand(statement, connection))
                    {
                        command.ExecuteNonQuery();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Provides an interface for executing queries in this host instance.
        /// </summary>
        /// <param name="statement"></param>
        /// <param name="reader"></param>
        public ActionResult ExecuteCommand(string statement, ref IDataReader reader)
        {
            try
            {
                MySqlConnection connection = new MySqlConnection(this._connection_string);
                connection.Open();
                MySqlCommand command = new MySqlCommand(statement, connection);
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Provide an interface for scalar data retrieval from this host instance.
        /// </summary>
        /// <param name="statement"></param>
        /// <param name="value"></param>
        public ActionResult ExecuteCommand(string statement, ref object value) 
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand(statement, connection))
                    {
                        value = command.ExecuteScalar();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Provides an interface for executing queries in this host instance.
        /// </summary>
        /// <param name="command">The MySQL managed command wrapper to use as a source.</param>
        /// <param name="reader">The resultant data reader to put the result set.</param>
        public ActionResult ExecuteCommand(IDbCommand command, ref IDataReader reader)
        {
            try
            {
                MySqlCommand cmd = (MySqlCommand)command;
                if (cmd.Connection == null)
                {
                    MySqlConnection connection = new MySqlConnection(this._connection_string);
                    cmd.Connection = connection;
                }

                cmd.Connection.Open();
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Provides an interface for extracting queries using the Adapter Mechanism.
        /// </summary>
        /// <param name="command">The MySQL managed command to use.</param>
        /// <param name="table">The data table where the result set is to be returned.</param>
        public ActionResult ExecuteCommand(IDbCommand command, ref DataTable table)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter())
                    {
                        MySqlCommand cmd = (MySqlCommand)command;
                        cmd.Connection = connection;
                        adapter.SelectCommand = cmd;
                        if (table == null)
                            table = new DataTable();
                        adapter.Fill(table);
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Provides an interface for scalar extractions.
        /// </summary>
        /// <param name="command">The MySql command to use.</param>
        /// <param name="value">The resultant value store casting to corresponding data type.</param>
        public ActionResult ExecuteCommand(IDbCommand command, ref object value)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(this._connection_string))
                {
                    connection.Open();
                    using (MySqlCommand cmd = (MySqlCommand)command)
                    {
                        cmd.Connection = connection;
                        value = cmd.ExecuteScalar();
                    }

                    connection.Close();
                }
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Provides an interface for executing sql objects that do not return or require additional functions
        /// </summary>
        /// <param name="command">The MySQL command to use</param>
        public ActionResult ExecuteCommand(IDbCommand command)
        {
            try
            {
                MySqlCommand cmd = (MySqlCommand)command;
                if (cmd.Connection == null)
                {
                    MySqlConnection connection = new MySqlConnection(this._connection_string);
                    cmd.Connection = connection;
                }

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                return new ActionResult(ResultType.Success);
            }
            catch (Exception ex) { return new ActionResult(null, ResultType.Fail, ex); }
        }

        /// <summary>
        /// Build a command object to store in a reference.
        /// </summary>
        /// <param name="command">The command to build</param>
        public ActionResult CreateCommand(ref IDbCommand command)
        {
            MySqlConnection connection = new MySqlConnection(this._connection_string);
            command = new MySqlCommand(); ;
            command.Connection = connection;
            return new ActionResult(ResultType.Success);
        }
        #endregion

        #region IPlugin members
        /// <summary>
        /// Provides a property structure common to the plugin family. 
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                return new PluginProperties()
                {
                    Name = ProductSettings.ProductName + " MySQL",
                    Description = "MySQL Server Data Access Module - Database 4.0+",
                    Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    PassKey = Security.SuperCryptor.Encrypt("PASSKEY_TEXT_PLACEHOLDER", "PASSKEY_SECRET_PLACEHOLDER"),
                    HasUI = false,
                    MenuText = "",
                    Type = PluginType.DataHost,
                    Image = Properties.Resources.MYSQL
                };
            }
        }

        string _startuppath;
        /// <summary>
        /// Provides the host startup path of the host application. 
        /// </summary>
        public string HostStartupPath
        {
            private get { return this._startuppath; }
            set { this._startuppath = value; }
        }

        /// <summary>
        /// Provides the plugin GUID assigned to this plugin instance
        /// </summary>
        public string UniqueID
        {
            get { return "{D9AE3621-5ABB-4618-90EB-1DE914D9F395}"; }
        }

        /// <summary>
        /// Provides the specific releases of the products that are supported by this plugin
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                HashSet<ProductType> types = new HashSet<ProductType>();
                types.Add(ProductType.Server);
                types.Add(ProductType.Professional_License);
                types.Add(ProductType.Trial);
                types.Add(ProductType.Demo);
                types.Add(ProductType.Viewer_License);
                types.Add(ProductType.Developer);
                return types;
            }
        }

        /// <summary>
        /// Provides queries supporting attribute
        /// </summary>
        public bool SupportsQueries
        {
            get { return false; }
        }

        /// <summary>
        /// Provides stored procedures supporting attribute.
        /// </summary>
        public bool SupportsProcedures
        {
            get { return true; }
        }

        /// <summary>
        /// Provides transaction support confirmation attribute.
        /// </summary>
        public bool SupportsTransactions
        {
            get { return true; }
        }

        /// <summary>
        /// Provides the kind of data host handled by this plugin.
        /// </summary>
        public SOLRIFEN.Shared.DataHostType DataHostType
        {
            get { return SOLRIFEN.Shared.DataHostType.Server; }
        }

        /// <summary>
        /// Provides a string based display of the plugin name in disply fields such as ComboBoxes
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.PluginProperties.Name;
        } 
        #endregion


        #region Query Builders
        /// <summary>
        /// Builds a query in string format that can be used in dropping a table using CommandExecutionPermissions
        /// </summary>
        /// <param name="table">The table to use in building query</param>
        /// <returns></returns>
        private string GetDropTableQuery(ref DataTable table)
        {
            return string.Format(CultureInfo.InvariantCulture, "DROP TABLE IF EXISTS `{0}`;\n", table.TableName);
        }

        /// <summary>
        /// Builds a query in string format that can be used in dropping a table using CommandExecutionPermissions
        /// </summary>
        /// <param name="tablename">The table to use in building query</param>
        /// <returns></returns>
        private string GetDropTableQuery(string tablename)
        {
            return string.Format(CultureInfo.InvariantCulture, "DROP TABLE IF EXISTS `{0}`;\n", tablename);
        }

        /// <summary>
        /// Builds a string representation of a database table creation query.
        /// </summary>
        /// <param name="table">The table to use in building the query.</param>
        /// <param name="dropexisting">A boolean value indicating whether existing table of identical name should be dropped before creating a new one.</param>
        /// <returns></returns>
        private string GetCreateTableQuery(ref DataTable table, bool dropexisting)
        {
            try
            {
                string query = "";
                if (dropexisting)
                    query = this.GetDropTableQuery(ref table);

                query += string.Format(CultureInfo.InvariantCulture, "CREATE TABLE IF NOT EXISTS `{0}`\n(\n", table.TableName);
                foreach (DataColumn column in table.Columns)
                {
                    query += string.Format(CultureInfo.InvariantCulture, "`{0}` {1} {2} {3}{4}", 
                        column.ColumnName, 
                        this.GetMySQLType(column.DataType),
                        (column.AllowDBNull) ? "NULL" : "NOT NULL",
                        (column.Unique) ? "UNIQUE" : "",
                        (column.ColumnName.ToLowerInvariant() == "stamp") ? " DEFAULT CURRENT_TIMESTAMP" : "");

                    if (table.PrimaryKey.Length != 0)
                        query += string.Format(CultureInfo.InvariantCulture, " {0} {1}",
                            (table.PrimaryKey[0].Equals(column)) ? "PRIMARY KEY" : "",
                            (column.AutoIncrement) ? "AUTO_INCREMENT" : "");

                    query += (table.Columns.IndexOf(column) < table.Columns.Count - 1) ? "," : "";
                }

                query += "\n)ENGINE =InnoDB;";
                return query;
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Converts a .Net Framework type into a MySql Database Storage System Equivalent.
        /// </summary>
        /// <param name="value">The type to convert.</param>
        /// <returns>A string representation of a MySql Database type.</returns>
        private string GetMySQLType(Type value)
        {
            if (value.Equals(typeof(string)))
                return "TEXT";

            if (value.Equals(typeof(bool)))
                return "TINYINT(1)";

            if (value.Equals(typeof(DateTime)))
                return "DATETIME";

            if ((value.Equals(typeof(int))) || (value.Equals(typeof(short))))
                return "INT";

            if (value.Equals(typeof(long)))
                return "BIGINT";

            if (value.Equals(typeof(double)))
                return "DOUBLE";

            if (value.Equals(typeof(decimal)))
                return "DECIMAL(25,2)";

            if (value.Equals(typeof(byte)))
                return "BLOB";

            return "TEXT";

        }

        /// <summary>
        /// Converts a .Net Framework type into a MySql Database Storage System Equivalent using structured format.
        /// </summary>
        /// <param name="column">The system column information to use.</param>
        /// <returns>MySql managed type to use.</returns>
        private string GetMySQLType(DataColumn column)
        {
            Type value = column.DataType;
            if (value == typeof(string))
                return (column.MaxLength > 255) ? "VARCHAR(750)" : string.Format(CultureInfo.InvariantCulture, "VARCHAR({0})", (column.MaxLength <= 0) ? 755 : column.MaxLength);

            if ((value == typeof(int)))
            {
                if (column.AutoIncrement)
                    return "INT AUTO_INCREMENT";
                else
                    return "INT";
            }

            if (value == typeof(short))
                return "INT";

            if (value == typeof(long))
                return "BIGINT";

            if (value == typeof(double))
                return "DOUBLE";

            if (value == typeof(decimal))
                return "DECIMAL(25,2)";

            if (value == typeof(DateTime))
                return "DATE";

            if (value == typeof(byte))
                return "BLOB";

            return "VARCHAR(700)";

        }

        /// <summary>
        /// Converts a .Net Framework type into a MySql Database Storage System Equivalent.
        /// </summary>
        /// <param name="Type">The type to convert.</param>
        /// <returns>A string representation of a MySql Database type.</returns>
        private MySqlDbType GetMySQLDBType(Type Type)
        {
            if (Type == typeof(string))
                return MySqlDbType.Text;

            if (Type == typeof(int))
                return MySqlDbType.Int32;

            if (Type == typeof(double))
                return MySqlDbType.Double;

            if (Type == typeof(decimal))
                return MySqlDbType.Decimal;

            if (Type == typeof(bool))
                return MySqlDbType.Int32;

            if (Type == typeof(DateTime))
                return MySqlDbType.DateTime;

            if (Type == typeof(byte))
                return MySqlDbType.Blob;

            return MySqlDbType.Text;
        }

        /// <summary>
        /// Checks if the specified type is anyway a numeric type.
        /// </summary>
        /// <param name="value">The type to check for numeric equality.</param>
        /// <returns>Returns a bool, true if type is numeric otherwise false.</returns>
        private bool IsTypeNumeric(Type value)
        {
            if ((value.Equals(typeof(decimal))) || (value.Equals(typeof(double))) || (value.Equals(typeof(float))) || (value.Equals(typeof(short))) || (value.Equals(typeof(int))) || (value.Equals(typeof(long))))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Creates a MySql Adapter for the specified table and type. 
        /// </summary>
        /// <param name="table">The table to use for command building.</param>
        /// <param name="connection">The connection to attach the command to.</param>
        /// <param name="adaptertype">The type of adapter to create.</param>
        /// <returns></returns>
        private MySqlDataAdapter CreateAdapter(ref DataTable table, MySqlConnection connection, AdapterType adaptertype)
        {
            MySqlDataAdapter adapter = new MySqlDataAdapter();

            switch (adaptertype)
            { 
                case AdapterType.Select:
                    adapter.SelectCommand = this.BuildSelectCommand(ref table, connection, null);
                    break;
                case AdapterType.Delete:
                    adapter.DeleteCommand = this.BuildDeleteCommand(table.TableName,connection, null, SearchUsing.AND);
                    break;
                case AdapterType.Insert:
                    adapter.InsertCommand = this.BuildInsertCommand(ref table, connection);
                    break;
                case AdapterType.Update:
                    adapter.UpdateCommand = this.BuildUpdateCommand(ref table, connection, null);
                    break;
                case AdapterType.ALL:   
                    adapter.SelectCommand = this.BuildSelectCommand(ref table, connection, null);
                    adapter.DeleteCommand = this.BuildDeleteCommand(table.TableName, connection, null, SearchUsing.AND);
                    adapter.InsertCommand = this.BuildInsertCommand(ref table, connection);
                    adapter.UpdateCommand = this.BuildUpdateCommand(ref table, connection, null);
                    break;
                default:
                    adapter.SelectCommand = this.BuildSelectCommand(ref table, connection, null);
                    break;
            }

            return adapter;
        }

        /// <summary>
        /// Provides a search command builder for this host instance.
        /// </summary>
        /// <param name="table">The table into thich to store results.</param>
        /// <param name="connection">The connection to use for query.</param>
        /// <param name="items">The search criteria.</param>
        /// <returns></returns>
        private MySqlCommand BuildSearchCommand(ref DataTable table, MySqlConnection connection, Collection<SearchParameter> items)
        {
            Hashtable values = new Hashtable();
            MySqlCommand command = new MySqlCommand("", connection);
            string query = "";
            if (items.Count > 0)
            {
                query += "(";
                foreach (SearchParameter pr in items)
                {
                    string ParamName = "";
                    if (!values.Contains(pr.Column.ColumnName))
                    {
                        values.Add(pr.Column.ColumnName, 0);
                        ParamName = "?" + General.GetValidName(pr.Column.ColumnName);
                    }
                    else
                    {
                        ParamName = "?" + General.GetValidName(pr.Column.ColumnName) + Convert.ToString(Convert.ToInt32(values[pr.Column.ColumnName]) + 1);
                        values[pr.Column.ColumnName] = Convert.ToInt32(values[pr.Column.ColumnName]) + 1;
                    }

                    if (pr.ParseDate)
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "Date({0}) {1} Date({2})",
                               pr.Column.ColumnName.Trim(),
                               Search.GetSearchTypeEnumValue(pr.SearchType), ParamName);

                        command.Parameters.AddWithValue(ParamName, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(pr.Value.ToString())));
                    }
                    else
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "`{0}`{1} {2}",
                            pr.Column.ColumnName.Trim(),
                            Search.GetSearchTypeEnumValue(pr.SearchType), ParamName);

                        command.Parameters.AddWithValue(ParamName, pr.Value);
                    }

                    if (items.IndexOf(pr) != items.Count - 1)
                        query += ") AND (";
                    else
                        query += ")";
                }
                query = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", query);
            }

            command.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM `{0}` {1}", table.TableName, query);

            return command;
        }

        /// <summary>
        /// Provides a search command builder for this host instance.
        /// </summary>
        /// <param name="tablename">The table into thich to store results.</param>
        /// <param name="connection">The connection to use for query.</param>
        /// <param name="items">The search criteria.</param>
        /// <param name="searchusing">The conditional to use.</param>
        /// <returns></returns>
        private MySqlCommand BuildSearchCommand(string tablename, MySqlConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            Hashtable values = new Hashtable();
            MySqlCommand command = new MySqlCommand("", connection);
            string query = "";
            if (items.Count > 0)
            {
                query += "(";
                foreach (SearchParameter pr in items)
                {
                    string ParamName = "";
                    if (!values.Contains(pr.Column.ColumnName))
                    {
                        values.Add(pr.Column.ColumnName, 0);
                        ParamName = "?" + General.GetValidName(pr.Column.ColumnName);
                    }
                    else
                    {
                        ParamName = "?" + General.GetValidName(pr.Column.ColumnName) + Convert.ToString(Convert.ToInt32(values[pr.Column.ColumnName]) + 1);
                        values[pr.Column.ColumnName] = Convert.ToInt32(values[pr.Column.ColumnName]) + 1;
                    }

                    if (pr.ParseDate)
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "Date({0}) {1} Date({2})",
                               pr.Column.ColumnName.Trim(),
                               Search.GetSearchTypeEnumValue(pr.SearchType), ParamName);

                        command.Parameters.AddWithValue(ParamName, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(pr.Value.ToString())));
                    }
                    else
                    {
                        query += string.Format(CultureInfo.InvariantCulture, "`{0}`{1} {2}",
                            pr.Column.ColumnName.Trim(),
                            Search.GetSearchTypeEnumValue(pr.SearchType), (Search.GetSearchTypeEnumValue(pr.SearchType).ToLowerInvariant() == "like") ? GetLikeString(pr.SearchType, ParamName) : ParamName);

                        command.Parameters.AddWithValue(ParamName, pr.Value);
                    }

                    if (items.IndexOf(pr) != items.Count - 1)
                        query += (searchusing == SearchUsing.AND) ? ") AND (" : ") OR (";
                    else
                        query += ")";
                }
                query = string.Format(CultureInfo.InvariantCulture, "WHERE {0}", query);
            }

            command.CommandText = string.Format(CultureInfo.InvariantCulture,"SELECT * FROM `{0}` {1} ", 
                tablename, query);

            return command;
        }

        /// <summary>
        /// Provides an update command builder for this host instance.
        /// </summary>
        /// <param name="table">The tbale into which to store values.</param>
        /// <param name="connection">The connection to use for query.</param>
        /// <param name="items">The identifier or search criteria</param>
        /// <returns></returns>
        private MySqlCommand BuildUpdateCommand(ref DataTable table, MySqlConnection connection, Collection<SearchParameter> items)
        {
            MySqlCommand command = new MySqlCommand("", connection);
            List<int> reference = new List<int>();
            string ColumnLixt = "";
            int i = 0;
            int u = 0;
            foreach (DataColumn column in table.Columns)
            {
                try
                {
                    if (column.AutoIncrement || column.ColumnName.ToLowerInvariant() == "id")
                    {
                        u++;
                        continue;
                    }

                    ColumnLixt += string.Format(CultureInfo.InvariantCulture, "`{0}`= ?{1}", column.ColumnName, General.GetValidName(column.ColumnName));

                    i++;
                    if (i <= table.Columns.Count)
                        ColumnLixt += ",";
                    reference.Add(table.Columns.IndexOf(column));
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }

            ColumnLixt = ColumnLixt.TrimEnd(new char[] { ',', ' ' });

            foreach (int c in reference)
            {
                command.Parameters.AddWithValue("?"+General.GetValidName(table.Columns[c].ColumnName),table.Rows[table.Rows.Count - 1][c]).SourceColumn = table.Columns[c].ColumnName;
            }

            string itemlist = "";
            try
            {
                if (items == null)
                {
                    itemlist = "`ID` = ?ID";
                    command.Parameters.Add("?ID", MySqlDbType.Int32, 11, "ID");
                }
                else if (items.Count > 0)
                {
                    foreach (SearchParameter prop in items)
                    {
                        string ColumnName = "?" + General.GetValidName(prop.Column.ColumnName);
                        int ending = 0;
                        while (command.Parameters.Contains(ColumnName))
                        {
                            ColumnName = "?" + General.GetValidName(prop.Column.ColumnName) + ending.ToString();
                            ending++;
                        }
                        itemlist += string.Format(CultureInfo.InvariantCulture, "`{0}` = {1}", prop.Column.ColumnName, ColumnName);
                        command.Parameters.AddWithValue(ColumnName, prop.Value);

                        if (items.IndexOf(prop) < items.Count - 1)
                            itemlist += " AND ";
                    }
                }
                command.CommandText = string.Format(CultureInfo.InvariantCulture, "UPDATE `{0}` SET {1} WHERE ({2});", table.TableName, ColumnLixt, itemlist);
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }

            return command;
        }

        /// <summary>
        /// Builds an insert command from the provided parameters.
        /// </summary>
        /// <param name="table">The table to put data into and to be used as source.</param>
        /// <param name="connection">The connection to use.</param>
        /// <returns></returns>
        private MySqlCommand BuildInsertCommand(ref DataTable table, MySqlConnection connection)
        {
            MySqlCommand command;
            List<int> reference = new List<int>();
            string ColumnLixt = "";
            string ColumnSys = "";
            int i = 0;
            int u = 0;
            foreach (DataColumn column in table.Columns)
            {
                try
                {
                    if (column.AutoIncrement || ((column.ColumnName.ToLowerInvariant() == "id") && (column.DataType != typeof(string))) || column.ColumnName.ToLowerInvariant() == "stamp")
                    {
                        u++;
                        continue;
                    }

                    ColumnLixt += string.Format(CultureInfo.InvariantCulture, "`{0}`", column.ColumnName);
                    ColumnSys += string.Format(CultureInfo.InvariantCulture, "?{0}", General.GetValidName(column.ColumnName));

                    i++;
                    if (i + u <= table.Columns.Count)
                    {
                        ColumnLixt += ",";
                        ColumnSys += ",";
                    }
                    reference.Add(table.Columns.IndexOf(column));
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }

            ColumnLixt = ColumnLixt.TrimEnd(new char[] { ',', ' ' });
            ColumnSys = ColumnSys.TrimEnd(new char[] { ',', ' ' });
            command = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "INSERT INTO `{0}`({1}) VALUES({2});", table.TableName, ColumnLixt, ColumnSys), connection);
            foreach (int c in reference)
            {
                command.Parameters.AddWithValue("?"+General.GetValidName(table.Columns[c].ColumnName),table.Rows[table.Rows.Count - 1][c]).SourceColumn = table.Columns[c].ColumnName;
            }

            return command;
        }

        /// <summary>
        /// Builds an insert command from the provided parameters.
        /// </summary>
        /// <param name="table">The table containing the source of data and as destination</param>
        /// <param name="connection">The conection to use with this command.</param>
        /// <returns></returns>
        private Collection<MySqlCommand> BuildInsertCommands(ref DataTable table, MySqlConnection connection)
        {
            Collection<MySqlCommand> commands = new Collection<MySqlCommand>();
            foreach (DataRow row in table.Rows)
            {
                List<int> reference = new List<int>();
                string ColumnLixt = "";
                string ColumnSys = "";
                int i = 0;
                int u = 0;
                foreach (DataColumn column in table.Columns)
                {
                    try
                    {
                        if (column.AutoIncrement || (column.ColumnName.ToLowerInvariant() == "id" && column.DataType != typeof(string)) || (column.ColumnName.ToLowerInvariant() == "stamp"))
                        {
                            u++;
                            continue;
                        }

                        ColumnLixt += string.Format(CultureInfo.InvariantCulture, "`{0}`", column.ColumnName);
                        ColumnSys += string.Format(CultureInfo.InvariantCulture, "?{0}", General.GetValidName(column.ColumnName));

                        i++;
                        if (i + u <= table.Columns.Count)
                        {
                            ColumnLixt += ",";
                            ColumnSys += ",";
                        }
                        reference.Add(table.Columns.IndexOf(column));
                    }
                    catch (Exception ex)
                    {
                        FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                    }
                }

                ColumnLixt = ColumnLixt.TrimEnd(new char[] { ',', ' ' });
                ColumnSys = ColumnSys.TrimEnd(new char[] { ',', ' ' });
                MySqlCommand command = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "INSERT INTO `{0}`({1}) VALUES({2});",
                   table.TableName, ColumnLixt, ColumnSys), connection);
                foreach (int c in reference)
                {
                    command.Parameters.AddWithValue("?"+General.GetValidName(table.Columns[c].ColumnName), row[c]);
                }
                commands.Add(command);
            }

            return commands;
        }

        /// <summary>
        /// Builds a delete command using speciifed parameters
        /// </summary>
        /// <param name="tablename">The table into which data is to be deleted from.</param>
        /// <param name="connection">The conection to use with this command.</param>
        /// <param name="items">The criteria for which to use for deletion purposes.</param>
        /// <param name="searchusing">The condition to use separate matches (eg. AND , OR)</param>
        /// <returns></returns>
        private MySqlCommand BuildDeleteCommand(string tablename, MySqlConnection connection, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            MySqlCommand command = new MySqlCommand("", connection);
            
            string query = "";
            if (items != null)
            {
                if (items.Count > 0)
                {
                    query += "(";
                    foreach (SearchParameter pr in items)
                    {
                        {
                            query += string.Format(CultureInfo.InvariantCulture, "`{0}` {1} ?{2} ",
                                           pr.Column.ColumnName.Trim(),
                                           Search.GetSearchTypeEnumValue(pr.SearchType), General.GetValidName(pr.Column.ColumnName));
                            
                        }
                        command.Parameters.AddWithValue(string.Format(CultureInfo.InvariantCulture, "?{0}", General.GetValidName(pr.Column.ColumnName)), pr.Value);

                        if (items.IndexOf(pr) != items.Count - 1)
                            query += (searchusing == SearchUsing.AND) ? ") AND (" : ") OR (";
                        else
                            query += ")";

                        command.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM `{0}` WHERE ({1});", tablename, query);
                    }
                    return command;
                }
            }

            command.CommandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM `{0}` WHERE ID = ?ID;", tablename);
            command.Parameters.Add("?ID", MySqlDbType.Int32, 11, "ID");
            return command;
        }

        /// <summary>
        /// Builds a basic select command using the provided parameters.
        /// </summary>
        /// <param name="table">The table into which to fill data.</param>
        /// <param name="connection">The connection to use.</param>
        /// <param name="items">The items to use in building a query. Is skipped if null</param>
        /// <returns></returns>
        private MySqlCommand BuildSelectCommand(ref DataTable table, MySqlConnection connection, Collection<SearchParameter> items)
        {
            MySqlCommand command = new MySqlCommand(string.Format(CultureInfo.InvariantCulture, "SELECT * FROM `{0}`", table.TableName), connection);
            return command;
        }

        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items)
        {
            return this.BuildSearchCommand(cabinetname, items, SearchUsing.AND);
        }

        public IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items, SearchUsing searchusing)
        {
            IDbCommand command = null;
            this.CreateCommand(ref command);

            Hashtable values = new Hashtable();
            string QueryString;
            if (items == null)
                items = new Collection<SearchParameter>();
            
            QueryString = "";
            if (items.Count > 0)
            {
                QueryString += "(";
                foreach (SearchParameter pr in items)
                {
                    string ParamName = "";
                    if (!values.Contains(pr.Column.ColumnName))
                    {
                        values.Add(pr.Column.ColumnName, 0);
                        ParamName = "?" + pr.Column.ColumnName;
                    }
                    else
                    {
                        ParamName = "?" + pr.Column.ColumnName + Convert.ToString(Convert.ToInt32(values[pr.Column.ColumnName], CultureInfo.InvariantCulture) + 1);
                        values[pr.Column.ColumnName] = Convert.ToInt32(values[pr.Column.ColumnName], CultureInfo.InvariantCulture) + 1;
                    }

                    ParamName = ParamName.Replace(" ", "_").Replace(".", "_");
                    if (pr.ParseDate)
                    {
                        QueryString += string.Format(CultureInfo.InvariantCulture, "Date({0}) {1} Date({2}) ",
                               pr.Column.ColumnName.Trim(),
                               Search.GetSearchTypeEnumValue(pr.SearchType), ParamName);

                        IDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = ParamName;
                        parameter.Value = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd}", DateTime.Parse(pr.Value.ToString()));
                        command.Parameters.Add(parameter);
                    }
                    else
                    {
                        QueryString += string.Format(CultureInfo.InvariantCulture, "`{0}` {1} {2}",
                            pr.Column.ColumnName.Trim(),
                            Search.GetSearchTypeEnumValue(pr.SearchType), (Search.GetSearchTypeEnumValue(pr.SearchType).ToLowerInvariant() == "like") ? GetLikeString(pr.SearchType, ParamName) : ParamName);

                        IDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = ParamName;
                        parameter.Value = pr.Value;
                        command.Parameters.Add(parameter);
                    }

                    if (items.IndexOf(pr) != items.Count - 1)
                        QueryString += ") " + searchusing.ToString() + " (";
                    else
                        QueryString += ")";
                }
                QueryString = string.Format(CultureInfo.InvariantCulture, "WHERE ({0}) AND `__Document`.`ID` = `{1}`.`__DMSID`", QueryString, cabinetname);
            }

            string Query = string.Format(CultureInfo.InvariantCulture, "WHERE `__Document`.`ID` = `{0}`.`__DMSID`", cabinetname);
            string FinalQuery = string.Format(CultureInfo.InvariantCulture,"SELECT * FROM `__Document`, `{0}` {1} ", cabinetname, (QueryString == "") ? Query : QueryString);
            command.CommandText = FinalQuery;
            return command;
        }

        /// <summary>
        /// Returns the appropriate like string to use in searching using this host instance.
        /// </summary>
        /// <param name="searctype">The comparism type to use.</param>
        /// <param name="parametername">The name that is to be used for query.</param>
        /// <returns></returns>
        private string GetLikeString(ComparismType searctype, string parametername)
        {
            if (searctype == ComparismType.Like)
                return " Concat('%'," + parametername + ",'%') ";
            else if (searctype == ComparismType.LikePre)
                return " Concat('%'," + parametername + ",'') ";
            else if (searctype == ComparismType.LikePost)
                return " Concat(''," + parametername + ",'%') ";
            else
                return " Concat('%'," + parametername + ",'%') ";
        }
        #endregion

        #region Events Handlers

        /// <summary>
        /// Intializes attaches event handlers for adapter events.
        /// </summary>
        /// <param name="adapter">The adapter on which to attach event handlers.</param>
        private ActionResult SetHandlers(ref MySqlDataAdapter adapter)
        {
            try
            {
                adapter.RowUpdated += new MySqlRowUpdatedEventHandler(this.Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Intializes detaches event handlers which were previously attached for adapter events.
        /// </summary>
        /// <param name="adapter">The adapter on which to detach event handlers.</param>
        private ActionResult UnSetHandlers(ref MySqlDataAdapter adapter)
        {
            try
            {
                adapter.RowUpdated -= new MySqlRowUpdatedEventHandler(this.Adapter_RowUpdated);
                return new ActionResult(ResultType.Success);
            }
            catch
            {
                return new ActionResult(ResultType.Fail);
            }
        }

        /// <summary>
        /// Event handler for RowUpdated adapter event.
        /// </summary>
        /// <param name="sender">The object firing this event.</param>
        /// <param name="e">Attached fierd arguments.</param>
        private void Adapter_RowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            switch (e.StatementType)
            {
                case StatementType.Insert:
                    MySqlCommand cmdB = new MySqlCommand("SELECT LAST_INSERT_ID();", e.Command.Connection);
                    try
                    {
                        LastInsertID = Convert.ToInt32(cmdB.ExecuteScalar());
                    }
                    finally
                    {
                        if (cmdB != null)
                            cmdB.Dispose();
                    }
                    break;
            }
        }

        /// <summary>
        /// Provides a Stream from the embeded recource sql used to create storage sys for SOLRIFEN.
        /// </summary>
        /// <param name="action">The action name to get from resource.</param>
        /// <returns></returns>
        private Stream GetSQLStream(SQLAction action)
        {
            Assembly a = System.Reflection.Assembly.GetExecutingAssembly();

            foreach (string tostring in a.GetManifestResourceNames())
            {
                string ext = System.IO.Path.GetExtension(tostring).ToLower(CultureInfo.InvariantCulture);
                string[] resources = tostring.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (ext == ".sql" && resources[resources.Length - 2].ToLowerInvariant() == action.ToString().ToLowerInvariant())
                { 
                    return a.GetManifestResourceStream(tostring);
                }
            }
            return null;
        }
        #endregion

    }
}
