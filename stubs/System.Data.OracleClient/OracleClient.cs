// Stand-in for the Oracle client (System.Data.OracleClient), not the real library: only the members
// SOLRIFEN.Oracle calls, handing on to the local MariaDB through MySql.Data. SOLRIFEN.Oracle writes
// MySQL-dialect SQL (backticks, ?name parameters, SHOW TABLE STATUS, LAST_INSERT_ID()), so its
// statements and connection string (Data Source, User Id, Password, Database, Port) go on unchanged.
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace System.Data.OracleClient
{
    /// <summary>The parameter types SOLRIFEN.Oracle names; each maps to the MySqlDbType of the same name.</summary>
    public enum OracleType
    {
        VarChar,
        Int32,
        Double,
        DateTime,
        Blob
    }

    /// <summary>A connection to a database on the MariaDB server.</summary>
    public sealed class OracleConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public new OracleCommand CreateCommand() { return new OracleCommand("", this); }
        public override DataTable GetSchema() { return Inner.GetSchema(); }

        /// <summary>The collection, named after itself as Oracle's are (MySql.Data leaves some unnamed);
        /// the tables are those of the connection's own database, as an Oracle user sees its own.</summary>
        public override DataTable GetSchema(string collectionName)
        {
            DataTable table = string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase)
                ? Inner.GetSchema(collectionName, new string[] { null, Inner.Database }) : Inner.GetSchema(collectionName);
            if (table.TableName == "") table.TableName = collectionName;
            return table;
        }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class OracleCommand : DbCommand
    {
        readonly MySqlCommand _inner = new MySqlCommand();
        OracleConnection _connection;

        public OracleCommand() { }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get { return _inner.CommandText; } set { _inner.CommandText = value; } }

        public new OracleConnection Connection
        {
            get { return _connection; }
            set { _connection = value; _inner.Connection = value == null ? null : value.Inner; }
        }

        public new OracleParameterCollection Parameters { get { return new OracleParameterCollection(_inner.Parameters); } }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OracleConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return _inner.Transaction; } set { _inner.Transaction = (MySqlTransaction)value; } }
        public override void Cancel() { _inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return _inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return _inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return _inner.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return _inner.ExecuteReader(behavior); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The parameters of a command (held by the MySQL command underneath).</summary>
    public sealed class OracleParameterCollection
    {
        readonly MySqlParameterCollection _inner;

        internal OracleParameterCollection(MySqlParameterCollection inner)
        {
            _inner = inner;
        }

        public DbParameter AddWithValue(string parameterName, object value) { return _inner.AddWithValue(parameterName, value); }
        public bool Contains(string parameterName) { return _inner.Contains(parameterName); }

        public DbParameter Add(string parameterName, OracleType oracleType, int size, string srcColumn)
        {
            return _inner.Add(parameterName, (MySqlDbType)Enum.Parse(typeof(MySqlDbType), oracleType.ToString()), size, srcColumn);
        }
    }

    /// <summary>Fills tables and sends their changes back through OracleCommands.</summary>
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new OracleCommand SelectCommand { get { return (OracleCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OracleCommand InsertCommand { get { return (OracleCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new OracleCommand UpdateCommand { get { return (OracleCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new OracleCommand DeleteCommand { get { return (OracleCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

        public event OracleRowUpdatedEventHandler RowUpdated;

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OracleRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            if (RowUpdated != null) RowUpdated(this, (OracleRowUpdatedEventArgs)value);
        }
    }

    public delegate void OracleRowUpdatedEventHandler(object sender, OracleRowUpdatedEventArgs e);

    public sealed class OracleRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OracleRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(row, command, statementType, tableMapping) { }

        public new OracleCommand Command { get { return (OracleCommand)base.Command; } }
    }
}
