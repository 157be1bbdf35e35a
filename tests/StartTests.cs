using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>The start (SOLRIFEN.exe) on a MariaDB database of each test's own, connected the way the program connects.</summary>
    public class StartTests : IDisposable
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string database = TestSettings.NewDatabase("start");
        private readonly IDataHost host;

        public StartTests()
        {
            DataSource source = new DataSource(TestSettings.User, DataHostAuthentication.EncryptPassword(TestSettings.Password), TestSettings.Host, database)
            {
                Port = "3306", UniqueID = "{D9AE3621-5ABB-4618-90EB-1DE914D9F395}", Alias = "test"
            };
            host = Session.Connect(source, Bin);
            Assert.NotNull(host);
        }

        public void Dispose()
        {
            host.DropDatabase(database);
            CoreSingletonManager.CoreGlobals.Current_User = null;
            SOLRIFENMessage.Responder = null;
            Session.Current = null;
        }

        private static IUser Admin()
        {
            return CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndSetsTheUserOnTheRightOne()
        {
            string said = null;
            SOLRIFENMessage.Responder = (message, code) => { said = code; return DialogResult.OK; };
            using (LoginForm form = new LoginForm())
            {
                form.UserName.Text = SOLRIFENTableManager.AdminUsername;
                form.Password.Text = "wrong";
                Assert.False(form.TryLogIn());
                Assert.Equal("LOG01", said);
                Assert.Null(CoreSingletonManager.CoreGlobals.Current_User);

                form.Password.Text = SOLRIFENTableManager.AdminPassword;
                Assert.True(form.TryLogIn());
            }
            Assert.Equal(SOLRIFENTableManager.AdminUsername, CoreSingletonManager.CoreGlobals.Current_User.Username);
        }

        [Fact]
        public void TheMainWindowSetsEveryLoadedPluginGoing()
        {
            TestPlugin plugin = Session.LoadPlugins(Bin).OfType<TestPlugin>().Single();
            DMSUIFunctionalities ui = new DMSUIFunctionalities(null, host, new Collection<IPlugin> { plugin }, Admin(), Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            using (MainWindow window = new MainWindow(ui))
            {
                Assert.Same(ui, plugin.UISideFunctions);
                Assert.Same(window, plugin.IntegratedWith);
                Assert.Contains(window.ModulesMenu.DropDownItems.Cast<ToolStripItem>(), item => item.Text == "Test Module");
                Assert.IsType<CabinetManager>(ui.Managers[typeof(ICabinetManager).ToString()]);
            }
        }

        /// <summary>A status window asked from a worker, as the Email Manager's readers ask, is made on its owner's thread and closes from the worker.</summary>
        [Fact]
        public void AStatusWindowAskedFromAWorkerIsMadeOnItsOwnersThread()
        {
            using (Form owner = new Form())
            {
                owner.Show();
                Form status = null;
                bool onOwnersThread = false;
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += delegate
                {
                    status = new StateManager().ShowStatus("Reading Items In Inbox. Please Wait...", owner);
                    onOwnersThread = status.InvokeRequired;
                    status.Close();
                };
                worker.RunWorkerAsync();
                for (int i = 0; i < 400 && (worker.IsBusy || !status.IsDisposed); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(onOwnersThread);
                Assert.True(status.IsDisposed);
            }
        }

        [Fact]
        public void LaunchSaveFilesTheDocumentWhereASearchFindsIt()
        {
            FieldManager fields = new FieldManager();
            ICabinet cabinet = new CabinetManager().CreateCabinet(0, "Letters", "Letters", "", CabinetState.Active, true, DateTime.Now, 1,
                new Collection<IField> { fields.CreateField(0, 0, "Number", "Number", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.Number, 0, "") });
            new CabinetManager().Add(ref cabinet);
            TestPlugin plugin = new TestPlugin();
            Session.Current = new DMSUIFunctionalities(null, host, new Collection<IPlugin> { plugin }, Admin(), Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            string image = FileSystem.GetTempFilename() + ".png";
            using (Bitmap bitmap = new Bitmap(20, 10))
                bitmap.Save(image, ImageFormat.Png);

            ((ICommonDialog)Session.Current.Managers[typeof(ICommonDialog).ToString()]).LaunchSave(cabinet, null, image, new Collection<IAttachment>(), true);

            SlimDocument saved = ((ISaveForm)plugin.SetUp).SlimDocument;
            Assert.True(File.Exists(saved.Path));
            Assert.False(File.Exists(image));
            ListView list = new ListView();
            new FormSetupManager().GetData(list, cabinet, new Collection<SearchParameter> { new SearchParameter("Number", 42, ComparismType.Equal), new SearchParameter("Visible", true, ComparismType.Equal) });
            Assert.Equal(saved.ID, ((SlimDocument)list.Items.Cast<ListViewItem>().Single().Tag).ID);
        }
    }

    /// <summary>The workspace's in-tray, for admin, on a MariaDB database of each test's own: an entry sent to the in-tray and a folder of the user's.</summary>
    public class InTrayTests : IDisposable
    {
        private readonly string database = TestSettings.NewDatabase("tray");
        private readonly string folder = Directory.CreateDirectory(FileSystem.GetTempFilename()).FullName;
        private readonly IDataHost host;
        private readonly Workspace workspace;

        public InTrayTests()
        {
            DataSource source = new DataSource(TestSettings.User, DataHostAuthentication.EncryptPassword(TestSettings.Password), TestSettings.Host, database)
            {
                Port = "3306", UniqueID = "{D9AE3621-5ABB-4618-90EB-1DE914D9F395}", Path = folder
            };
            host = Session.Connect(source, AppDomain.CurrentDomain.BaseDirectory);
            IUser admin = CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            string body = Path.Combine(folder, "body.txt");
            File.WriteAllText(body, "Figures attached.");
            IIntray entry = new Intray { Title = "Quarterly report", ToID = admin.ID, FromID = admin.ID, Type = TrayType.Mail, DocumentID = "M1", DocumentType = ".txt", FilePath = body, Stamp = DateTime.Today };
            new IntrayManager().Add(ref entry, false);
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "scans")).FullName, "scan1.tif"), "page");
            IUserIntrayPath tray = new UserIntrayPath(admin.ID, folder + @"\scans", ""); // as ScanSnap names its folders
            new UserIntrayPathManager().Add(ref tray);
            workspace = new Workspace();
            workspace.Show();
        }

        public void Dispose()
        {
            workspace.Close();
            host.DropDatabase(database);
            CoreSingletonManager.CoreGlobals.Current_User = null;
            Directory.Delete(folder, true);
        }

        private string[] Listed()
        {
            return workspace.Intray.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Select(n => n.Text).ToArray();
        }

        [Fact]
        public void TheInTrayListsTheUsersEntriesAndFolderFilesAndOpensThemAmongThePages()
        {
            Assert.Equal(new[] { "Quarterly report", folder + @"\scans", "scan1.tif" }, Listed());
            TreeNode entry = workspace.Intray.Nodes[0];
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(workspace.Intray, new object[] { new TreeNodeMouseClickEventArgs(entry, MouseButtons.Left, 2, 0, 0) });
            ListBox pages = workspace.Controls.OfType<ListBox>().Single();
            Assert.Equal("Figures attached.", File.ReadAllText((string)pages.SelectedItem));
        }

        [Fact]
        public void AFileArrivingInAnInTrayFolderIsListed()
        {
            File.WriteAllText(Path.Combine(folder, "scans", "scan2.tif"), "page");
            for (int i = 0; i < 100 && !Listed().Contains("scan2.tif"); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.Contains("scan2.tif", Listed());
        }
    }

    /// <summary>A plug-in as the parts write them: it keeps what the host gives it, and fills in and saves the save form it is handed.</summary>
    public class TestPlugin : IPlugin, IDMSUIFunctions, IIntegrateMDIWithoutRibbon, IPluginWithUI, IFormIntercepter
    {
        public PluginProperties PluginProperties { get { return new PluginProperties { Name = "Test", MenuText = "Test Module", HasUI = true }; } }
        public string HostStartupPath { set { } }
        public string UniqueID { get { return "{5E1F0C2A-7A44-4C55-9E43-7A0D8C1B2E31}"; } }
        public System.Collections.Generic.HashSet<ProductType> SupportedProducts { get { return null; } }
        public DMSUIFunctionalities UISideFunctions { get; set; }
        public IMDIWithToolStrip IntegratedWith { get; private set; }
        public Form SetUp { get; private set; }

        public void Integrate(IMDIWithToolStrip mdi) { IntegratedWith = mdi; }
        public object CreateInstance() { return new Form(); }

        public void SetupForm(Form form)
        {
            SetUp = form;
            ISaveForm save = form as ISaveForm;
            if (save != null)
                form.Shown += delegate
                {
                    save.ControlsPanel.Controls["__cnt_Number"].Text = "42";
                    ((Button)save.SaveXButton).PerformClick();
                };
        }
    }
}
