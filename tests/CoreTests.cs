using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO;
using SOLRIFEN.Core;
using SOLRIFEN.Imaging;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>The Core managers' jobs through a real data host on a database of each test's own, with the system tables set up.</summary>
    public class CoreTests : IDisposable
    {
        private const string MySqlID = "{D9AE3621-5ABB-4618-90EB-1DE914D9F395}";
        private readonly string database = TestSettings.NewDatabase("core");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IDataHost host;

        public CoreTests()
        {
            host = Use(new SOLRIFEN.MySQL.HostManager(), "3306", database);
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(folder));
        }

        public void Dispose()
        {
            host.DropDatabase(database);
            CoreSingletonManager.CoreGlobals.Current_User = null;
            Directory.Delete(folder, true);
        }

        private static DataHostAuthentication Auth(string port, string db)
        {
            return new DataHostAuthentication { Host = TestSettings.Host, Port = port, Username = TestSettings.User, Password = TestSettings.Password, Database = db };
        }

        /// <summary>Makes the database, sets the host current and sets up the system tables.</summary>
        private static IDataHost Use(IDataHost h, string port, string db)
        {
            h.Initialize(Auth(port, db));
            Assert.Equal(ResultType.Success, h.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = h;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            return h;
        }

        private string NewFile(string name, string text)
        {
            string path = Path.Combine(FileSystem.CreateFolder(Path.Combine(folder, "in")), name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SetupMakesOneAdministratorWhosePasswordCanChange()
        {
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            UserManager users = new UserManager();
            IUser admin = users.Get(SOLRIFENTableManager.AdminUsername);
            Assert.Equal(SOLRIFENTableManager.AdminPassword, admin.Password);
            Assert.Single(users.GetAll());
            Assert.Equal(CoreSingletonManager.CoreSecurity.Administrators, users.Get(admin.ID, true, false).Groups[0].Name);

            admin.Password = "s3cret";
            users.Edit(ref admin);
            Assert.Equal("s3cret", users.Get(admin.ID).Password);
        }

        /// <summary>A cabinet with two fields; a document with its file and an attachment, found again by a field value.</summary>
        private void FileAndFindADocument()
        {
            CabinetManager cabinets = new CabinetManager();
            FieldManager fields = new FieldManager();
            Collection<IField> list = new Collection<IField>
            {
                fields.CreateField(0, 0, "Number", "Invoice No", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.ShortText, 20, ""),
                fields.CreateField(0, 0, "Amount", "Amount", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.Number, 0, "")
            };
            ICabinet cabinet = cabinets.CreateCabinet(0, "Invoices", "Invoices", "", CabinetState.Public, true, DateTime.Now, 1, list);
            cabinets.Add(ref cabinet);
            Assert.True(cabinets.Exist("Invoices"));
            Assert.Equal(new[] { "Number", "Amount" }, new[] { cabinets.Get(cabinet.ID, true).Fields[0].Name, cabinets.Get(cabinet.ID, true).Fields[1].Name });

            DocumentManager documents = new DocumentManager();
            IDocument document = documents.CreateDocument("", cabinet.ID, false, DateTime.Now, DateTime.Today, 1, ".txt", 1);
            document.Tag = NewFile("invoice.txt", "page one");
            document.DataItems = new Collection<DataParameter> { new DataParameter("Number", "INV-7"), new DataParameter("Amount", 120) };
            document.Attachments.Add(new Attachment("", "note.txt", "", DateTime.Now, 1, ".txt", 1) { Tag = NewFile("note.txt", "a note") });
            documents.Add(ref document);

            Collection<SearchParameter> byNumber = new Collection<SearchParameter> { new SearchParameter("Number", "INV-7", ComparismType.Equal) };
            DataTable found = new CabinetDynamicManager().Get("Invoices", byNumber);
            Assert.Single(found.Rows);
            IDocument back = documents.Get(found.Rows[0]["__DMSID"].ToString());
            Assert.Equal(".txt", back.Type);
            Assert.StartsWith(CoreSingletonManager.CoreGlobals.Paths.IndexedPath, back.Tag.ToString());
            Assert.Equal("page one", File.ReadAllText(back.Tag.ToString()));
            Assert.Equal("note.txt", back.Attachments[0].OriginalFilename);

            Assert.True(documents.Delete(back.ID));
            Assert.Null(documents.Get(back.ID));
        }

        [Fact]
        public void FilesADocumentInACabinetAndFindsItByAFieldValue()
        {
            FileAndFindADocument();
        }

        [Fact]
        public void FilesADocumentThroughPostgreSql()
        {
            string db = TestSettings.NewDatabase("core");
            IDataHost pg = Use(new SOLRIFEN.PgSQL.HostManager(), "5432", db);
            try { FileAndFindADocument(); }
            finally
            {
                IDataHost server = new SOLRIFEN.PgSQL.HostManager();
                server.Initialize(Auth("5432", ""));
                server.DropDatabase(db);
                CoreSingletonManager.CoreGlobals.Current_Host = host;
            }
        }

        [Fact]
        public void FieldEditsAreKept()
        {
            ICabinet cabinet = new Cabinet(0, "Letters", "Letters", "", CabinetState.Public, true, DateTime.Now, 1);
            cabinet.Fields.Add(new Field(0, 0, "Sender", "Sender", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.ShortText, 50, ""));
            new CabinetManager().Add(ref cabinet);
            IField field = cabinet.Fields[0];
            field.Type = FieldType.Fixed_List;
            field.DefaultValue = "me";
            new FieldManager().Edit(ref field);
            IField back = new FieldManager().GetField(field.ID, false);
            Assert.Equal(FieldType.Fixed_List, back.Type);
            Assert.Equal("me", back.DefaultValue);
        }

        [Fact]
        public void GroupsAndRightsDecideWhoSeesACabinet()
        {
            IUser jo = new User(0, "jo", "pw", false, false, "Jo", "");
            new UserManager().Add(ref jo, Path.Combine(folder, "jo"));
            IGroup clerks = new Group(0, "Clerks", "", DateTime.Now, 1);
            new GroupManager().Add(ref clerks);
            IUserGroup member = new UserGroup(jo.ID, clerks.ID);
            new UserGroupManager().Add(ref member);
            Assert.Equal("Clerks", new UserGroupManager().GetGroups(jo.ID)[0].Name);
            Assert.Equal("jo", new GroupManager().GetAll(true, false)[1].Members[0].Username);
            Assert.Equal(Path.Combine(folder, "jo"), new UserIntrayPathManager().Get(jo.ID)[0].Path);

            CoreSingletonManager.CoreGlobals.Current_User = jo;
            Assert.False(CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, 5));
            IUserRight right = new UserRight(jo.ID, 5, CoreSingletonManager.CoreSecurity.ViewCabinet);
            new UserRightManager().Add(ref right);
            Assert.True(CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, 5));
            Assert.False(CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, 6));

            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            Assert.True(CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, 6));
        }

        [Fact]
        public void SendsAFileToAUsersIntray()
        {
            IntrayManager intrays = new IntrayManager();
            IIntray intray = intrays.CreateIntray();
            intray.DocumentID = General.GetStamp();
            intray.DocumentType = ".txt";
            intray.FromID = 1;
            intray.ToID = 2;
            intray.Type = TrayType.Intray;
            intray.Title = "Scan";
            intray.FilePath = NewFile("scan.txt", "scanned");
            intrays.Add(ref intray, false);

            IIntray back = intrays.Get(2, TrayType.Intray)[0];
            Assert.Equal("Scan", back.Title);
            Assert.StartsWith(CoreSingletonManager.CoreGlobals.Paths.IntrayPath, back.FilePath);
            Assert.Equal("scanned", File.ReadAllText(back.FilePath));
            Assert.Empty(intrays.Get(1, TrayType.Intray));
        }

        [Fact]
        public void SettingsRoundTripAndReplaceTheirOldValue()
        {
            SystemSettingManager system = new SystemSettingManager();
            system.Add(new SystemSetting("LastSyncronizationDate", Serializer.Serialize<string>("first"), ""));
            system.Add(new SystemSetting("LastSyncronizationDate", Serializer.Serialize<string>("second"), ""));
            Assert.Single(system.GetAll());
            Assert.Equal("second", Serializer.Deserialize<string>((byte[])system.Get("LastSyncronizationDate").Value));
            Assert.Null(system.Get("Missing"));

            UserSettingManager user = new UserSettingManager();
            user.Add(new UserSetting(2, "Theme", Serializer.Serialize<int>(3)));
            Assert.Equal(3, Serializer.Deserialize<int>((byte[])user.Get(2, "Theme").Value));
            Assert.Null(user.Get(1, "Theme"));
        }

        [Fact]
        public void DataSourceConfigurationCreatesItsDatabaseAndKeepsOneDefault()
        {
            string path = DataSourceManager.GetDataSourceConfigurationPath();
            DataSource first = new DataSource(TestSettings.User, DataHostAuthentication.EncryptPassword(TestSettings.Password), TestSettings.Host, TestSettings.NewDatabase("core")) { Alias = "first", Port = "3306", UniqueID = MySqlID };
            DataSource second = new DataSource(TestSettings.User, first.Password, TestSettings.Host, database) { Alias = "second", Port = "3306", UniqueID = MySqlID };
            IDataHost created = new SOLRIFEN.MySQL.HostManager();
            try
            {
                Assert.Equal(ResultType.Success, DataSourceManager.CreateDatabaseAndAddDataSource(first, created, new Collection<DataSource> { second }, path, true).Result);
                Assert.Equal(ResultType.Success, created.TestConnection().Result);
                Assert.Equal("first", DataSourceManager.GetDataSourceConfiguration().Alias);
                Assert.Equal(TestSettings.Password, new DataHostAuthentication(DataSourceManager.GetDataSourceConfiguration()).Password);

                DataSourceManager.ChangeDefaultDatasouce(second, DataSourceManager.GetDataSourceConfigurations(), path);
                Assert.Equal("second", DataSourceManager.GetDataSourceConfiguration().Alias);
                Assert.Equal(2, DataSourceManager.GetDataSourceConfigurations().Count);
            }
            finally
            {
                created.DropDatabase(first.Database);
                File.Delete(path);
            }
        }

        [Fact]
        public void LoadsADataHostPluginByItsIDFromAFolder()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Assert.Contains(CoreSingletonManager.CoreGlobals.LoadAllDataHost(bin), h => h is SOLRIFEN.PgSQL.HostManager);
            IDataHost loaded = CoreSingletonManager.CoreGlobals.LoadDataHost(bin, MySqlID, Auth("3306", database));
            Assert.Equal(ResultType.Success, loaded.TestConnection().Result);
            Assert.Null(CoreSingletonManager.CoreGlobals.LoadDataHost(bin, "{00000000-0000-0000-0000-000000000000}", Auth("3306", database)));
        }

        [Fact]
        public void MergesImagesIntoOneMultiPageTiff()
        {
            Collection<string> pages = new Collection<string>();
            foreach (string name in new[] { "a.png", "b.png" })
            {
                string file = Path.Combine(FileSystem.CreateFolder(folder), name);
                using (Bitmap page = new Bitmap(20, 30))
                    page.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                pages.Add(file);
            }
            string merged = new TiffManager().MergeFilesEx(pages);
            Assert.Equal(2, FileManager.GetPageCount(merged));
            Assert.Equal(1, FileManager.GetPageCount(pages[0]));
            File.Delete(merged);
        }
    }
}
