using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Office;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>
    /// The Email Manager (010) as the start opens it, on a MariaDB database of each test's own with
    /// admin logged in, over a mail store of two Inbox mails: "Quarterly report" (unread, plain,
    /// with scan.png and notes.txt) and the older "Lunch" (read, HTML).
    /// </summary>
    public class OfficeTests : IDisposable
    {
        private const string Body = "Figures attached.";
        private readonly string database = TestSettings.NewDatabase("office");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string store;
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly TestPlugin plugin = new TestPlugin();
        private readonly Collection<string> messages = new Collection<string>();

        public OfficeTests()
        {
            host.Initialize(new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = database });
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(Path.Combine(folder, "data")));
            CoreSingletonManager.CoreGlobals.Current_Resource_Manager = new SOLRIFEN.ResourceManager();
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            Session.Current = new DMSUIFunctionalities(null, host, new Collection<IPlugin> { plugin }, CoreSingletonManager.CoreGlobals.Current_User,
                Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            SOLRIFENMessage.Responder = (message, code) => { messages.Add(code); return DialogResult.OK; };

            store = Path.Combine(folder, "store");
            Environment.SetEnvironmentVariable("SOLRIFEN_MAIL_STORE", store);
            string report = Mail("report", "Subject: Quarterly report\nFrom: Ann Smith\nEmail: ann@example.com\nDate: 2024-03-01 09:30\nSensitivity: Confidential\nUnread: yes\n\n" + Body);
            using (Bitmap bitmap = new Bitmap(20, 10))
                bitmap.Save(Path.Combine(report, "scan.png"), ImageFormat.Png);
            File.WriteAllText(Path.Combine(report, "notes.txt"), "notes");
            Mail("lunch", "Subject: Lunch\nFrom: Bob\nEmail: bob@example.com\nDate: 2024-02-01 12:00\nFormat: HTML\n\n<p>At noon?</p>");
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            SOLRIFENMessage.Responder = null;
            Session.Current = null;
            Environment.SetEnvironmentVariable("SOLRIFEN_MAIL_STORE", null);
            host.DropDatabase(database);
            CoreSingletonManager.CoreGlobals.Current_User = null;
            Directory.Delete(folder, true);
        }

        private string Mail(string name, string text)
        {
            string path = FileSystem.CreateFolder(Path.Combine(store, "Inbox", name));
            File.WriteAllText(Path.Combine(path, "mail.txt"), text);
            return path;
        }

        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 400 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(done());
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(object form, string handler, object sender = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        /// <summary>Opens the Email Manager as the Modules menu does and waits for the Inbox list.</summary>
        private OutlookManager Open()
        {
            OutlookManager manager = (OutlookManager)new OutlookManager().CreateInstance();
            Session.Show(manager, null);
            Pump(() => List(manager).Items.Count == 2);
            return manager;
        }

        private static ListView List(Form form)
        {
            return Field<ListView>(form, form is MailViewer ? "_lvw_attachment" : "_lvw_mails");
        }

        private static ListViewItem Item(OutlookManager manager, string subject)
        {
            return List(manager).Items.Cast<ListViewItem>().Single(item => item.Text == subject);
        }

        private static ICabinet Letters()
        {
            ICabinet cabinet = new CabinetManager().CreateCabinet(0, "Letters", "Letters", "", CabinetState.Active, true, DateTime.Now, 1,
                new Collection<IField> { new FieldManager().CreateField(0, 0, "Number", "Number", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.Number, 0, "") });
            return new CabinetManager().Add(ref cabinet);
        }

        private static IDocument Saved(ICabinet cabinet, int index = 0)
        {
            return new DocumentManager().Get(new Collection<SearchParameter> { new SearchParameter("CabinetID", cabinet.ID, ComparismType.Equal) })[index];
        }

        [Fact]
        public void BrowsesFiltersTogglesMovesAndDeletesMails()
        {
            OutlookManager manager = Open();
            Assert.Equal(new[] { "Quarterly report", "Lunch" }, List(manager).Items.Cast<ListViewItem>().Select(item => item.Text));
            Assert.Equal("Ann Smith - <ann@example.com>", Item(manager, "Quarterly report").SubItems[1].Text);

            Field<ComboBox>(manager, "_cmb_show_mails").SelectedItem = "UnRead";
            Pump(() => List(manager).Items.Count == 1);
            Item(manager, "Quarterly report").Selected = true;
            Call(manager, "_mnu_mark_as_read_Click");
            Assert.Contains("Unread: no", File.ReadAllText(Path.Combine(store, "Inbox", "report", "mail.txt")));

            Field<ComboBox>(manager, "_cmb_show_mails").SelectedItem = "ALL";
            Pump(() => List(manager).Items.Count == 2);
            Item(manager, "Quarterly report").Selected = true;
            Field<ToolStripMenuItem>(manager, "_mnu_move_to").DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "SentMail").PerformClick();
            Assert.True(File.Exists(Path.Combine(store, "SentMail", "report", "scan.png")));

            Item(manager, "Lunch").Selected = true;
            Call(manager, "_mnu_delete_Click");
            Assert.False(Directory.Exists(Path.Combine(store, "Inbox", "lunch")));
            Assert.Equal(0, List(manager).Items.Count);
        }

        [Fact]
        public void CreatesTheMailsCabinet()
        {
            OutlookManager manager = Open();
            ICabinet created = null;
            manager.CabinetCreated += e => created = e.Cabinet;

            Call(manager, "_btn_save_Click");

            ICabinet cabinet = new CabinetManager().Get("MAILS", true);
            Assert.Equal(new[] { "Subject", "From", "Date", "Sensitivity" }, cabinet.Fields.Select(field => field.Name));
            Assert.Equal(cabinet.ID, created.ID);
            Assert.Equal("Save To Mails Cabinet", Field<Control>(manager, "_btn_save").Text);
        }

        [Fact]
        public void SavesCheckedMailsToTheMailsCabinetAndDeletesThem()
        {
            OutlookManager manager = Open();
            Call(manager, "_btn_save_Click");
            foreach (ListViewItem item in List(manager).Items)
                item.Checked = true;
            Field<CheckBox>(manager, "_chk_delete_file").Checked = true;

            Call(manager, "_btn_save_Click");
            Pump(() => List(manager).Items.Count == 0);

            DataTable rows = new CabinetDynamicManager().Get("MAILS", new Collection<SearchParameter> { new SearchParameter("Subject", "Quarterly report", ComparismType.Equal) });
            Assert.Equal("ann@example.com", rows.Rows[0]["From"]);
            Assert.Equal("Confidential", rows.Rows[0]["Sensitivity"]);
            IDocument document = new DocumentManager().Get(rows.Rows[0]["__DMSID"].ToString());
            Assert.Equal(Body, File.ReadAllText(document.Tag.ToString()));
            Assert.Equal(new[] { "notes.txt", "scan.png" }, document.Attachments.Select(a => a.OriginalFilename).OrderBy(n => n));
            Assert.Empty(Directory.GetDirectories(Path.Combine(store, "Inbox")));
        }

        [Fact]
        public void SavesOneCheckedMailToAnotherCabinetThroughTheSaveForm()
        {
            OutlookManager manager = Open();
            ICabinet letters = Letters();
            KryptonContextMenuItem menu = new KryptonContextMenuItem { Tag = letters };
            foreach (ListViewItem item in List(manager).Items)
                item.Checked = true;
            Call(manager, "_cabinet_menu_Click", menu);
            Assert.Equal(new[] { "OLM034" }, messages);
            Assert.False(plugin.SetUp is ISaveForm);

            Item(manager, "Lunch").Checked = false;
            Call(manager, "_cabinet_menu_Click", menu);

            IDocument document = new DocumentManager().Get(((ISaveForm)plugin.SetUp).SlimDocument.ID);
            Assert.Equal(new[] { "notes.txt", "Quarterly report", "scan.png" }, document.Attachments.Select(a => a.OriginalFilename).OrderBy(n => n));

            // The viewer of a document with no file of its own shows its attachments, and opens each one.
            DocumentViewer viewer = new DocumentViewer(((ISaveForm)plugin.SetUp).SlimDocument);
            viewer.Show();
            KryptonNavigator pages = viewer.Controls.OfType<KryptonNavigator>().Single();
            ListView attachments = (ListView)((KryptonPageEx)pages.SelectedPage).Viewer;
            Assert.Equal(new[] { "notes.txt", "Quarterly report", "scan.png" }, attachments.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
            foreach (ListViewItem item in attachments.Items)
            {
                attachments.SelectedItems.Clear();
                item.Selected = true;
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(attachments, new object[] { EventArgs.Empty });
                Assert.True(File.Exists((string)((KryptonPageEx)pages.SelectedPage).Viewer.Tag));
            }
            Assert.Equal("notes", pages.Pages.Cast<KryptonPageEx>().Single(p => p.Text == "notes.txt").Viewer.Text);
        }

        [Fact]
        public void SendsCheckedMailsAndTheirAttachmentsToTheIntray()
        {
            OutlookManager manager = Open();
            bool refreshed = false;
            manager.NotifyIntrayRefresh += sender => refreshed = true;
            Item(manager, "Quarterly report").Checked = true;

            Call(manager, "_btn_send_to_tray_Click");
            Pump(() => refreshed);

            Collection<IIntray> trays = new IntrayManager().Get(CoreSingletonManager.CoreGlobals.Current_User.ID, TrayType.Mail);
            Assert.Equal(new[] { "Mail: Quarterly ...", "notes.txt", "scan.png" }, trays.Select(t => t.Title).OrderBy(t => t));
            Assert.Single(trays.Select(t => t.BatchID).Distinct());
            Assert.All(trays, t => Assert.True(File.Exists(t.FilePath)));
        }

        [Fact]
        public void ViewsAMailWithItsAttachmentsMergesThemStepsAndSaves()
        {
            OutlookManager manager = Open();
            Call(manager, "_btn_save_Click");
            ICabinet letters = Letters();
            Item(manager, "Quarterly report").Selected = true;
            Call(manager, "_mnu_open_Click");

            MailViewer viewer = Application.OpenForms.OfType<MailViewer>().Single();
            KryptonNavigator pages = Field<KryptonNavigator>(viewer, "_nav_navigator");
            Assert.Equal(Body, ((Control)pages.Pages[0].Tag).Text);
            Assert.Contains("Unread: no", File.ReadAllText(Path.Combine(store, "Inbox", "report", "mail.txt")));
            ListView attachments = List(viewer);
            Call(viewer, "_lvw_attachment_DoubleClick"); // with none chosen, opens nothing
            attachments.Items[1].Selected = true;
            Call(viewer, "_lvw_attachment_DoubleClick");
            Assert.Equal(new[] { "Main File", "scan.png" }, pages.Pages.Cast<KryptonPage>().Select(page => page.Text));
            Assert.NotNull(((KryptonPageEx)pages.Pages[1]).ToolStrip.Items["_tsb_close"]);

            attachments.Items[0].Selected = true;
            Field<ToolStripMenuItem>(viewer, "_mnu_save_all").DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Letters...").PerformClick();
            IDocument merged = Saved(letters);
            Assert.Equal(".tif", merged.Type);
            Assert.Equal("notes.txt", merged.Attachments.Single().OriginalFilename);

            ((ToolStripButton)((KryptonPageEx)pages.Pages[0]).ToolStrip.Items["_tsb_next"]).PerformClick();
            MailViewer next = Application.OpenForms.OfType<MailViewer>().Single();
            Assert.Contains("Lunch", next.Text);
            ((ToolStripSplitButton)((KryptonPageEx)Field<KryptonNavigator>(next, "_nav_navigator").Pages[0]).ToolStrip.Items["_tsb_save"]).PerformButtonClick();
            Assert.Equal("Lunch", new CabinetDynamicManager().Get("MAILS", new Collection<SearchParameter>()).Rows[0]["Subject"]);
        }

        [Fact]
        public void TheControlPanelOpensTheEmailManagerWithTheHostsFunctions()
        {
            ControlPanel panel = new ControlPanel { UISideFunctions = Session.Current };
            panel.Show();

            Field<Button>(panel, "_btn_go").PerformClick();

            OutlookManager manager = Application.OpenForms.OfType<OutlookManager>().Single();
            Assert.Same(Session.Current, manager.UISideFunctions);
            Pump(() => List(manager).Items.Count == 2);
        }
    }
}
