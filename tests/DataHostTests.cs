using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>The jobs every server data host does, run through IDataHost on a database of each test's own.</summary>
    public abstract class DataHostTests : IDisposable
    {
        protected abstract IDataHost NewHost();
        protected abstract string Port { get; }
        /// <summary>The statement that removes a login CreateUser made for the database.</summary>
        protected abstract string DropUser(string user, string db);

        private readonly string database = TestSettings.NewDatabase("solrifen");
        private readonly IDataHost host;

        protected DataHostTests()
        {
            host = Connect(database, TestSettings.Password);
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
        }

        public void Dispose()
        {
            Connect("", TestSettings.Password).DropDatabase(database);
        }

        private IDataHost Connect(string db, string password, string user = null)
        {
            IDataHost h = NewHost();
            h.Initialize(new DataHostAuthentication { Host = TestSettings.Host, Port = Port, Username = user ?? TestSettings.User, Password = password, Database = db });
            return h;
        }

        private static DataTable Docs()
        {
            DataTable t = new DataTable("Docs");
            DataColumn id = t.Columns.Add("ID", typeof(int));
            id.AutoIncrement = true;
            t.PrimaryKey = new[] { id };
            t.Columns.Add("Title", typeof(string)).AllowDBNull = false;
            t.Columns.Add("Code", typeof(int)).Unique = true;
            t.Columns.Add("Amount", typeof(decimal));
            t.Columns.Add("Filed", typeof(DateTime));
            return t;
        }

        /// <summary>Creates Docs holding alpha 1, beta 2, gamma 3.</summary>
        private DataTable FilledDocs()
        {
            DataTable t = Docs();
            Assert.Equal(ResultType.Success, host.CreateTable(ref t, false).Result);
            foreach (string title in new[] { "alpha", "beta", "gamma" })
                t.Rows.Add(null, title, t.Rows.Count + 1, 2.5m, new DateTime(2020, 1, t.Rows.Count + 1));
            Assert.Equal(ResultType.Success, host.AddRecords(ref t).Result);
            return t;
        }

        private static Collection<SearchParameter> Where(params SearchParameter[] items)
        {
            return new Collection<SearchParameter>(items.ToList());
        }

        private int Count(string table, SearchUsing searchusing, params SearchParameter[] items)
        {
            IDataReader reader = null;
            Assert.Equal(ResultType.Success, host.GetRecords(ref reader, table, Where(items), searchusing).Result);
            return Count(reader);
        }

        internal static int Count(IDataReader reader)
        {
            int n = 0;
            using (reader)
                while (reader.Read()) n++;
            return n;
        }

        [Fact]
        public void TestConnectionSucceedsAndAWrongPasswordFails()
        {
            Assert.Equal(ResultType.Success, host.TestConnection().Result);
            Assert.Equal(ResultType.Fail, Connect(database, "wrong").TestConnection().Result);
        }

        [Fact]
        public void CreatesAndDropsADatabase()
        {
            string other = TestSettings.NewDatabase("solrifen");
            DataHostAuthentication auth = new DataHostAuthentication { Host = TestSettings.Host, Port = Port, Username = TestSettings.User, Password = TestSettings.Password, Database = "" };
            IDataHost server = NewHost();
            server.Initialize(auth);
            auth.Database = other;
            Assert.Equal(ResultType.Success, server.CreateDatabase().Result);
            Assert.Equal(ResultType.Success, Connect(other, TestSettings.Password).TestConnection().Result);
            Assert.Equal(ResultType.Success, server.DropDatabase(other).Result);
            Assert.Equal(ResultType.Fail, Connect(other, TestSettings.Password).TestConnection().Result);
        }

        [Fact]
        public void CreateUserMakesALoginForTheDatabase()
        {
            string user = TestSettings.NewDatabase("reader");
            Assert.Equal(ResultType.Success, host.CreateUser(user, "it's", database).Result);
            Assert.Equal(ResultType.Success, Connect(database, "it's", user).TestConnection().Result);
            Assert.Equal(ResultType.Success, host.ExecuteCommand(DropUser(user, database)).Result);
        }

        [Fact]
        public void CreateTableKeepsTypesConstraintsAndKey()
        {
            FilledDocs();
            DataTable schema = new DataTable("Docs"), again = Docs();
            Assert.Equal(ResultType.Success, host.GetSchema(ref schema).Result);
            Assert.True(schema.Columns["ID"].AutoIncrement);
            Assert.Equal("ID", schema.PrimaryKey.Single().ColumnName);
            Assert.False(schema.Columns["Title"].AllowDBNull);
            Assert.Equal(typeof(decimal), schema.Columns["Amount"].DataType);
            again.Rows.Add(null, "again", 1);
            Assert.Equal(ResultType.Fail, host.AddRecord(ref again).Result);
            Assert.Equal(ResultType.Fail, host.AddRecords(ref again).Result);
            DataTable missing = new DataTable("Missing");
            Assert.Equal(ResultType.Fail, host.GetSchema(ref missing).Result);
        }

        [Fact]
        public void CreatesChecksListsAndDropsTables()
        {
            DataSet set = new DataSet();
            set.Tables.Add(Docs());
            Collection<DataTable> more = new Collection<DataTable> { new DataTable("Notes") };
            more[0].Columns.Add("Text", typeof(string));
            Assert.Equal(ResultType.Success, host.CreateTables(ref set, false).Result);
            Assert.Equal(ResultType.Success, host.CreateTables(ref more, false).Result);
            Assert.Equal(ResultType.Success, host.CheckTables(ref set).Result);
            Assert.Equal(ResultType.Success, host.CheckTables(ref more).Result);
            DataTable tables = new DataTable();
            Assert.Equal(ResultType.Success, host.GetTables(ref tables).Result);
            Assert.Contains(tables.Rows.Cast<DataRow>(), r => r.ItemArray.Contains("Notes"));

            DataTable docs = set.Tables[0];
            Assert.Equal(ResultType.Success, host.DropTable(ref docs).Result);
            Assert.Equal(ResultType.Success, host.DropTable("Notes").Result);
            Assert.Equal(ResultType.Fail, host.CheckTable(ref docs).Result);
            Assert.Equal(ResultType.Fail, host.CheckTables(ref set).Result);
        }

        [Fact]
        public void AltersAColumnEachWay()
        {
            FilledDocs();
            Assert.Equal(ResultType.Success, host.AlterTableColumn("Docs", new DataColumn("Note", typeof(string)), TableColumnAlterType.Add, null).Result);
            Assert.Equal(ResultType.Success, host.AlterTableColumn("Docs", new DataColumn("Amount", typeof(double)), TableColumnAlterType.Modify, null).Result);
            Assert.Equal(ResultType.Success, host.AlterTableColumn("Docs", new DataColumn("Heading", typeof(string)), TableColumnAlterType.Rename, "Title").Result);
            Assert.Equal(ResultType.Success, host.AlterTableColumn("Docs", new DataColumn("Code"), TableColumnAlterType.Drop, null).Result);
            DataTable schema = new DataTable("Docs");
            host.GetSchema(ref schema);
            Assert.Equal(new[] { "ID", "Heading", "Amount", "Filed", "Note" }, schema.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(double), schema.Columns["Amount"].DataType);
        }

        [Fact]
        public void AddRecordSetsLastInsertIdAndAddRecordsAddsEveryRow()
        {
            DataTable docs = FilledDocs();
            docs.Rows.Add(null, "delta", 4);
            Assert.Equal(ResultType.Success, host.AddRecord(ref docs).Result);
            Assert.Equal(4, host.LastInsertID);
            Assert.Equal(4, Count("Docs", SearchUsing.AND));
            Assert.Equal(1, Count("Docs", SearchUsing.AND, new SearchParameter("Title", "beta", ComparismType.Equal), new SearchParameter("Code", 2, ComparismType.Equal)));
            DataTable notes = new DataTable("Notes");
            notes.Columns.Add("Title", typeof(string));
            Assert.Equal(ResultType.Success, host.CreateTable(ref notes, false).Result);
            notes.Rows.Add("plain");
            Assert.Equal(ResultType.Success, host.AddRecord(ref notes).Result);
            Assert.Equal(1, Count("Notes", SearchUsing.AND));
            notes.AcceptChanges();
            notes.Rows.Add("second");
            Assert.Equal(ResultType.Success, host.UpdateTable(ref notes).Result);
            Assert.Equal(2, Count("Notes", SearchUsing.AND));
        }

        [Fact]
        public void UpdateRecordAndDeleteRecordFollowTheirCriteria()
        {
            DataTable docs = FilledDocs();
            docs.Rows.Add(null, "omega", 9, 1m, DateTime.Today);
            Assert.Equal(ResultType.Success, host.UpdateRecord(ref docs, Where(new SearchParameter("Title", "alpha", ComparismType.Equal))).Result);
            Assert.Equal(1, Count("Docs", SearchUsing.AND, new SearchParameter("Title", "omega", ComparismType.Equal), new SearchParameter("Code", 9, ComparismType.Equal)));
            Assert.Equal(ResultType.Success, host.DeleteRecord("Docs", Where(new SearchParameter("Code", 2, ComparismType.GreaterThan))).Result);
            Assert.Equal(1, Count("Docs", SearchUsing.AND));
        }

        [Fact]
        public void GetRecordsBuildsEachComparisonJoinedByAndOrOr()
        {
            FilledDocs();
            IDataReader reader = null;
            Assert.Equal(ResultType.Success, host.GetRecords(ref reader, "Docs").Result);
            Assert.Equal(3, Count(reader));
            Assert.Equal(ResultType.Success, host.GetRecords(ref reader, "Docs", Where(new SearchParameter("Code", 1, ComparismType.GreaterThan))).Result);
            Assert.Equal(2, Count(reader));
            int[] expected = { 1, 1, 1, 1, 1, 1, 2, 1, 2 };
            ComparismType[] types = { ComparismType.Like, ComparismType.LikePre, ComparismType.LikePost, ComparismType.Equal, ComparismType.GreaterThan,
                ComparismType.LessThan, ComparismType.GreaterThanOrEqualTo, ComparismType.LessThanOrEqualTo, ComparismType.NotEqual };
            object[] values = { "mm", "ta", "ga", 2, 2, 2, 2, 1, 2 };
            for (int i = 0; i < types.Length; i++)
                Assert.True(expected[i] == Count("Docs", SearchUsing.AND, new SearchParameter(i < 3 ? "Title" : "Code", values[i], types[i])), types[i].ToString());
            Assert.Equal(1, Count("Docs", SearchUsing.AND, new SearchParameter("Filed", "2020-01-02", ComparismType.Equal, true)));
            Assert.Equal(1, Count("Docs", SearchUsing.AND, new SearchParameter("Code", 1, ComparismType.GreaterThan), new SearchParameter("Title", "gamma", ComparismType.Equal)));
            Assert.Equal(2, Count("Docs", SearchUsing.OR, new SearchParameter("Code", 1, ComparismType.Equal), new SearchParameter("Title", "gamma", ComparismType.Equal)));
        }

        [Fact]
        public void SearchTableAndFillTableReadAllOrOnePage()
        {
            FilledDocs();
            Collection<SearchParameter> search = Where(new SearchParameter("Code", 1, ComparismType.GreaterThanOrEqualTo));
            DataTable all = new DataTable("Docs"), page = new DataTable("Docs"), filled = new DataTable("Docs"), filledpage = new DataTable("Docs");
            Assert.Equal(ResultType.Success, host.SearchTable(ref all, search).Result);
            Assert.Equal(ResultType.Success, host.SearchTable(ref page, search, 1, 2).Result);
            Assert.Equal(ResultType.Success, host.FillTable(ref filled).Result);
            Assert.Equal(ResultType.Success, host.FillTable(ref filledpage, 0, 2).Result);
            Assert.Equal(3, all.Rows.Count);
            Assert.Equal("gamma", page.Rows.Cast<DataRow>().Single()["Title"]);
            Assert.Equal(3, filled.Rows.Count);
            Assert.Equal(2, filledpage.Rows.Count);
        }

        [Fact]
        public void UpdateTableWritesEachChangedRow()
        {
            FilledDocs();
            DataTable docs = new DataTable("Docs");
            host.FillTable(ref docs);
            docs.Rows[0]["Title"] = "first";
            docs.Rows[1].Delete();
            docs.Rows.Add(null, "delta", 4);
            docs.Rows.Add(null, "epsilon", 5);
            Assert.Equal(ResultType.Success, host.UpdateTable(ref docs).Result);
            Assert.Equal(5, host.LastInsertID);
            DataTable back = new DataTable("Docs");
            host.FillTable(ref back);
            Assert.Equal(new[] { "delta", "epsilon", "first", "gamma" }, back.Rows.Cast<DataRow>().Select(r => (string)r["Title"]).OrderBy(t => t));
        }

        [Fact]
        public void ExecuteCommandRunsEachOverload()
        {
            RunEachExecuteCommand(host);
        }

        /// <summary>Each ExecuteCommand overload and CreateCommand on a host (shared with the stand-in hosts' tests).</summary>
        internal static void RunEachExecuteCommand(IDataHost host)
        {
            object value = null;
            IDataReader reader = null;
            DataTable table = new DataTable();
            IDbCommand command = null;
            Assert.Equal(ResultType.Success, host.ExecuteCommand("CREATE TABLE notes (n INT)").Result);
            Assert.Equal(ResultType.Success, host.ExecuteCommand("INSERT INTO notes VALUES (1), (2)").Result);
            Assert.Equal(ResultType.Success, host.ExecuteCommand("SELECT COUNT(*) FROM notes", ref value).Result);
            Assert.Equal(2, Convert.ToInt32(value));
            Assert.Equal(ResultType.Success, host.ExecuteCommand("SELECT n FROM notes", ref reader).Result);
            Assert.Equal(2, Count(reader));
            Assert.Equal(ResultType.Fail, host.ExecuteCommand("SELECT n FROM missing", ref reader).Result);

            Assert.Equal(ResultType.Success, host.CreateCommand(ref command).Result);
            command.CommandText = "INSERT INTO notes VALUES (3)";
            Assert.Equal(ResultType.Success, host.ExecuteCommand(command).Result);
            command.CommandText = "SELECT n FROM notes";
            Assert.Equal(ResultType.Success, host.ExecuteCommand(command, ref reader).Result);
            Assert.Equal(3, Count(reader));
            Assert.Equal(ResultType.Success, host.ExecuteCommand(command, ref table).Result);
            Assert.Equal(3, table.Rows.Count);
            command.CommandText = "SELECT MAX(n) FROM notes";
            Assert.Equal(ResultType.Success, host.ExecuteCommand(command, ref value).Result);
            Assert.Equal(3, Convert.ToInt32(value));
            Assert.Equal(ResultType.Success, host.ExecuteCommand("SELECT " + host.DateValueFormat("2020-01-02"), ref value).Result);
            Assert.Equal(new DateTime(2020, 1, 2), Convert.ToDateTime(value));
        }

        [Fact]
        public void BuildSearchCommandJoinsTheCabinetToItsDocuments()
        {
            DataTable document = new DataTable("__Document"), cabinet = new DataTable("Invoices");
            document.PrimaryKey = new[] { document.Columns.Add("ID", typeof(int)) };
            document.Columns[0].AutoIncrement = true;
            document.Columns.Add("Path", typeof(string));
            cabinet.Columns.Add("__DMSID", typeof(int));
            cabinet.Columns.Add("Customer", typeof(string));
            host.CreateTable(ref document, false);
            host.CreateTable(ref cabinet, false);
            document.Rows.Add(null, "a.tif");
            document.Rows.Add(null, "b.tif");
            cabinet.Rows.Add(1, "Acme");
            cabinet.Rows.Add(2, "Zenith");
            host.AddRecords(ref document);
            host.AddRecords(ref cabinet);

            DataTable all = new DataTable(), found = new DataTable();
            Assert.Equal(ResultType.Success, host.SearchTable(ref all, host.BuildSearchCommand("Invoices", null)).Result);
            Assert.Equal(ResultType.Success, host.SearchTable(ref found, host.BuildSearchCommand("Invoices", Where(new SearchParameter("Customer", "cm", ComparismType.Like)))).Result);
            Assert.Equal(2, all.Rows.Count);
            Assert.Equal("a.tif", found.Rows.Cast<DataRow>().Single()["Path"]);
        }

        [Fact]
        public void DumpSchemaWritesEachCollectionToAFile()
        {
            FilledDocs();
            string file = Path.Combine(Path.GetTempPath(), database + ".xml");
            Assert.Equal(ResultType.Success, host.DumpSchema(file).Result);
            string dump = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains("<TABLE_NAME>Docs</TABLE_NAME>", dump, StringComparison.OrdinalIgnoreCase);
        }
    }
}
