using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Syncronize;
using Statistics = SOLRIFEN.Syncronize.Statistics;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>
    /// The Syncronizer (015) as the Modules menu opens it, on an online store of each test's own
    /// (the current host, the default data source in DataSources.xml) and an offline store made
    /// through its setup on a second MariaDB database.
    /// </summary>
    public class SyncronizeTests : IDisposable
    {
        private const string Alias = "SOLRIFEN-Syncronization-Localhost";
        private readonly string online = TestSettings.NewDatabase("snc");
        private readonly string offline = TestSettings.NewDatabase("sncx");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly Collection<string> codes = new Collection<string>();
        private readonly DMSUIFunctionalities ui;

        public SyncronizeTests()
        {
            host.Initialize(Auth(online));
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(Path.Combine(folder, "on")));
            CoreSingletonManager.CoreGlobals.Current_Resource_Manager = new ResourceManager();
            IPlugin plugin = new SOLRIFEN.MySQL.HostManager();
            DataSource source = new DataSource(TestSettings.User, DataHostAuthentication.EncryptPassword(TestSettings.Password), TestSettings.Host, online)
            {
                Alias = "Online", Port = "3306", Path = Path.Combine(folder, "on"), UniqueID = plugin.UniqueID, SourceType = DataHostType.Server, Default = true
            };
            XMLSerializer.SaveXML<Collection<DataSource>>(new Collection<DataSource> { source }, DataSourceManager.GetDataSourceConfigurationPath());
            ui = new DMSUIFunctionalities(source, host, new Collection<IPlugin> { plugin }, CoreSingletonManager.CoreGlobals.Current_User, Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            // The restart prompts are declined: the run goes on without Application.Restart.
            SOLRIFENMessage.Responder = (message, code) => { codes.Add(code + ":" + message); return code == "SNC035" || code == "SNC036" ? DialogResult.Cancel : DialogResult.Yes; };
        }

        public void Dispose()
        {
            SOLRIFENMessage.Responder = null;
            Session.Current = null;
            File.Delete(DataSourceManager.GetDataSourceConfigurationPath());
            host.DropDatabase(offline);
            host.DropDatabase(online);
            Directory.Delete(folder, true);
        }

        private static DataHostAuthentication Auth(string db)
        {
            return new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = db };
        }

        private Form Open(DMSUIFunctionalities session = null)
        {
            Syncronizer form = (Syncronizer)new Syncronizer().CreateInstance();
            form.UISideFunctions = session ?? ui;
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static void Click(Form form, string toolstripitem)
        {
            All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == toolstripitem).PerformClick();
        }

        /// <summary>Runs the setup: host, credentials and folder, SETUP and SAVE.</summary>
        private void CreateStore()
        {
            Form form = Open();
            Find<RadioButton>(form, "_rad_advanced").Checked = true;
            Find<TextBox>(form, "_txt_host").Text = TestSettings.Host;
            Find<TextBox>(form, "_txt_datahost_port").Text = "3306";
            Find<TextBox>(form, "_txt_username").Text = TestSettings.User;
            Find<TextBox>(form, "_txt_password").Text = TestSettings.Password;
            Find<TextBox>(form, "_txt_database").Text = offline;
            Find<TextBox>(form, "_txt_path_server").Text = Path.Combine(folder, "off");
            Find<Button>(form, "_btn_setup_syncronizer").PerformClick();
            Find<Button>(form, "_btn_save").PerformClick();
            Assert.True(form.IsDisposed);
        }

        private static IDataHost Offline()
        {
            DataSource source = DataSourceManager.GetDataSourceConfigurations().Single(d => d.Alias == Alias);
            IDataHost store = new SOLRIFEN.MySQL.HostManager();
            store.Initialize(new DataHostAuthentication(source));
            return store;
        }

        /// <summary>A cabinet Orders (field Number) on the store with the documents given, each with a file.</summary>
        private ICabinet Orders(IDataHost store, string files, params string[] ids)
        {
            ICabinet cabinet = new CabinetManager { CustomDataHost = store }.Get("Orders", true);
            if (cabinet == null)
            {
                cabinet = new Cabinet(0, "Orders", "Orders", "", CabinetState.Public, true, DateTime.Now, 1)
                {
                    Fields = new Collection<IField> { new Field { Name = "Number", DisplayName = "Number" }, new Field { Name = "Due", DisplayName = "Due", DataType = SOLRIFENDataType.Date } }
                };
                new CabinetManager { CustomDataHost = store }.Add(ref cabinet, false);
            }
            foreach (string id in ids)
            {
                string file = Path.Combine(FileSystem.CreateFolder(Path.Combine(folder, "in")), id);
                File.WriteAllText(file, id);
                IDocument document = new Document(id, cabinet.ID, false, DateTime.Now, DateTime.Today, 1, ".txt", 1) { Visible = true, DataItems = new Collection<DataParameter> { new DataParameter("Number", "N-" + id) } };
                new DocumentManager { CustomDataHost = store }.Add(ref document, file, Path.Combine(folder, files, "DatabaseFolder", "IndexedFolder", "Orders", id));
                new ApplicationAuditManager { CustomDataHost = store }.Add(new ApplicationAudit { Action = SOLRIFENAction.Save, EntityType = SOLRIFENEntityType.Document, TargetID = id, Stamp = DateTime.Now, UserID = 1 });
            }
            return cabinet;
        }

        private static IDocument Document(IDataHost store, string id)
        {
            return new DocumentManager { CustomDataHost = store }.Get(id);
        }

        private void Pump(string code)
        {
            DateTime end = DateTime.Now.AddMinutes(1);
            while (!codes.Any(c => c.StartsWith(code + ":", StringComparison.Ordinal)) && DateTime.Now < end)
                Application.DoEvents();
        }

        [Fact]
        public void SetupCreatesTheOfflineStoreWithAPasswordTheHostReads()
        {
            CreateStore();
            DataSource source = DataSourceManager.GetDataSourceConfigurations().Single(d => d.Alias == Alias);
            Assert.False(source.Default);
            Assert.Equal(TestSettings.Password, new DataHostAuthentication(source).Password);
            Assert.True(Directory.Exists(Path.Combine(folder, "off")));
            Collection<DataTable> tables = new Collection<DataTable> { new DataTable("__SNC_Cabinet"), new DataTable("__SNC_Document"), new DataTable("__User") };
            Assert.Equal(ResultType.Success, Offline().CheckTables(ref tables).Result);
        }

        [Fact]
        public void GoingOfflineCopiesUsersRightsSettingsAndModulesAndGoingOnlineSwitchesBack()
        {
            CreateStore();
            IDataHost store = Offline();
            ICabinet misc = new Cabinet(0, "Misc", "Misc", "", CabinetState.Public, true, DateTime.Now, 1);
            new CabinetManager { CustomDataHost = store }.Add(ref misc, false);
            Orders(store, "off");
            ICabinet orders = Orders(host, "on");
            IUser bob = new User(0, "bob", "bob", false, false, "Bob", "");
            new UserManager().Add(ref bob);
            IUserRight right = new UserRight(bob.ID, orders.ID, CoreSingletonManager.CoreSecurity.ViewCabinet);
            new UserRightManager().Add(ref right);
            new SystemSettingManager().Add(new SystemSetting(SystemSettingTitles.OnlineSyncAdmin.ToString(), Serializer.Serialize("bob"), ""));
            File.WriteAllText(Path.Combine(ui.GlobalPaths.OtherPluginPath, "Module.dll"), "");

            Click(Open(), "_tsb_go_on_off");
            IUser copied = new UserManager { CustomDataHost = store }.Get("bob");
            Assert.Equal(new CabinetManager { CustomDataHost = store }.Get("Orders", false).ID, new UserRightManager { CustomDataHost = store }.Get(copied.ID).Single().CabinetID);
            Assert.NotNull(new SystemSettingManager { CustomDataHost = store }.Get(SystemSettingTitles.OnlineSyncAdmin.ToString()));
            Assert.True(File.Exists(Path.Combine(folder, "off", "Modules", "Module.dll")));
            Assert.Equal(Alias, DataSourceManager.GetDataSourceConfiguration().Alias);
            Assert.Equal("Online", Serializer.Deserialize<DataSource>((byte[])new SystemSettingManager { CustomDataHost = store }.Get("SyncronizerOnlineDataSource").Value).Alias);

            Click(Open(), "_tsb_go_on_off");
            Assert.Equal("Online", DataSourceManager.GetDataSourceConfiguration().Alias);
            Assert.StartsWith("SNC036:", codes.Last());
        }

        [Fact]
        public void CheckedRecordsAreCopiedOnlineToOfflineWithTheirFilesAndMaps()
        {
            CreateStore();
            Orders(host, "on", "D1", "D2");
            IAttachment attachment = new Attachment("A1", "a.txt", "D1", DateTime.Now, 1, ".txt", 1);
            new AttachmentManager().Add(ref attachment, "Orders");

            Syncronize("D1");

            IDataHost store = Offline();
            Assert.NotNull(Document(store, "D1"));
            Assert.Null(Document(store, "D2"));
            Assert.Equal("D1", File.ReadAllText(Path.Combine(folder, "off", "DatabaseFolder", "IndexedFolder", "Orders", "D1")));
            Assert.Equal("D1", new AttachmentManager { CustomDataHost = store }.Get("A1").BatchID);
            Assert.Equal(new[] { "D1" }, new DocumentMapManager { CustomHost = store }.GetAll().Select(m => m.DMSID));
        }

        /// <summary>Searches the first cabinet, checks the record with the ID and syncronizes it.</summary>
        private void Syncronize(string id)
        {
            codes.Clear();
            Form form = Open();
            Find<SOLRIFEN.Components.Components.CabinetLister>(form, "_cal_cabinets").ListView.Items[0].Selected = true;
            All(Find<Control>(form, "_pan_controls")).OfType<Button>().Single(b => b.Text == "Search").PerformClick();
            ListView records = (ListView)((KryptonPageEx)Find<KryptonNavigator>(form, "_nav_main").SelectedPage).Viewer;
            records.Items.Cast<ListViewItem>().Single(i => i.Text == id).Checked = true;
            Click(form, "_tsb_syncronize");
            Pump("SNC79");
        }

        [Fact]
        public void ASecondSyncronizeEditsTheCopiedRecordWhoseDateIsEmpty()
        {
            CreateStore();
            Orders(host, "on", "D1");
            Syncronize("D1");
            new CabinetDynamicManager().Edit("Orders", new Collection<DataParameter> { new DataParameter("Number", "N-2") }, new Collection<SearchParameter> { new SearchParameter("__DMSID", "D1", ComparismType.Equal) });
            Syncronize("D1");

            Assert.Equal("N-2", new CabinetDynamicManager { CustomDataHost = Offline() }.Get("Orders", new Collection<SearchParameter>()).Rows[0]["Number"]);
        }

        [Fact]
        public void DocumentsSavedOfflineAreSentOnlineAndNewOnlineWorkReceived()
        {
            CreateStore();
            Orders(Offline(), "off");
            Orders(host, "on", "D4");
            Click(Open(), "_tsb_go_on_off");
            // The restart: the start connects to the offline source, now the default, and a document is saved there.
            DataSource source = DataSourceManager.GetDataSourceConfiguration();
            IDataHost store = Session.Connect(source, AppDomain.CurrentDomain.BaseDirectory);
            TestPlugin saver = new TestPlugin();
            Session.Current = new DMSUIFunctionalities(source, store, new Collection<IPlugin> { saver, new SOLRIFEN.MySQL.HostManager() },
                CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername), Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            string image = FileSystem.GetTempFilename() + ".png";
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(20, 10))
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            ((ICommonDialog)Session.Current.Managers[typeof(ICommonDialog).ToString()]).LaunchSave(new CabinetManager().Get("Orders", true), null, image, new Collection<IAttachment>(), true);
            string saved = ((ISaveForm)saver.SetUp).SlimDocument.ID;

            Form form = Open(Session.Current);
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form statistics = Application.OpenForms.OfType<Statistics>().SingleOrDefault(f => f.Modal);
                if (statistics != null)
                    Find<Button>(statistics, "_btn_OK").PerformClick();
            };
            timer.Start();
            Click(form, "_tsb_syncronize");
            timer.Stop();
            Pump("SNC79");

            Assert.NotNull(Document(host, saved));
            Assert.True(File.Exists(Path.Combine(folder, "on", "DatabaseFolder", "IndexedFolder", "Orders", saved)));
            Assert.NotNull(Document(store, "D4"));
            Assert.EndsWith("Please switch to Online mode to work with Online data", codes.Last());
        }

        [Fact]
        public void ConflictsMustBeChosenBeforeTheStatisticsContinue()
        {
            CreateStore();
            IDataHost store = Offline();
            Orders(store, "off", "D5");
            Orders(host, "on", "D5");
            new DocumentMapManager { CustomHost = store }.Add(new DocumentMap("D5", DateTime.Now));

            Statistics statistics = new Statistics(host, store);
            statistics.Show();
            Application.DoEvents();
            ListView list = Find<ListView>(statistics, "_lvw_statistics");
            Assert.Equal("1", list.Items.Cast<ListViewItem>().Single(i => i.Text == "Total Conflicts").SubItems[1].Text);
            Find<Button>(statistics, "_btn_OK").PerformClick();
            Assert.StartsWith("STA021:", codes.Last());

            list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == "offline").Selected = true;
            list.ContextMenuStrip.Items["_mnu_select"].PerformClick();
            // Selecting a row already selected keeps it selected once.
            list.ContextMenuStrip.Items["_mnu_select"].PerformClick();
            Find<Button>(statistics, "_btn_OK").PerformClick();
            Assert.Equal(DialogResult.Yes, statistics.DialogResult);
            Assert.True(statistics.IsDisposed);
        }

        [Fact]
        public void BatchesHoldAtMost97PairsAndNoEmptyOne()
        {
            Type helper = typeof(Statistics).Assembly.GetType("SOLRIFEN.Syncronize.SyncSaveHelper");
            foreach (int pairs in new[] { 98, 194, 200 })
            {
                object h = Activator.CreateInstance(helper);
                Collection<SearchParameter> parameters = (Collection<SearchParameter>)helper.GetProperty("SearchParameters").GetValue(h);
                for (int i = 0; i < pairs; i++)
                    parameters.Add(new SearchParameter("__DMSID", i.ToString(), ComparismType.Equal));
                IEnumerable<int> sizes = ((IEnumerable<Collection<SearchParameter>>)helper.GetProperty("ComplexSearchParameters").GetValue(h)).Select(b => b.Count);
                Assert.Equal(pairs > 98, (bool)helper.GetProperty("HasComplexData").GetValue(h));
                Assert.Equal(pairs == 98 ? new[] { 97, 1 } : pairs == 194 ? new[] { 97, 97 } : new[] { 97, 97, 6 }, sizes);
            }
        }

        [Fact]
        public void TheStatusTextNamesTheStageAndItsCabinetOrDocument()
        {
            Type item = typeof(Statistics).Assembly.GetType("SOLRIFEN.Syncronize.ProcessedItem");
            Type status = typeof(Statistics).Assembly.GetType("SOLRIFEN.Syncronize.ProcessStatus");
            Type stage = status.GetNestedType("Status");
            Func<KryptonPageEx, string, string, string> text = (page, id, name) =>
                (string)status.GetProperty("StatusText").GetValue(Activator.CreateInstance(status, Activator.CreateInstance(item, page, null, id, 0), 1, 2, Enum.Parse(stage, name)));
            Assert.Equal("Starting Cabninet[Orders]", text(new KryptonPageEx { Tag = new Cabinet { DisplayName = "Orders" } }, "", "Starting_Cabninet"));
            Assert.Equal("Starting Cabninet[]", text(null, "", "Starting_Cabninet"));
            Assert.Equal("Processing Document[D1]", text(null, "D1", "Processing_Document"));
        }
    }
}
