/*
 * Watches a folder and passes every create, change, delete and rename on to
 * NotifyScanFileProcessed subscribers, and adds scan-mode items to a host window's tool strip and
 * status strip. A host constructs it with a folder and filter, subscribes to the events, then
 * calls Watch. Integrate sends the host window through a BackgroundWorker whose completion handler
 * does the strip changes. Mode is read only when those items are built, so it must be set before
 * Integrate. The remaining properties describe the plugin to the host: its identity, information
 * and supported products.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Reflection;
using System.Collections.Generic;

using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;

namespace SOLRIFEN.Canon
{
    public class BackgroundWatcher : IPlugin, IIntegrateMDIWithoutRibbon, IIntegrateMDIWithRibbon, INotifyIntrayRefresh, INotifyScanFileProcessed, IDMSUIFunctions
    {
        #region Attributes
        /// <summary>
        /// Only the two-argument constructor sets a folder and filter; with the parameterless one
        /// the watcher keeps its empty default path.
        /// </summary>
        private FileSystemWatcher _watcher;
        /// <summary>
        /// Read by CreateToolItems and the status label to choose texts and colors.
        /// </summary>
        private ScanMode mode;
        private string _host_startup_dir;
        NotifyTrayRefeshEventHandler _notify_intray_refresh;
        /// <summary>
        /// Backing delegate for NotifyScanFileProcessed; all four file-change handlers invoke it
        /// with the watcher's own event args.
        /// </summary>
        NotifyScanFileProcessedEventHandler _notify_scan_file_processed;
        #endregion

        #region Constructor
        public BackgroundWatcher()
        {
            this._watcher = new FileSystemWatcher();
        }
        public BackgroundWatcher(string path, string filter)
            : this()
        {
            this._watcher.Path = path;
            this._watcher.Filter = filter;
        }
        #endregion

        #region Properties
        public ScanMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each call attaches the handlers again, so calling Watch twice delivers every event
        /// twice. EnableRaisingEvents is set last so no event fires before all handlers are
        /// attached. No SynchronizingObject is set, so events arrive on thread-pool threads and
        /// subscribers that touch controls must marshal to the UI thread.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public void Watch()
        {
            _watcher.Changed += new FileSystemEventHandler(_watcher_Changed);
            _watcher.Deleted += new FileSystemEventHandler(_watcher_Deleted);
            _watcher.Created += new FileSystemEventHandler(_watcher_Created);
            _watcher.Renamed += new RenamedEventHandler(_watcher_Renamed);
            _watcher.Error += new ErrorEventHandler(_watcher_Error);
            _watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Forwards only when at least one subscriber is attached; the same pattern holds for the
        /// delete, rename and change handlers.
        /// </summary>
        private void _watcher_Created(object sender, FileSystemEventArgs e)
        {
            NotifyScanFileProcessedEventHandler handler = _notify_scan_file_processed;
            if (handler != null)
                handler(e);
            return;
        }

        private void _watcher_Deleted(object sender, FileSystemEventArgs e)
        {
            NotifyScanFileProcessedEventHandler handler = _notify_scan_file_processed;
            if (handler != null)
                handler(e);
            return;
        }

        /// <summary>
        /// RenamedEventArgs derives from FileSystemEventArgs, so subscribers get the new path in
        /// FullPath and can cast to read OldFullPath.
        /// </summary>
        private void _watcher_Renamed(object sender, RenamedEventArgs e)
        {
            NotifyScanFileProcessedEventHandler handler = _notify_scan_file_processed;
            if (handler != null)
                handler(e);
            return;
        }

        private void _watcher_Changed(object sender, FileSystemEventArgs e)
        {
            NotifyScanFileProcessedEventHandler handler = _notify_scan_file_processed;
            if (handler != null)
                handler(e);
            return;
        }
        /// <summary>
        /// Errors reported by the watcher are not passed on to subscribers.
        /// </summary>
        private void _watcher_Error(object sender, ErrorEventArgs e)
        {
        }

        /// <summary>
        /// Custom accessors keep subscribers in _notify_intray_refresh instead of a
        /// compiler-generated field.
        /// </summary>
        public event NotifyTrayRefeshEventHandler NotifyIntrayRefresh
        {
            add { _notify_intray_refresh += value; }
            remove { _notify_intray_refresh -= value; }
        }

        public event NotifyScanFileProcessedEventHandler NotifyScanFileProcessed
        {
            add { _notify_scan_file_processed += value; }
            remove { _notify_scan_file_processed -= value; }
        }

        /// <summary>
        /// Plugin's Properties
        /// </summary>
        public PluginProperties PluginProperties
        {
            // Builds a new PluginProperties on every read. Version follows this assembly's
            // version, and PassKey is computed again by SuperCryptor.Encrypt each time.
            get
            {
                PluginProperties pp = new PluginProperties();
                pp.Name = "" + ProductSettings.ProductName + " Canon P150 - Background Service";
                pp.Description = "Background FileSystem Watcher Tool";
                pp.Version = Assembly.GetExecutingAssembly().GetName().Version;
                pp.Link = ProductSettings.ProductPluginURL;
                pp.Author = ProductSettings.ProductCompany;
                pp.Image = null;
                pp.Type = PluginType.BackgroundService;
                pp.HasUI = false;
                pp.MenuText = "";
                pp.PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "SECRET_PLACEHOLDER");
                pp.GroupID = "{14965349-4044-4b05-A091-7A7F5DFDCF6F}";
                pp.GroupName = "Canon P150";
                return pp;
            }
        }

        public string HostStartupPath
        {
            // Outside code can only set the startup directory; the getter is private.
            private get { return _host_startup_dir; }
            set { _host_startup_dir = value; }
        }

        public string UniqueID
        {
            // Returns the same constant on every call, so the plugin's identity is fixed across
            // instances.
            get { return "{4C3AFDA0-B445-4a25-889B-69FA94506B7A}"; }

        }

        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                // A new set is built on each read, so a caller may change it without affecting
                // later reads.
                HashSet<ProductType> SupportedProducts = new HashSet<ProductType>();
                SupportedProducts.Add(ProductType.Office);
                SupportedProducts.Add(ProductType.Desktop);
                SupportedProducts.Add(ProductType.Enterprise);
                SupportedProducts.Add(ProductType.HealthCare);
                SupportedProducts.Add(ProductType.HighEducation);
                SupportedProducts.Add(ProductType.K12);

                return SupportedProducts;
            }
        }

        #region UI-Side Functionalities
        DMSUIFunctionalities UI;
        public DMSUIFunctionalities UISideFunctions
        {
            get
            {
                return UI;
            }
            set
            {
                UI = value;
            }
        }
        #endregion UI-Side Functionalities

        #region MDI Integation

        /// <summary>
        /// DoWork only hands the host window back as the result, so the real work happens in the
        /// completed handler. BackgroundWorker raises that handler on the calling thread when that
        /// thread has a Windows Forms synchronization context, so calling Integrate from the UI
        /// thread keeps the strip edits there.
        /// </summary>
        public void Integrate(IMDIWithToolStrip mdi)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_integration_worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            worker.RunWorkerAsync(mdi);
        }

        public void Integrate(IMDIWithRibbon mdi)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_integration_worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            worker.RunWorkerAsync(mdi);
        }

        private void _integration_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both casts are tried because the result is the original host object, which may
            // implement either interface; a null result leaves both null and nothing changes.
            IMDIWithToolStrip mdi_ts = e.Result as IMDIWithToolStrip;
            IMDIWithRibbon mdi_r = e.Result as IMDIWithRibbon;
            if (!(mdi_ts == null))
            {
                // Tool-strip items are added only when the C:\ drive root exists.
                if (Directory.Exists("C:\\"))
                {
                    mdi_ts.ToolStrip.Items.AddRange(CreateToolItems());
                    // Insert at index 4 needs at least four existing status-strip items; with
                    // fewer it throws ArgumentOutOfRangeException inside the completed handler.
                    mdi_ts.StatusStrip.Items.Insert(4, new ToolStripLabel(Mode == ScanMode.Disable ? "" : ""));
                }
            }

            if (!(mdi_r == null))
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and touches no controls, only passing the argument through
        /// to the result.
        /// </summary>
        private void _integration_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
        }

        /// <summary>
        /// Mode is read once here, so later changes to it do not update items already added.
        /// Example: with Mode = Enable the button reads "Enabled Direct Scan " and the label
        /// "Currently: ENABLE" in green; with Disable they read "Disabled Direct Scan " and
        /// "Currently: DISABLE" in red.
        /// </summary>
        private ToolStripItem[] CreateToolItems()
        {
            // The returned array holds the button, a separator and the status label, in that
            // order.
            ToolStripItem[] items = new ToolStripItem[3];
            ToolStripButton _item1 = new ToolStripButton(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} Direct Scan ", (Mode == ScanMode.Enable ? "Enabled" : "Disabled")));
            _item1.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            _item1.Alignment = ToolStripItemAlignment.Right;
            _item1.Click += new EventHandler(_item1_Click);

            ToolStripMenuItem _item3 = new ToolStripMenuItem("Launch P150 Manager");
            _item3.ToolTipText = "Launching P150 Manager";
            _item3.Click += new EventHandler(_item3_Click);

            ToolStripSeparator _item2 = new ToolStripSeparator();
            _item2.Alignment = ToolStripItemAlignment.Right;

            ToolStripLabel _item6 = new ToolStripLabel(String.Format(System.Globalization.CultureInfo.InvariantCulture, "Currently: {0}", Mode.ToString().ToUpperInvariant()));
            _item6.Alignment = ToolStripItemAlignment.Right;
            _item6.ToolTipText = "Scan Mode is " + Mode;
            // The label reuses the button's font family and size, made bold.
            _item6.Font = new Font(_item1.Font.FontFamily, _item1.Font.Size, System.Drawing.FontStyle.Bold);
            _item6.ForeColor = (Mode == ScanMode.Enable ? System.Drawing.Color.Green : System.Drawing.Color.Red);

            items[0] = _item1;
            items[1] = _item2;
            items[2] = _item6;
            return items;
        }
        void _item3_Click(object sender, EventArgs e)
        {
        }
        void _item1_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region Event Handlers
        /// <summary>
        /// Enable has the value 0, so a new watcher's Mode and any zero-valued ScanMode mean
        /// Enable.
        /// </summary>
        public enum ScanMode
        {
            Enable = 0x0,
            Disable = 0x1
        }
        #endregion
    }
}
