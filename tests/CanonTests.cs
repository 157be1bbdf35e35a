using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Microsoft.Win32;
using SOLRIFEN.Canon;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>The Canon P-150 part: P150Manager as the host opens it, the hand-off splash run from the command line, the background plug-in.</summary>
    public class CanonTests : IDisposable
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string database = TestSettings.NewDatabase("canon");
        private readonly string folder = Directory.CreateDirectory(FileSystem.GetTempFilename()).FullName;
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly UserManager users = new UserManager();
        private readonly UserIntrayPathManager trays = new UserIntrayPathManager();

        public CanonTests()
        {
            host.Initialize(new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = database });
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            IUser ann = new User(0, "ann", "ann", false, false, "ann", "");
            users.Add(ref ann);
        }

        public void Dispose()
        {
            host.DropDatabase(database);
            Directory.Delete(folder, true);
        }

        /// <summary>P150Manager as the host opens it: the loaded plug-in (given the startup folder) makes an instance that the session shows.</summary>
        private P150Manager Open()
        {
            Hashtable managers = new Hashtable { { typeof(IUserManager).ToString(), users }, { typeof(IUserIntrayPathManager).ToString(), trays } };
            Session.Current = new DMSUIFunctionalities(null, host, new Collection<IPlugin>(), users.Get(SOLRIFENTableManager.AdminUsername), managers, null);
            IPlugin plugin = new P150Manager();
            plugin.HostStartupPath = folder;
            P150Manager form = (P150Manager)((IPluginWithUI)plugin).CreateInstance();
            Session.Show(form, null);
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void SavingWritesTheOneTouchJobIntoTheRegistry()
        {
            const string canon = "Canon Electronics Inc.";
            RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            bool existed = software.OpenSubKey(canon) != null;
            try
            {
                P150Manager form = Open();
                Find<TextBox>(form, "_txt_shared_path").Text = "/scans/p150";
                Find<RadioButton>(form, "_rad_my_pictures").Checked = true;
                Find<Button>(form, "_btn_save").PerformClick();
                Assert.True(form.IsDisposed);

                RegistryKey job = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + canon + @"\DR-1610C2-OneTouch\Job11");
                Assert.Equal("/scans/p150", job.GetValue("save_path"));
                Assert.Equal(1, job.GetValue("mypicture"));
                Assert.Equal(200, job.GetValue("driv_ddpi"));
                Assert.Equal(new byte[] { 0 }, job.GetValue("driver0"));
                Assert.Equal("24-bit Color", job.GetValue("driv_smode"));
                Assert.Equal(0x19, Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + canon + @"\DR-1610C2-OneTouch\Jobs").GetValue("SMTP_PortNum"));
                Assert.NotNull(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + canon + @"\TouchDRL\General"));
                Assert.Null(software.GetValue("save_path"));
            }
            finally
            {
                if (!existed)
                    software.DeleteSubKeyTree(canon);
            }
        }

        [Fact]
        public void RemovingAListedPathTakesItFromTheUsersIntraysAndRefreshes()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Config"));
            File.WriteAllLines(Path.Combine(folder, "Config", "PATHS.MGF"), new[] { "/scans/a", "/scans/b" });
            foreach (IUser user in users.GetAll())
                foreach (string path in new[] { "/scans/a", "/scans/b" })
                {
                    IUserIntrayPath tray = new UserIntrayPath(user.ID, path, "");
                    trays.Add(ref tray);
                }
            P150Manager form = Open();
            int refreshed = 0;
            form.NotifyIntrayRefresh += sender => refreshed++;
            ListBox list = Find<ListBox>(form, "_lst_paths");
            Assert.Equal(new object[] { "/scans/a", "/scans/b" }, list.Items.Cast<object>());
            Assert.Equal("/scans/b", Find<TextBox>(form, "_txt_shared_path").Text);

            list.SelectedIndex = 0;
            list.ContextMenuStrip.Items[0].PerformClick();

            Assert.Equal(new object[] { "/scans/b" }, list.Items.Cast<object>());
            foreach (IUser user in users.GetAll())
                Assert.Equal("/scans/b", trays.Get(user.ID).Single().Path);
            Assert.Equal(1, refreshed);
            form.Close();
        }

        /// <summary>
        /// `mono SOLRIFEN.Canon.exe files…` in a program folder of its own whose SOLRIFEN.exe (holding
        /// the Session that Program.Main names) notes that it ran, with the program folder's SOLRIFEN.Shared loaded.
        /// </summary>
        [Fact]
        public void FilesOnTheCommandLineGoToTheInboxAndStartTheProgram()
        {
            string program = Directory.CreateDirectory(Path.Combine(folder, "program")).FullName;
            foreach (string pattern in new[] { "SOLRIFEN.Canon.exe", "SOLRIFEN.*.dll", "System.*.dll" })
                foreach (string file in Directory.GetFiles(Bin, pattern))
                    File.Copy(file, Path.Combine(program, Path.GetFileName(file)));
            string inbox = Path.Combine(folder, "inbox"), second = Path.Combine(folder, "second");
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(program, "Config")).FullName, "PATHS.MGF"), inbox + "\n" + second);
            CompilerParameters options = new CompilerParameters(new[] { "System.dll", Path.Combine(Bin, "SOLRIFEN.Shared.dll") }, Path.Combine(program, "SOLRIFEN.exe")) { GenerateExecutable = true };
            Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(options, "namespace SOLRIFEN { public static class Session { public static SOLRIFEN.Shared.DMSUIFunctionalities Start() { return null; } " +
                "static void Main() { System.IO.File.WriteAllText(System.Reflection.Assembly.GetEntryAssembly().Location + \".ran\", typeof(SOLRIFEN.Shared.DataSource).Assembly.GetName().Name); } } }").Errors.HasErrors);
            string scan = Path.Combine(folder, "scan1.tif");
            File.WriteAllText(scan, "page");

            ProcessStartInfo start = new ProcessStartInfo("mono", "SOLRIFEN.Canon.exe " + scan) { WorkingDirectory = program, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process canon = Process.Start(start))
                Assert.True(canon.WaitForExit(60000));
            string ran = Path.Combine(program, "SOLRIFEN.exe.ran");
            for (int i = 0; i < 100 && !(File.Exists(ran) && new FileInfo(ran).Length > 0); i++)
                System.Threading.Thread.Sleep(100);

            Assert.False(File.Exists(scan));
            Assert.Equal("page", File.ReadAllText(Path.Combine(inbox, "scan1.tif")));
            Assert.Equal("page", File.ReadAllText(Path.Combine(second, "scan1.tif")));
            Assert.Equal("SOLRIFEN.Shared", File.ReadAllText(ran));
        }

        [Fact]
        public void TheBackgroundWatcherIsAPlugInThatPassesOnFolderChanges()
        {
            Assert.Contains(typeof(BackgroundWatcher), typeof(P150Manager).Assembly.GetExportedTypes().Where(t => typeof(IPlugin).IsAssignableFrom(t)
                && typeof(IIntegrateMDIWithoutRibbon).IsAssignableFrom(t) && typeof(INotifyScanFileProcessed).IsAssignableFrom(t)));

            BackgroundWatcher watcher = new BackgroundWatcher(folder, "*.tif");
            Collection<string> seen = new Collection<string>();
            watcher.NotifyScanFileProcessed += e => { lock (seen) seen.Add(e.ChangeType + " " + Path.GetFileName(e.Name)); };
            watcher.Watch();
            File.WriteAllText(Path.Combine(folder, "page.tif"), "page");
            for (int i = 0; i < 100 && seen.Count == 0; i++)
                System.Threading.Thread.Sleep(100);

            lock (seen)
                Assert.Contains("Created page.tif", seen);
        }
    }
}
