using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SOLRIFEN.Barcode;
using SOLRIFEN.Barcode.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using Xunit;
using ZXing;
using ZXing.Common;

namespace SOLRIFEN.Tests
{
    /// <summary>
    /// Barcode (001) as the program joins it: the set-up tool from the main window's Modules menu
    /// and the "Barcode Jobs" tool-strip item, on a database of each test's own. The pages are made
    /// here (ZXing.Net writes their Code 39 barcodes) and "scanned" through the scanner stand-in.
    /// </summary>
    public class BarcodeTests : IDisposable
    {
        /// <summary>Where the invoice and amount barcodes of the form sit, and a place no field has.</summary>
        private static readonly Point Top = new Point(100, 100), Bottom = new Point(100, 400), Elsewhere = new Point(420, 750);
        private static readonly (string, Point)[] Sample = { ("INV00017", Top), ("00000017", Bottom) };

        private readonly string database = TestSettings.NewDatabase("bar");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly Collection<string> messages = new Collection<string>();
        private readonly DMSUIFunctionalities ui;
        private readonly ICabinet cabinet;
        private MainWindow window;
        private int scans;

        public BarcodeTests()
        {
            host.Initialize(new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = database });
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(folder));
            CoreSingletonManager.CoreGlobals.Current_Resource_Manager = new ResourceManager();
            ui = new DMSUIFunctionalities(null, host, new Collection<IPlugin> { new BarcodeManager(), new BarcodeUI() }, CoreSingletonManager.CoreGlobals.Current_User,
                Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            Session.Current = ui;
            SOLRIFENMessage.Responder = (message, code) => { messages.Add(code + ":" + message); return DialogResult.No; };

            FieldManager fields = new FieldManager();
            cabinet = new CabinetManager().CreateCabinet(0, "Invoices", "Invoices", "", CabinetState.Public, true, DateTime.Now, 1, new Collection<IField>
            {
                fields.CreateField(0, 0, "Invoice", "Invoice No", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.ShortText, 20, ""),
                fields.CreateField(0, 0, "Customer", "Customer", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.ShortText, 20, ""),
                fields.CreateField(0, 0, "Amount", "Amount", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.Number, 0, "")
            });
            new CabinetManager().Add(ref cabinet, false);
            cabinet = new CabinetManager().Get(cabinet.ID, true);
        }

        public void Dispose()
        {
            window?.Dispose();
            Environment.SetEnvironmentVariable("SOLRIFEN_SCANNER_FOLDER", null);
            SOLRIFENMessage.Responder = null;
            Session.Current = null;
            host.DropDatabase(database);
            Directory.Delete(folder, true);
        }

        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private IField Field(string name)
        {
            return cabinet.Fields.Single(f => f.Name == name);
        }

        /// <summary>
        /// Puts the pages, each a white page with its Code 39 barcodes, in a new folder of the scanner
        /// stand-in; as PNG, which keeps the job's template image small enough for MariaDB's TEXT.
        /// </summary>
        private string[] Load(params (string text, Point at)[][] pages)
        {
            string scanner = FileSystem.CreateFolder(Path.Combine(folder, "scanner" + ++scans));
            Environment.SetEnvironmentVariable("SOLRIFEN_SCANNER_FOLDER", scanner);
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.CODE_39, Options = new EncodingOptions { Width = 300, Height = 80, Margin = 10, PureBarcode = true } };
            return pages.Select((codes, i) =>
            {
                string path = Path.Combine(scanner, i + ".png");
                using (Bitmap page = new Bitmap(850, 1100, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        foreach (var code in codes)
                            using (Bitmap bars = writer.Write(code.text))
                                g.DrawImageUnscaled(bars, code.at);
                    }
                    page.Save(path, ImageFormat.Png);
                }
                return path;
            }).ToArray();
        }

        /// <summary>The main window of the program with the part's plug-ins set going.</summary>
        private MainWindow Main()
        {
            window?.Dispose();
            window = new MainWindow(ui);
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>Modules > Barcode: the set-up tool opened in the main window.</summary>
        private BarcodeUI OpenSetupTool()
        {
            window.ModulesMenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Barcode").PerformClick();
            return window.MdiChildren.OfType<BarcodeUI>().Last();
        }

        /// <summary>Installs the tables with the set-up tool and saves a job assigning the sample's barcodes to Invoice and Amount.</summary>
        private void AddJob(BarcodeJob.BatchMode mode, BarcodeJob.BatchSource source, string sourceid = "")
        {
            Main();
            BarcodeUI form = OpenSetupTool();
            Find<Button>(form, "_btn_setup_bridge").PerformClick();
            form.Close();
            BarcodeJob job = new BarcodeJob { Title = "Invoices " + mode, Mode = mode, Source = source, CabinetID = cabinet.ID, SourcePathOrID = sourceid };
            BarcodeManager manager = new BarcodeManager { UISideFunctions = ui };
            string sample = Load(Sample)[0];
            job.TemplateImage = Image.FromFile(sample);
            Rectangle[] places = manager.ReadBarcodes(sample).Select(b => b.Rectangle).OrderBy(r => r.Y).ToArray();
            job.FieldAssignments.Add(new BarcodeJobAssignment(job.ID, Field("Invoice").ID, places[0]));
            job.FieldAssignments.Add(new BarcodeJobAssignment(job.ID, Field("Amount").ID, places[1]));
            manager.AddJob(job);
        }

        /// <summary>A new main window, its "Barcode Jobs" item clicked: the workspace the job opened.</summary>
        private Workspace RunJob()
        {
            Main();
            Pump(() => window.ToolStrip.Items.OfType<ToolStripDropDownButton>().Any(b => b.Text == "Barcode Jobs"));
            ToolStripDropDownButton jobs = window.ToolStrip.Items.OfType<ToolStripDropDownButton>().Single(b => b.Text == "Barcode Jobs");
            jobs.DropDownItems[0].PerformClick();
            return window.MdiChildren.OfType<Workspace>().Single();
        }

        /// <summary>The documents filed, in order, as their page count and their Invoice, Customer and Amount values.</summary>
        private string[] Filed()
        {
            DataTable values = new CabinetDynamicManager().Get(cabinet.Name, new Collection<SearchParameter>());
            return values.Rows.Cast<DataRow>().OrderBy(r => r["__DMSID"].ToString()).Select(r =>
                new DocumentManager().Get(r["__DMSID"].ToString()).PageCount + ":" + r["Invoice"] + "|" + r["Customer"] + "|" + r["Amount"]).ToArray();
        }

        [Fact]
        public void TheSetupToolSavesAJobOnAScannedSampleAndShowsItAgain()
        {
            Main();
            BarcodeUI form = OpenSetupTool();
            Find<Button>(form, "_btn_setup_bridge").PerformClick();
            Assert.Contains("BRD08:Installation Successful!", messages);
            ListView cabinets = Find<ListView>(form, "_lvw_cabinet_list");
            Pump(() => cabinets.Items.Count == 1);
            cabinets.Items[0].Selected = true;

            Load(Sample);
            Find<Button>(form, "_btn_get_image").PerformClick();
            Assert.Equal("THERE ARE 2 READABLE BARCODES IN THE CURRENT FILE/IMAGE", Find<Label>(form, "_lbl_result").Text);
            Assert.Single(window.MdiChildren.OfType<ImageViewer>());
            ListView fields = Find<ListView>(form, "_lvw_cabinet_fields");
            fields.Items[2].Checked = true;
            Assert.StartsWith("BAR38:", messages.Last());
            fields.Items[2].Checked = false; // Mono's ListView keeps the check the handler refuses
            fields.Items[0].Checked = fields.Items[1].Checked = true;
            Find<TextBox>(form, "_txt_title").Text = "Invoices";
            Find<ComboBox>(form, "_cmb_mode").SelectedItem = "BatchLast";
            Find<ComboBox>(form, "_cmb_source").SelectedItem = "Scan";
            Find<Button>(form, "_btn_add_job").PerformClick();
            Assert.Equal("BUI01:Job Has Been Added", messages.Last());
            Find<Button>(form, "_btn_add_job").PerformClick(); // the save cleared the form
            Assert.StartsWith("BUI02:", messages.Last());

            BarcodeJob job = new BarcodeManager { UISideFunctions = ui }.GetJob("Invoices", true);
            Assert.Equal(new[] { Field("Invoice").ID, Field("Customer").ID }, job.FieldAssignments.Select(a => a.FieldID));
            Assert.Equal(new[] { Top.Y, Bottom.Y }, job.FieldAssignments.Select(a => a.Rectangle.Y / 100 * 100).OrderBy(y => y));
            ListView jobs = Find<ListView>(form, "_lvw_job");
            Pump(() => jobs.Items.Count == 1);
            jobs.Items[0].Selected = true;
            jobs.ContextMenuStrip.Items["_mnu_view"].PerformClick();
            Assert.Equal(2, window.MdiChildren.OfType<ImageViewer>().Count());
            Assert.Equal(new[] { true, true, false }, fields.Items.Cast<ListViewItem>().Select(i => i.Checked));
        }

        [Fact]
        public void ABarcodeJobFilesTheScannedBatchWithTheValuesOfItsBarcodes()
        {
            AddJob(BarcodeJob.BatchMode.BatchLast, BarcodeJob.BatchSource.Scan);
            Workspace workspace = RunJob();
            Load(new (string, Point)[0], new[] { ("INV00042", Top), ("00000042", Bottom), ("CUSTOMER", Elsewhere) });
            workspace.ScanMenu.PerformClick();
            Assert.Equal(new[] { "2:INV00042||42" }, Filed());
        }

        [Fact]
        public void EachFieldTakesTheBarcodeAtItsPlaceWhateverItHolds()
        {
            AddJob(BarcodeJob.BatchMode.MultiRead, BarcodeJob.BatchSource.Scan);
            Workspace workspace = RunJob();
            Load(new[] { ("00000077", Top), ("00000079", Elsewhere) }, new[] { ("00000078", Bottom) });
            workspace.ScanMenu.PerformClick();
            Assert.Equal(new[] { "1:00000077||", "1:||78" }, Filed());
        }

        [Theory]
        [InlineData(BarcodeJob.BatchMode.BatchFirst, "BPPBPB", "3,2")]
        [InlineData(BarcodeJob.BatchMode.MultiRead, "BPB", "1,1")]
        public void TheBatchModeSplitsTheScannedPagesIntoDocuments(BarcodeJob.BatchMode mode, string pages, string pagecounts)
        {
            AddJob(mode, BarcodeJob.BatchSource.Scan);
            Workspace workspace = RunJob();
            Load(pages.Select(p => p == 'B' ? Sample : new (string, Point)[0]).ToArray());
            workspace.ScanMenu.PerformClick();
            Assert.Equal(pagecounts, string.Join(",", Filed().Select(d => d.Split(':')[0])));
            Assert.Equal(pages.Count(p => p == 'P') * (mode == BarcodeJob.BatchMode.MultiRead ? 1 : 0), messages.Count(m => m.StartsWith("BAR68:")));
        }

        [Fact]
        public void AnIntrayJobFilesEachBatchOfTheChosenUsersIntray()
        {
            AddJob(BarcodeJob.BatchMode.BatchLast, BarcodeJob.BatchSource.UserIntray, ui.CurrentUser.ID.ToString());
            string[] pages = Load(new[] { ("INV00002", Top), ("00000002", Bottom) }, new (string, Point)[0], new[] { ("INV00001", Top), ("00000001", Bottom) });
            string[] batches = { "B2", "B1", "B1" };
            for (int i = 0; i < pages.Length; i++)
            {
                IIntray intray = new Intray { DocumentID = "D" + i, DocumentType = ".png", BatchID = batches[i], ToID = ui.CurrentUser.ID, Type = TrayType.Intray, FilePath = pages[i], Stamp = DateTime.Now };
                new IntrayManager().Add(ref intray, false);
            }
            Workspace workspace = RunJob();
            Load(new (string, Point)[0]);
            workspace.ScanMenu.PerformClick();
            Assert.Equal(new[] { "2:INV00001||1", "1:INV00002||2" }, Filed());
        }
    }
}
