// Stand-in for SQL Server Compact (System.Data.SqlServerCe), not the real library: only the members
// SOLRIFEN.MsCDB calls, handing on to SQLite through Mono's Mono.Data.Sqlite (the system libsqlite3).
// The database is the file named by Data Source. Before each command runs, the few SQL Server Compact
// forms the host writes that SQLite lacks are rewritten (IDENTITY, @@IDENTITY, GETDATE(), IDENT_CURRENT,
// INFORMATION_SCHEMA.TABLES and '+' joining strings).
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A connection to one database file; opening fails when the file is missing.</summary>
    public sealed class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The file named by Data Source (SQLite has no use for the password).</summary>
        internal static string FileOf(string connectionString)
        {
            return Convert.ToString(new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"]);
        }

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = new SqliteConnectionStringBuilder { DataSource = FileOf(value), FailIfMissing = true }.ConnectionString; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public new SqlCeCommand CreateCommand() { return new SqlCeCommand("", this); }
        public override DataTable GetSchema() { return Inner.GetSchema(); }
        public override DataTable GetSchema(string collectionName) { return Inner.GetSchema(collectionName); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A command whose text is rewritten for SQLite when it runs.</summary>
    public sealed class SqlCeCommand : DbCommand
    {
        readonly SqliteCommand _inner = new SqliteCommand();
        SqlCeConnection _connection;

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }

        public new SqlCeConnection Connection
        {
            get { return _connection; }
            set { _connection = value; _inner.Connection = value == null ? null : value.Inner; }
        }

        public new SqlCeParameterCollection Parameters { get { return new SqlCeParameterCollection(_inner.Parameters); } }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlCeConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return _inner.Transaction; } set { _inner.Transaction = (SqliteTransaction)value; } }
        public override void Cancel() { _inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return _inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Ready().ExecuteReader(behavior); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }

        SqliteCommand Ready()
        {
            _inner.CommandText = Translate(CommandText);
            return _inner;
        }

        static readonly KeyValuePair<Regex, string>[] Forms =
        {
            Form(@"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)([^,]*?)\bPRIMARY\s+KEY", "INTEGER$1PRIMARY KEY AUTOINCREMENT"),
            Form(@"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER"),
            Form(@"@@IDENTITY\b", "last_insert_rowid()"),
            Form(@"\bGETDATE\s*\(\s*\)", "(datetime('now', 'localtime'))"),
            Form(@"\bIDENT_CURRENT\s*\(", "(SELECT seq FROM sqlite_sequence WHERE name = "),
            Form(@"\bINFORMATION_SCHEMA\.TABLES\b", "(SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')"),
        };

        static KeyValuePair<Regex, string> Form(string pattern, string replacement)
        {
            return new KeyValuePair<Regex, string>(new Regex(pattern, RegexOptions.IgnoreCase), replacement);
        }

        /// <summary>The statement in SQLite's words; string literals are left as they are, and a '+'
        /// beside one joins strings (||).</summary>
        internal static string Translate(string sql)
        {
            string[] parts = Regex.Split(sql ?? "", "('(?:[^']|'')*')");
            for (int i = 0; i < parts.Length; i += 2)
            {
                foreach (KeyValuePair<Regex, string> form in Forms) parts[i] = form.Key.Replace(parts[i], form.Value);
                if (i > 0) parts[i] = Regex.Replace(parts[i], @"^\s*\+", " ||");
                if (i < parts.Length - 1) parts[i] = Regex.Replace(parts[i], @"\+\s*$", "|| ");
            }
            return string.Concat(parts);
        }
    }

    /// <summary>The parameters of a command (held by the SQLite command underneath).</summary>
    public sealed class SqlCeParameterCollection
    {
        readonly SqliteParameterCollection _inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner)
        {
            _inner = inner;
        }

        public DbParameter AddWithValue(string parameterName, object value) { return _inner.AddWithValue(parameterName, value); }
        public bool Contains(string parameterName) { return _inner.Contains(parameterName); }

        public DbParameter Add(string parameterName, SqlDbType dbType, int size, string sourceColumn)
        {
            return _inner.Add(parameterName, new SqlParameter { SqlDbType = dbType }.DbType, size, sourceColumn);
        }
    }

    /// <summary>Fills tables and sends their changes back through SqlCeCommands.</summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new SqlCeCommand SelectCommand { get { return (SqlCeCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new SqlCeCommand InsertCommand { get { return (SqlCeCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new SqlCeCommand UpdateCommand { get { return (SqlCeCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new SqlCeCommand DeleteCommand { get { return (SqlCeCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

        public event SqlCeRowUpdatedEventHandler RowUpdated;

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new SqlCeRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            if (RowUpdated != null) RowUpdated(this, (SqlCeRowUpdatedEventArgs)value);
        }
    }

    public delegate void SqlCeRowUpdatedEventHandler(object sender, SqlCeRowUpdatedEventArgs e);

    public sealed class SqlCeRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public SqlCeRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping) { }

        public new SqlCeCommand Command { get { return (SqlCeCommand)base.Command; } }
    }

    /// <summary>Creates the database file.</summary>
    public sealed class SqlCeEngine : IDisposable
    {
        readonly string _file;

        public SqlCeEngine(string connectionString)
        {
            _file = SqlCeConnection.FileOf(connectionString);
        }

        /// <summary>Like SQL Server Compact, it will not write over a file that is there.</summary>
        public void CreateDatabase()
        {
            if (File.Exists(_file)) throw new IOException("The database file already exists: " + _file);
            SqliteConnection.CreateFile(_file);
        }

        public void Dispose() { }
    }
}
