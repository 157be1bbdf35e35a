using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Core;
using SOLRIFEN.Imaging;
using SOLRIFEN.Imaging.Components;
using SOLRIFEN.Legacy;
using SOLRIFEN.Shared;
using Xunit;
using Record = SOLRIFEN.Legacy.Record;

namespace SOLRIFEN.Tests
{
    /// <summary>
    /// The legacy part (002) against a store on MariaDB: backups are SQL Server Compact files (the
    /// SQLite stand-in, named by DefaultDataHostID), the older networked store a MariaDB database.
    /// Legacy page paths are written with backslashes, so the run needs MONO_IOMAP=all.
    /// </summary>
    public class LegacyTests : IDisposable
    {
        private const string MySqlID = "{D9AE3621-5ABB-4618-90EB-1DE914D9F395}";
        private const string MsCdbID = "{A6E55416-3ABD-4b67-B348-AE2CB0885A52}";
        private readonly string database = TestSettings.NewDatabase("legacy");
        private readonly string old = TestSettings.NewDatabase("oldstore");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly DMSUIFunctionalities ui;

        public LegacyTests()
        {
            host.Initialize(Auth(database));
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(Path.Combine(folder, "data")));
            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            CoreSingletonManager.CoreGlobals.Current_Resource_Manager = new SOLRIFEN.ResourceManager();
            CoreSingletonManager.CoreGlobals.Current_Binary_Host = null;
            ui = new DMSUIFunctionalities(null, host, new Collection<IPlugin>(), CoreSingletonManager.CoreGlobals.Current_User, Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            SOLRIFENMessage.Responder = (message, code) => DialogResult.Yes;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            SOLRIFENMessage.Responder = null;
            CoreSingletonManager.CoreGlobals.Current_Binary_Host = null;
            ProductSettings.Initialize();
            host.DropDatabase(old);
            host.DropDatabase(database);
            Directory.Delete(folder, true);
        }

        private static DataHostAuthentication Auth(string db)
        {
            return new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = db };
        }

        /// <summary>The connections open to the database: the host pools none, so each is a reader left open (its connection closes with it).</summary>
        private static int Connections(string db)
        {
            using (MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(string.Format("Server={0};Uid={1};Pwd={2};Pooling=false", TestSettings.Host, TestSettings.User, TestSettings.Password)))
            using (MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand("SELECT COUNT(*) FROM information_schema.processlist WHERE db = @db", connection))
            {
                command.Parameters.AddWithValue("@db", db);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>Image files of the given pages at path (a multi-page TIFF for more than one).</summary>
        private string Pages(string path, int count)
        {
            Collection<string> pages = new Collection<string>();
            for (int i = 0; i < count; i++)
            {
                pages.Add(Path.Combine(folder, i + ".png"));
                new Bitmap(8, 8 + i).Save(pages[i], ImageFormat.Png);
            }
            FileSystem.CreateFolder(Path.GetDirectoryName(path));
            File.Copy(count == 1 ? pages[0] : new TiffManager().MergeFilesEx(pages), path, true);
            return path;
        }

        /// <summary>A SQL Server Compact file (the stand-in) in the backup folder holding the table (made by create where given).</summary>
        private IDataHost Sdb(string name, DataTable table, string create = null)
        {
            string file = Path.Combine(FileSystem.CreateFolder(Path.Combine(folder, "backup")), name);
            IDataHost sdb = new SOLRIFEN.MsCDB.HostManager();
            sdb.Initialize(new DataHostAuthentication { Host = file, Database = file });
            Assert.Equal(ResultType.Success, sdb.CreateDatabase().Result);
            Assert.Equal(ResultType.Success, create == null ? sdb.CreateTable(ref table, false).Result : sdb.ExecuteCommand(create).Result);
            Assert.Equal(ResultType.Success, sdb.AddRecords(ref table).Result);
            return sdb;
        }

        /// <summary>A backup file holding the table (columns and rows as comma lists), chosen for import.</summary>
        private string Backup(string name, string columns, params string[] rows)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns.Split(','))
                table.Columns.Add(column, typeof(string));
            foreach (string row in rows)
                table.Rows.Add(row.Split(','));
            Sdb("backup.sdb", table);
            return CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile = Path.Combine(folder, "backup", "backup.sdb");
        }

        /// <summary>Lists the backup's cabinets and imports them as the Import form does.</summary>
        private Collection<ICabinet> Import(ImportType listing, ImportType import, Action<ICabinet> rename)
        {
            LegacyImport importer = new LegacyImport();
            ProductSettings.DefaultDataHostID = MsCdbID;
            Collection<ICabinet> cabinets = importer.GetImportCabinets(listing);
            rename(Assert.Single(cabinets));
            importer.StatusChanged += delegate { };
            importer.ImportData(cabinets, import);
            return cabinets;
        }

        /// <summary>The main window with the legacy plug-in, once its tool-strip item is there.</summary>
        private MainWindow Start(LegacyBackgroundWorker plugin)
        {
            ui.CurrentPlugins.Add(plugin);
            MainWindow main = new MainWindow(ui);
            main.Show();
            for (DateTime end = DateTime.Now.AddSeconds(20); main.ToolStrip.Items.Count < 2 && DateTime.Now < end; )
                Application.DoEvents();
            return main;
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void ImportsABackupsCabinetsWithTheirPagesUnderANewName()
        {
            string file = Backup("INVOICES", "__dmsid,__filetype,Number", "D1,.tif,N1");
            string pages = Pages(Path.Combine(Path.GetDirectoryName(file), "INVOICES", "D1"), 2);

            Collection<ICabinet> listed = Import(ImportType.SOLRIFEN5, ImportType.SOLRIFEN5, c => c.Name = c.DisplayName = "Bills");
            // The Import form, with the cabinet listed: ticking it shows the size of the chosen backup.
            MainWindow main = new MainWindow(ui);
            main.Show();
            SOLRIFEN.Legacy.Import form = new SOLRIFEN.Legacy.Import();
            Session.Show(form, main);
            Control size = form.Controls.Find("_lbl_data_size", true)[0];
            ((ListView)form.Controls.Find("_lvw_cabinet_list", true)[0]).Items.Add(new ListViewItem(listed[0].DisplayName) { Tag = listed[0] }).Checked = true;
            for (DateTime end = DateTime.Now.AddSeconds(20); size.Text == "Checking Size..." && DateTime.Now < end; )
                Application.DoEvents();
            Assert.Matches("^Total Size [1-9]", size.Text);

            Assert.Equal("Number", Assert.Single(listed[0].Fields).Name);
            IDocument document = new DocumentManager().Get("D1");
            Assert.Equal(new CabinetManager().Get("Bills", false).ID, document.CabinetID);
            Assert.Equal(2, document.PageCount);
            Assert.Equal(File.ReadAllBytes(pages), File.ReadAllBytes(document.Tag.ToString()));
            Collection<SearchParameter> row = new Collection<SearchParameter> { new SearchParameter("__DMSID", "D1", ComparismType.Equal) };
            Assert.Equal("N1", new CabinetDynamicManager().Get("Bills", row).Rows[0]["Number"]);
        }

        [Fact]
        public void MigratesTheChosenItemsOfAnOlderStore()
        {
            Start(new LegacyBackgroundWorker());
            IDataHost legacy = new SOLRIFEN.MySQL.HostManager();
            legacy.Initialize(Auth(old));
            Assert.Equal(ResultType.Success, legacy.SetupHost().Result);
            foreach (string sql in new[] {
                "CREATE TABLE PPL_SYS_FIELDS (DEF VARCHAR(20), FIELD VARCHAR(40), VALUE VARCHAR(40))",
                "CREATE TABLE PPL_SYS_CONFIG_DAT (DEF VARCHAR(20), DATA1 VARCHAR(40), DATA2 VARCHAR(40), DATA3 VARCHAR(40), PATH1 VARCHAR(200), GROUP_ID VARCHAR(40), MEMBER VARCHAR(40))",
                "CREATE TABLE PPL_SYS_REMINDERS (R_DATE VARCHAR(20), DISKID VARCHAR(20), N_USER VARCHAR(40), USR_MESSAGE VARCHAR(40), SYSCAB VARCHAR(20))",
                "CREATE TABLE PPL_SYS_SETS (SET_ID INT, DESCRIPTION VARCHAR(40), OWNER VARCHAR(40))",
                "CREATE TABLE PPL_SYS_LINKS (SET_ID INT, CAB VARCHAR(20), DOCID VARCHAR(20))",
                "CREATE TABLE BILLS (disk VARCHAR(20), Number VARCHAR(20))",
                "CREATE TABLE INV (disk VARCHAR(20))", // a name shorter than the PPL_ prefix
                "INSERT INTO BILLS VALUES ('000124000102', 'N1'), ('000124000202', 'N2'), ('000124000302', 'N3')",
                "INSERT INTO PPL_SYS_FIELDS VALUES ('FIELDDEF', 'Number', 'PICKLISTV'), ('PICKLIST', 'Number', 'N1')",
                "INSERT INTO PPL_SYS_CONFIG_DAT VALUES ('TABLEDEF', 'BILLS', 'Invoices', NULL, NULL, NULL, NULL), ('TABLEDEF', 'INV', 'Stock', NULL, NULL, NULL, NULL), ('DLOOKUP', NULL, 'BILLS', NULL, '" + folder + "', NULL, NULL), ('DLOOKUP', NULL, 'INV', NULL, '" + folder + "', NULL, NULL), " +
                    "('USERDEF', 'ann', NULL, 'pw', NULL, NULL, NULL), ('GROUPDEF', 'Clerks', NULL, NULL, NULL, NULL, NULL), ('GROUPMEM', NULL, NULL, NULL, NULL, 'Clerks', 'ann'), ('GROUPMEM', NULL, NULL, NULL, NULL, 'Clerks', 'bob')", // bob is no user
                "INSERT INTO PPL_SYS_REMINDERS VALUES ('2030-01-02', '000124000102', 'ann', 'Pay', 'BILLS'), ('2030-01-03', '000124000102', 'bob', 'File', 'BILLS')",
                "INSERT INTO PPL_SYS_SETS VALUES (1, 'First', 'ann'), (2, 'Second', 'ann'), (3, 'Third', 'bob')",
                "INSERT INTO PPL_SYS_LINKS VALUES (1, 'BILLS', '000124000102'), (1, 'BILLS', '000124000202'), (2, 'BILLS', '000124000302'), (3, 'BILLS', '000124000302')" })
                Assert.Equal(ResultType.Success, legacy.ExecuteCommand(sql).Result);

            // As the wizard does: the edition and host chosen, the items listed, all ticked and packed.
            LegacyMigrate lister = new LegacyMigrate();
            lister.Initialize(ImportType.SOLRIFEN4, Auth(old), MySqlID);
            MigrateManager wizard = new MigrateManager();
            TreeView tree = Find<TreeView>(wizard);
            foreach (TreeNode node in lister.GetMigrationList())
                tree.Nodes.Add(node);
            Assert.Equal(0, Connections(old));
            Assert.Equal(new[] { "Cabinets - [2 Items] ", "Users - [1 Items] ", "Groups - [1 Items] ", "Reminders - [2 Items] ", "Sets - [3 Items] " }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            foreach (TreeNode node in tree.Nodes)
                node.Checked = true;
            Hashtable items = (Hashtable)wizard.GetType().GetMethod("PackNodes", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, null);
            LegacyMigrate migrate = new LegacyMigrate();
            migrate.StatusChanged += delegate { };
            migrate.MigrateData4(items);

            Func<string, string> dmsid = disk => new CabinetDynamicManager().Get("BILLS", new Collection<SearchParameter> { new SearchParameter("__disk", disk, ComparismType.Equal) }).Rows[0]["__DMSID"].ToString();
            Assert.Equal("000124000302", new DocumentMapManager().Get(dmsid("000124000302")).DISK);
            IUser ann = new UserManager().Get("ann");
            Assert.Equal("ann", Assert.Single(new UserGroupManager().GetMembers(new GroupManager().GetAll().Single(g => g.Name == "Clerks").ID)).Username);
            IReminder reminder = Assert.Single(new ReminderManager().GetAll());
            Assert.Equal(new object[] { ann.ID, dmsid("000124000102") }, new object[] { reminder.UserID, reminder.DocumentID });
            Collection<ISet> sets = new SetManager().GetAll(true);
            Assert.Equal(2, sets.Count);
            Assert.Equal(new[] { dmsid("000124000102"), dmsid("000124000202") }, sets.Single(s => s.Name == "SET 1").Documents.Select(d => d.ID).OrderBy(d => d));
            Assert.Equal(dmsid("000124000302"), Assert.Single(sets.Single(s => s.Name == "SET 2").Documents).ID);
        }

        [Fact]
        public void MovesALegacyDocumentIntoItsCabinetWhenItIsFirstOpened()
        {
            LegacyBackgroundWorker plugin = new LegacyBackgroundWorker();
            MainWindow main = Start(plugin);
            Assert.Equal("Legacy Tool", main.ToolStrip.Items[1].Text);
            string file = Backup("BILLS", "disk,Number", "000124000102,N1", "000124000201x,N2", "000124000301x,N3");
            Pages(Path.Combine(Path.GetDirectoryName(file), "24BILLS", "000100"), 1);
            Pages(Path.Combine(Path.GetDirectoryName(file), "24BILLS", "000101"), 1);
            byte[] image = File.ReadAllBytes(Pages(Path.Combine(Path.GetDirectoryName(file), "24BILLS", "000301"), 1));
            byte[] stored = File.ReadAllBytes(Pages(Path.Combine(folder, "stored.png"), 1));
            DataTable binstor = new DataTable("BINSTOR");
            binstor.Columns.Add("DISKREF");
            binstor.Columns.Add("Bin", typeof(byte[]));
            binstor.Columns.Add("Filename");
            binstor.Columns.Add("Filetype");
            binstor.Rows.Add("000124000201x", stored, "memo", "png");
            CoreSingletonManager.CoreGlobals.Current_Binary_Host = Sdb("BIN.LIB", binstor, "CREATE TABLE BINSTOR (DISKREF NVARCHAR(20), Bin IMAGE, Filename NVARCHAR(40), Filetype NVARCHAR(10))");
            Import(ImportType.SOLRIFEN5, ImportType.SOLRIFEN4, c => { });
            SearchResultForm results = new SearchResultForm(new CabinetManager().Get("BILLS", true), new Collection<SearchParameter>());
            Session.Show(results, main);
            ListViewItem[] items = results.ListView.Items.Cast<ListViewItem>().ToArray();
            SlimDocument[] documents = items.Select(i => (SlimDocument)i.Tag).ToArray();
            Assert.Equal(new[] { "000124000102", "000124000201x", "000124000301x" }, documents.Select(d => new DocumentMapManager().Get(d.ID).DISK));

            Call(results.ListView, "OnDoubleClick", EventArgs.Empty); // with none chosen, opens nothing
            foreach (ListViewItem item in items)
            {
                if (item == items[2]) // an image reference read from its folder, with no binary host
                    CoreSingletonManager.CoreGlobals.Current_Binary_Host = null;
                results.ListView.SelectedItems.Clear();
                item.Selected = true;
                Call(results.ListView, "OnDoubleClick", EventArgs.Empty);
            }

            Assert.All(documents, d => Assert.Null(new DocumentMapManager().Get(d.ID)));
            Assert.Equal(0, Connections(database));
            Assert.Equal(2, FileManager.GetPageCount(documents[0].Path));
            Assert.Equal(stored, File.ReadAllBytes(documents[1].Path));
            Assert.Equal(image, File.ReadAllBytes(documents[2].Path));
            Assert.Equal(3, Application.OpenForms.OfType<DocumentViewer>().Count());
        }

        [Fact]
        public void SearchesOpensInATabDeletesFromTheRecycleViewAndTakesDroppedAttachments()
        {
            ICabinet cabinet = new CabinetManager().CreateCabinet(0, "Bills", "Bills", "", CabinetState.Public, true, DateTime.Now, 1, new Collection<IField>
                { new FieldManager().CreateField(0, 0, "Number", "Number", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.ShortText, 20, "") });
            new CabinetManager().Add(ref cabinet, false);
            foreach (string id in new[] { "D1", "D2" })
            {
                IDocument document = new Document(id, cabinet.ID, false, DateTime.Now, DateTime.Now, 1, ".tif", 2) { Visible = id == "D1", Tag = Pages(Path.Combine(folder, id + ".tif"), 2) };
                document.DataItems = new Collection<DataParameter> { new DataParameter("Number", "N" + id) };
                new DocumentManager().Add(ref document);
            }
            MainWindow main = new MainWindow(ui);
            main.Show();

            SOLRIFEN.Legacy.Search search = new SOLRIFEN.Legacy.Search(cabinet);
            Session.Show(search, main);
            search.ControlsPanel.Controls.Find("__cnt_Number", true)[0].Text = "ND1";
            ((Button)search.SearchXButton).PerformClick();
            Record found = main.MdiChildren.OfType<Record>().Single();
            ListView list = Find<ListView>(found);
            Assert.Equal("D1", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
            list.Items[0].Selected = true;
            list.ContextMenuStrip.Items["_mnu_lgc_open_in_tab"].PerformClick();
            Bigview viewer = Find<KryptonNavigator>(found).Pages.Select(p => p.Tag).OfType<Bigview>().Single();
            Assert.Equal(2, viewer.PageCount);

            Record recycle = new Record(cabinet, new Collection<SearchParameter>(), true);
            Session.Show(recycle, main);
            ListView hidden = Find<ListView>(recycle);
            string path = ((SlimDocument)hidden.Items[0].Tag).Path;
            hidden.Items[0].Selected = true;
            hidden.ContextMenuStrip.Items["_mnu_lgc_open_in_tab"].PerformClick();
            Find<KryptonNavigator>(recycle).Pages.OfType<KryptonPageEx>().Last().ToolStrip.Items["_tsb_delete_completely"].PerformClick();
            Assert.Null(new DocumentManager().Get("D2"));
            Assert.False(File.Exists(path));
            ListViewItem shown = list.Items[0];
            found.Close();
            Find<KryptonNavigator>(recycle).Pages.OfType<KryptonPageEx>().First().ToolStrip.Items["_tsb_refresh"].PerformClick();
            Assert.Same(shown, list.Items[0]); // a closed form's list is refreshed no more

            Record attachments = new Record(list.Items[0]);
            Session.Show(attachments, main);
            string dropped = Pages(Path.Combine(folder, "note.png"), 1);
            Call(attachments, "Record_DragDrop", attachments, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            IAttachment attachment = Assert.Single(new AttachmentManager().Get(new Collection<SearchParameter> { new SearchParameter("BatchID", "D1", ComparismType.Equal) }));
            Assert.Equal("note", attachment.OriginalFilename);
            Assert.Equal("note", Assert.Single(Find<ListView>(attachments).Items.Cast<ListViewItem>()).Text);
        }

        [Fact]
        public void AMapRowWithoutItsTableIsLeftOutRatherThanWaitedFor()
        {
            new DocumentMapManager().Add(new DocumentMap("D1", "000124000102", "BILLS", folder));
            Assert.Null(new DocumentMapManager().Get("D1"));
        }
    }
}
