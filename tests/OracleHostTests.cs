using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>The jobs of the data hosts that run behind a stand-in (006 on MariaDB, 011 on SQLite),
    /// through IDataHost, each test on a database of its own that SetupHost makes.</summary>
    public abstract class StandInHostTests : IDisposable
    {
        protected readonly string Name;
        protected readonly IDataHost Host;

        protected StandInHostTests(string name)
        {
            Name = name;
            Host = Connect(name);
            Assert.Equal(ResultType.Success, Host.SetupHost().Result);
        }

        protected abstract IDataHost NewHost();
        protected abstract DataHostAuthentication Authentication(string name);
        /// <summary>A host of the same kind that cannot reach its database.</summary>
        protected abstract IDataHost Unreachable();
        public abstract void Dispose();

        protected IDataHost Connect(string name)
        {
            IDataHost h = NewHost();
            h.Initialize(Authentication(name));
            return h;
        }

        /// <summary>Creates Docs holding alpha 1, beta 2, gamma 3.</summary>
        protected DataTable Docs()
        {
            DataTable t = new DataTable("Docs");
            DataColumn id = t.Columns.Add("ID", typeof(int));
            id.AutoIncrement = true;
            t.PrimaryKey = new[] { id };
            t.Columns.Add("Title", typeof(string)).AllowDBNull = false;
            t.Columns.Add("Code", typeof(int));
            Assert.Equal(ResultType.Success, Host.CreateTable(ref t, false).Result);
            foreach (string title in new[] { "alpha", "beta", "gamma" })
                t.Rows.Add(null, title, t.Rows.Count + 1);
            Assert.Equal(ResultType.Success, Host.AddRecords(ref t).Result);
            return t;
        }

        protected DataTable Schema(string table)
        {
            DataTable schema = new DataTable(table);
            Assert.Equal(ResultType.Success, Host.GetSchema(ref schema).Result);
            return schema;
        }

        private int Count(SearchUsing searchusing, params SearchParameter[] items)
        {
            IDataReader reader = null;
            Assert.Equal(ResultType.Success, Host.GetRecords(ref reader, "Docs", new Collection<SearchParameter>(items), searchusing).Result);
            return DataHostTests.Count(reader);
        }

        private static string[] Titles(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (string)r["Title"]).ToArray();
        }

        [Fact]
        public void ADocumentSavedThroughTheHostTakesTheServersTimeAsItsStamp()
        {
            CoreSingletonManager.CoreGlobals.Current_Host = Host;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            ICabinet cabinet = new Cabinet(0, "Letters", "Letters", "", CabinetState.Public, true, DateTime.Now, 1) { Fields = new Collection<IField>() };
            new CabinetManager().Add(ref cabinet, false);
            IDocument document = new Document(null, cabinet.ID, false, DateTime.Now, DateTime.Today, 1, "", 0);
            new DocumentManager().Add(ref document);
            Assert.InRange(new DocumentManager().Get(document.ID).Stamp, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
        }

        [Fact]
        public void TestConnectionSucceedsAndFailsWhenTheDatabaseCannotBeReached()
        {
            Assert.Equal(ResultType.Success, Host.TestConnection().Result);
            Assert.Equal(ResultType.Fail, Unreachable().TestConnection().Result);
        }

        [Fact]
        public void TablesAreCreatedCheckedListedDescribedAndDropped()
        {
            DataSet set = new DataSet();
            set.Tables.Add(new DataTable("Docs"));
            set.Tables[0].PrimaryKey = new[] { set.Tables[0].Columns.Add("ID", typeof(int)) };
            set.Tables[0].Columns[0].AutoIncrement = true;
            Collection<DataTable> more = new Collection<DataTable> { new DataTable("Notes") };
            more[0].Columns.Add("Text", typeof(string));
            Assert.Equal(ResultType.Success, Host.CreateTables(ref set, false).Result);
            Assert.Equal(ResultType.Success, Host.CreateTables(ref more, false).Result);
            Assert.Equal(ResultType.Success, Host.CheckTables(ref set).Result);
            Assert.Equal(ResultType.Success, Host.CheckTables(ref more).Result);
            Assert.Equal(ResultType.Success, Host.CreateTables(ref set, false).Result); // there already
            DataTable empty = new DataTable("Empty"); // no columns, so no table
            Assert.Equal(ResultType.Fail, Host.CreateTable(ref empty, false).Result);
            DataTable tables = new DataTable();
            Assert.Equal(ResultType.Success, Host.GetTables(ref tables).Result);
            Assert.Contains(tables.Rows.Cast<DataRow>(), r => r.ItemArray.Contains("Notes"));
            DataTable schema = Schema("Docs");
            Assert.True(schema.Columns["ID"].AutoIncrement);
            Assert.Equal("ID", schema.PrimaryKey.Single().ColumnName);

            DataTable docs = set.Tables[0];
            Assert.Equal(ResultType.Success, Host.DropTable(ref docs).Result);
            Assert.Equal(ResultType.Success, Host.DropTable("Notes").Result);
            Assert.Equal(ResultType.Fail, Host.CheckTable(ref docs).Result);
            Assert.Equal(ResultType.Fail, Host.CheckTables(ref more).Result);
        }

        [Fact]
        public void AlterTableColumnAddsAndDropsAColumn()
        {
            Docs();
            Assert.Equal(ResultType.Success, Host.AlterTableColumn("Docs", new DataColumn("Note", typeof(string)), TableColumnAlterType.Add, null).Result);
            Assert.Equal(ResultType.Success, Host.AlterTableColumn("Docs", new DataColumn("Code"), TableColumnAlterType.Drop, null).Result);
            Assert.Equal(new[] { "ID", "Title", "Note" }, Schema("Docs").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void RecordsAreAddedFoundUpdatedAndDeleted()
        {
            DataTable docs = Docs();
            docs.Rows.Add(null, "delta", 4);
            Assert.Equal(ResultType.Success, Host.AddRecord(ref docs).Result);
            Assert.Equal(4, Host.LastInsertID);
            IDataReader reader = null;
            Assert.Equal(ResultType.Success, Host.GetRecords(ref reader, "Docs").Result);
            Assert.Equal(4, DataHostTests.Count(reader));
            DataTable again = docs.Clone();
            again.Columns["Title"].AllowDBNull = true;
            again.Rows.Add(null, null, 5); // the table needs a title
            Assert.Equal(ResultType.Fail, Host.AddRecords(ref again).Result);
            Assert.Equal(1, Count(SearchUsing.AND, new SearchParameter("Title", "mm", ComparismType.Like)));
            Assert.Equal(1, Count(SearchUsing.AND, new SearchParameter("Title", "eta", ComparismType.LikePre)));
            Assert.Equal(1, Count(SearchUsing.AND, new SearchParameter("Title", "ga", ComparismType.LikePost)));
            Assert.Equal(1, Count(SearchUsing.AND, new SearchParameter("Code", 1, ComparismType.GreaterThan), new SearchParameter("Title", "gamma", ComparismType.Equal)));
            Assert.Equal(2, Count(SearchUsing.OR, new SearchParameter("Code", 1, ComparismType.Equal), new SearchParameter("Title", "gamma", ComparismType.Equal)));

            docs.Rows.Add(null, "omega", 9);
            Assert.Equal(ResultType.Success, Host.UpdateRecord(ref docs, new Collection<SearchParameter> { new SearchParameter("Title", "alpha", ComparismType.Equal) }).Result);
            Assert.Equal(1, Count(SearchUsing.AND, new SearchParameter("Title", "omega", ComparismType.Equal), new SearchParameter("Code", 9, ComparismType.Equal)));
            Assert.Equal(ResultType.Success, Host.DeleteRecord("Docs", new Collection<SearchParameter> { new SearchParameter("Code", 2, ComparismType.GreaterThan) }).Result);
            Assert.Equal(1, Count(SearchUsing.AND));
        }

        [Fact]
        public void SearchTableAndFillTableReadAllOrOnePage()
        {
            Docs();
            Collection<SearchParameter> search = new Collection<SearchParameter> { new SearchParameter("Code", 1, ComparismType.GreaterThanOrEqualTo) };
            DataTable all = new DataTable("Docs"), page = new DataTable("Docs"), filled = new DataTable("Docs"), filledpage = new DataTable("Docs");
            Assert.Equal(ResultType.Success, Host.SearchTable(ref all, search).Result);
            Assert.Equal(ResultType.Success, Host.SearchTable(ref page, search, 1, 2).Result);
            Assert.Equal(ResultType.Success, Host.FillTable(ref filled).Result);
            Assert.Equal(ResultType.Success, Host.FillTable(ref filledpage, 0, 2).Result);
            Assert.Equal(3, all.Rows.Count);
            Assert.Equal(new[] { "gamma" }, Titles(page));
            Assert.Equal(3, filled.Rows.Count);
            Assert.Equal(new[] { "alpha", "beta" }, Titles(filledpage));
        }

        [Fact]
        public void UpdateTableWritesEachChangedRow()
        {
            Docs();
            DataTable docs = new DataTable("Docs");
            Host.FillTable(ref docs);
            docs.Rows[0]["Title"] = "first";
            docs.Rows[1].Delete();
            docs.Rows.Add(null, "delta", 4);
            docs.Rows.Add(null, "epsilon", 5);
            Assert.Equal(ResultType.Success, Host.UpdateTable(ref docs).Result);
            Assert.Equal(5, Host.LastInsertID);
            DataTable back = new DataTable("Docs");
            Host.FillTable(ref back);
            Assert.Equal(new[] { "first", "gamma", "delta", "epsilon" }, Titles(back));
        }

        [Fact]
        public void ExecuteCommandRunsEachOverload()
        {
            DataHostTests.RunEachExecuteCommand(Host);
        }

        [Fact]
        public void DumpSchemaWritesEachCollectionToAFile()
        {
            Docs();
            string file = Path.GetTempFileName();
            File.Delete(file);
            Assert.Equal(ResultType.Success, Host.DumpSchema(file).Result);
            string dump = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains("<TABLE_NAME>Docs</TABLE_NAME>", dump, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>006 through its OracleClient stand-in, against the local MariaDB.</summary>
    public class OracleHostTests : StandInHostTests
    {
        public OracleHostTests() : base(TestSettings.NewDatabase("solrifen")) { }

        protected override IDataHost NewHost() { return new SOLRIFEN.Oracle.HostManager(); }

        protected override DataHostAuthentication Authentication(string name)
        {
            return new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = name };
        }

        protected override IDataHost Unreachable()
        {
            IDataHost h = NewHost();
            DataHostAuthentication auth = Authentication(Name);
            auth.Password = "wrong";
            h.Initialize(auth);
            return h;
        }

        public override void Dispose()
        {
            Connect("").DropDatabase(Name);
        }

        [Fact]
        public void CreateDatabaseAndDropDatabaseWorkOnTheServer()
        {
            string other = TestSettings.NewDatabase("solrifen");
            DataHostAuthentication auth = Authentication("");
            IDataHost server = NewHost();
            server.Initialize(auth);
            auth.Database = other;
            Assert.Equal(ResultType.Success, server.CreateDatabase().Result);
            Assert.Equal(ResultType.Success, Connect(other).TestConnection().Result);
            Assert.Equal(ResultType.Success, server.DropDatabase(other).Result);
            Assert.Equal(ResultType.Fail, Connect(other).TestConnection().Result);
        }

        [Fact]
        public void CreateUserMakesALoginForTheDatabase()
        {
            string user = TestSettings.NewDatabase("reader");
            Assert.Equal(ResultType.Success, Host.CreateUser(user, "it's", Name).Result);
            IDataHost reader = NewHost();
            DataHostAuthentication auth = Authentication(Name);
            auth.Username = user;
            auth.Password = "it's";
            reader.Initialize(auth);
            Assert.Equal(ResultType.Success, reader.TestConnection().Result);
            Assert.Equal(ResultType.Success, Host.ExecuteCommand("DROP USER '" + user + "'@'" + TestSettings.Host + "'").Result);
        }

        [Fact]
        public void AlterTableColumnModifiesAndRenamesAColumn()
        {
            Docs();
            Assert.Equal(ResultType.Success, Host.AlterTableColumn("Docs", new DataColumn("Code", typeof(double)), TableColumnAlterType.Modify, null).Result);
            Assert.Equal(ResultType.Success, Host.AlterTableColumn("Docs", new DataColumn("Heading", typeof(string)), TableColumnAlterType.Rename, "Title").Result);
            DataTable schema = Schema("Docs");
            Assert.Equal(new[] { "ID", "Heading", "Code" }, schema.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(double), schema.Columns["Code"].DataType);
        }
    }
}
