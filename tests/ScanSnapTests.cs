using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.ScanSnap;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>ScanSnapConfig as the Modules menu opens it (CreateInstance, then shown), on a database of each test's own.</summary>
    public class ScanSnapTests : IDisposable
    {
        private readonly string database = TestSettings.NewDatabase("scn");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly Collection<string> codes = new Collection<string>();
        private readonly UserManager users = new UserManager();

        public ScanSnapTests()
        {
            host.Initialize(Auth(database));
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            CoreSingletonManager.CoreGlobals.Current_User = users.Get(SOLRIFENTableManager.AdminUsername);
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(folder));
            foreach (string name in new[] { "ann", "bob" })
            {
                IUser user = new User(0, name, name, false, false, name, "");
                users.Add(ref user);
            }
            SOLRIFENMessage.Responder = (message, code) => { codes.Add(code); return DialogResult.OK; };
        }

        public void Dispose()
        {
            SOLRIFENMessage.Responder = null;
            host.DropDatabase(database);
            Directory.Delete(folder, true);
        }

        private static DataHostAuthentication Auth(string db)
        {
            return new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = db };
        }

        private static Form Open()
        {
            Form form = (Form)new ScanSnapConfig().CreateInstance();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private Collection<string> Rows()
        {
            IDataReader reader = null;
            host.GetRecords(ref reader, "__SCN_Settings");
            Collection<string> rows = new Collection<string>();
            using (reader)
                while (reader.Read())
                    rows.Add(reader["UserId"] + "=" + reader["ScanPath"]);
            return rows;
        }

        private Collection<IUserIntrayPath> Trays(string name)
        {
            return new UserIntrayPathManager().Get(users.Get(name).ID);
        }

        [Fact]
        public void SavingMyPathMakesTheFolderAndReplacesTheUsersRow()
        {
            int admin = CoreSingletonManager.CoreGlobals.Current_User.ID;
            for (int i = 0; i < 2; i++)
            {
                Form form = Open();
                Find<Button>(form, "_btn_save").PerformClick();
                Assert.True(form.IsDisposed);
            }

            string path = Path.Combine(folder, @"ScanSnap\admin");
            Assert.Equal(new[] { admin + "=" + path }, Rows());
            Assert.True(Directory.Exists(Path.Combine(folder, "ScanSnap", "admin")));
        }

        [Fact]
        public void SavingASharedPathGivesEachOtherUserAnIntrayPath()
        {
            Form form = Open();
            Assert.Equal(new[] { "ann", "bob" }, Find<ListBox>(form, "_lst_users").Items.Cast<IUser>().Select(u => u.Username));
            Find<RadioButton>(form, "_rad_shared").Checked = true;
            Find<Button>(form, "_btn_save").PerformClick();

            string path = Path.Combine(folder, @"ScanSnap\admin_ScanSnapShared");
            Assert.True(Directory.Exists(Path.Combine(folder, "ScanSnap", "admin_ScanSnapShared")));
            Assert.Equal(path, Trays("ann").Single().Path);
            Assert.Equal(path, Trays("bob").Single().Path);
            Assert.Empty(Trays(SOLRIFENTableManager.AdminUsername));
            Assert.EndsWith("=" + path, Rows().Single());

            form = Open();
            Find<RadioButton>(form, "_rad_shared").Checked = true;
            string chosen = Path.Combine(folder, "share"); // as the browse button sets it
            Find<Control>(form, "_txt_shared_path").Text = chosen;
            Find<Button>(form, "_btn_save").PerformClick();
            Assert.EndsWith("=" + chosen, Rows().Single());
            Assert.True(Directory.Exists(chosen));
        }

        [Fact]
        public void RemovingAUserTakesOnlyThatUserOffTheShare()
        {
            string path = Path.Combine(folder, @"ScanSnap\admin_ScanSnapShared");
            UserIntrayPathManager trays = new UserIntrayPathManager();
            foreach (string name in new[] { "ann", "bob" })
            {
                IUserIntrayPath tray = new UserIntrayPath(users.Get(name).ID, path, "");
                trays.Add(ref tray);
            }

            Form form = Open();
            ListBox list = Find<ListBox>(form, "_lst_users");
            list.SelectedIndex = 0;
            list.ContextMenuStrip.Items[0].PerformClick();

            Assert.Empty(Trays("ann"));
            Assert.Single(Trays("bob"));
            form.Close();
        }

        [Fact]
        public void MissingTablesThatCannotBeMadeShowScn02AndCloseTheForm()
        {
            IDataHost nowhere = new SOLRIFEN.MySQL.HostManager();
            nowhere.Initialize(Auth(TestSettings.NewDatabase("none")));
            CoreSingletonManager.CoreGlobals.Current_Host = nowhere;

            Form form = Open();

            Assert.Equal(new[] { "SCN02" }, codes);
            Assert.True(form.IsDisposed);
        }
    }
}
