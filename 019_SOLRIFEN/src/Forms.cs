/*
 * The host's own forms, plain WinForms built in code: the save form that files a document into a
 * cabinet, the document viewer, the search window listing a cabinet's documents, and the
 * workspace that scans and shows the user's in-tray. Each is handed to the IFormIntercepter
 * plug-ins before it is shown (Session.Intercept / Session.Show).
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Core;
using SOLRIFEN.Imaging;
using SOLRIFEN.Imaging.Components;
using SOLRIFEN.Imaging.Util;
using SOLRIFEN.Shared;

namespace SOLRIFEN
{
    /// <summary>Files the image file and attachments as a document of the cabinet, with the values typed in for its fields.</summary>
    public class SaveForm : Form, ISaveForm
    {
        private readonly string _imagefile;
        private readonly Collection<IAttachment> _attachments;
        private readonly bool _deletefiles;

        public SaveForm(ICabinet cabinet, string imagefile, Collection<IAttachment> attachments, bool deletefiles)
        {
            Cabinet = cabinet;
            _imagefile = imagefile;
            _attachments = attachments ?? new Collection<IAttachment>();
            _deletefiles = deletefiles;
            Text = "Save to " + cabinet.DisplayName;
            StartPosition = FormStartPosition.CenterParent;
            Panel input = new FormSetupManager().SetupInputPanel(cabinet, FormType.Save, false);
            input.Dock = DockStyle.Top;
            ControlsPanel = input.Controls[0];
            ClientSize = new Size(420, 120 + 30 * cabinet.Fields.Count);
            SaveXButton = new Button { Text = "Save" };
            ClearXButton = new Button { Text = "Clear" };
            CancelXButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            SaveXButton.Click += delegate { Save(); };
            ClearXButton.Click += delegate { foreach (IField field in Cabinet.Fields) ControlsPanel.Controls["__cnt_" + field.Name].Text = ""; };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.AddRange(new[] { CancelXButton, ClearXButton, SaveXButton });
            StatusStrip = new StatusStrip();
            StatusStrip.Items.Add(string.IsNullOrEmpty(imagefile) ? _attachments.Count + " attachment(s)" : Path.GetFileName(imagefile) + ", " + _attachments.Count + " attachment(s)");
            Controls.AddRange(new Control[] { input, buttons, StatusStrip });
            CancelButton = (IButtonControl)CancelXButton;
        }

        public SlimDocument SlimDocument { get; set; }
        public Control SaveXButton { get; private set; }
        public Control CancelXButton { get; private set; }
        public Control ClearXButton { get; private set; }
        public ICabinet Cabinet { get; private set; }
        public StatusStrip StatusStrip { get; private set; }
        public Control ControlsPanel { get; private set; }

        /// <summary>Files the document and closes the form with DialogResult.Yes; a value that doesn't fit its field is refused.</summary>
        public void Save()
        {
            Collection<DataParameter> items = new Collection<DataParameter>();
            try
            {
                foreach (IField field in Cabinet.Fields)
                {
                    string text = ControlsPanel.Controls["__cnt_" + field.Name].Text;
                    if (text.Length > 0)
                        items.Add(new DataParameter(field.Name, FormSetupManager.Value(field, text)));
                }
            }
            catch (FormatException)
            {
                SOLRIFENMessage.ShowMessage("A value does not fit its field.", "SAV01", Text, MessageResponseType.OK, SOLRIFENMessageBoxIcon.Error);
                return;
            }
            bool image = !string.IsNullOrEmpty(_imagefile);
            DocumentManager manager = new DocumentManager();
            IDocument document = manager.CreateDocument(null, Cabinet.ID, false, DateTime.Now, DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID,
                image ? Path.GetExtension(_imagefile) : "", image ? FileManager.GetPageCount(_imagefile) : 0);
            document.Tag = image ? _imagefile : null;
            document.Visible = true;
            document.DataItems = items;
            document.Attachments = _attachments;
            manager.Add(ref document);
            new ApplicationAuditManager().Add(new ApplicationAudit { Action = SOLRIFENAction.Save, EntityType = SOLRIFENEntityType.Document, TargetID = document.ID,
                Stamp = DateTime.Now, Status = ResultType.Success, UserID = CoreSingletonManager.CoreGlobals.Current_User.ID, Workstation = Environment.MachineName, WinUser = Environment.UserName });
            SlimDocument = new SlimDocument(document.ID, Convert.ToString(manager.Get(document.ID).Tag), Cabinet.ID, document.Type);
            if (_deletefiles)
            {
                if (image)
                    FileSystem.DeleteFile(_imagefile);
                foreach (IAttachment attachment in _attachments)
                    if (attachment.Tag is string)
                        FileSystem.DeleteFile((string)attachment.Tag);
            }
            DialogResult = DialogResult.Yes;
        }
    }

    /// <summary>One document in the viewer for its kind, with the viewer page's tool strip, and its attachments on a page beside it (opened by a double click).</summary>
    public class DocumentViewer : Form, IDocumentViewerForm
    {
        public DocumentViewer(SlimDocument document)
        {
            SlimDocument = document;
            Text = "Document " + document.ID;
            Size = new Size(800, 600);
            FormSetupManager manager = new FormSetupManager();
            KryptonPageEx page = manager.CreateViewerPage(document.Path, document.ID, null, 0, SOLRIFENFileType.GetSupportedFileTypeCategory(document.Type));
            KryptonPageEx attachments = manager.CreateAttachmentsPage(new ListViewItem(document.ID) { Tag = document });
            // An attachment's file lies beside its document's, named by its ID.
            foreach (IAttachment attachment in new AttachmentManager().Get(new Collection<SearchParameter> { new SearchParameter("BatchID", document.ID, ComparismType.Equal) }))
                ((ListView)attachments.Viewer).Items.Add(new ListViewItem(new[] { attachment.OriginalFilename, attachment.Type })
                    { Tag = new SlimDocument(attachment.ID, Path.Combine(Path.GetDirectoryName(document.Path), attachment.ID), document.CabinetID, attachment.Type) });
            KryptonNavigator navigator = new KryptonNavigator { Dock = DockStyle.Fill };
            navigator.Pages.Add(page);
            navigator.Pages.Add(attachments);
            if (!File.Exists(document.Path))
                navigator.SelectedPage = attachments;
            ViewerX = page.Viewer;
            ToolStripX = page.ToolStrip;
            StatusStripX = new StatusStrip();
            StatusStripX.Items.Add(document.Type + " " + document.Path);
            Controls.AddRange(new Control[] { navigator, StatusStripX });
        }

        public SlimDocument SlimDocument { get; private set; }
        public Control ViewerX { get; private set; }
        public ToolStrip ToolStripX { get; private set; }
        public StatusStrip StatusStripX { get; private set; }
    }

    /// <summary>The documents of a cabinet that match the search values typed in above them (all of them at first).</summary>
    public class SearchResultForm : Form, ISearchResultForm
    {
        private readonly KryptonPageEx _page;
        private readonly ToolStripStatusLabel _count = new ToolStripStatusLabel();

        public SearchResultForm(ICabinet cabinet, Collection<SearchParameter> criteria)
        {
            Cabinet = cabinet;
            Text = "Search " + cabinet.DisplayName;
            Size = new Size(800, 500);
            FormSetupManager manager = new FormSetupManager();
            SearchParameter visible = new SearchParameter("Visible", true, ComparismType.Equal);
            criteria.Add(visible);
            _page = manager.CreateRecordPageAndFillData(new Collection<ICabinet> { cabinet }, new Hashtable { { cabinet.ID, criteria } })[0];
            Panel input = manager.SetupInputPanel(cabinet, FormType.Search, false, true, "Search", "Clear", true);
            input.Dock = DockStyle.Top;
            manager.SearchButtonClicked += delegate
            {
                try
                {
                    Collection<SearchParameter> values = manager.ReadSearchParams(input, cabinet.Fields, FormType.Search);
                    criteria.Clear();
                    foreach (SearchParameter value in values)
                        criteria.Add(value);
                    criteria.Add(visible);
                    manager.GetData(ListView, cabinet, criteria);
                    Count();
                }
                catch (FormatException)
                {
                    SOLRIFENMessage.ShowMessage("A value does not fit its field.", "SRC01", Text, MessageResponseType.OK, SOLRIFENMessageBoxIcon.Error);
                }
            };
            manager.CancelButtonClicked += delegate { foreach (IField field in cabinet.Fields) input.Controls[0].Controls["__cnt_" + field.Name].Text = ""; };
            KryptonNavigator navigator = new KryptonNavigator { Dock = DockStyle.Fill };
            navigator.Pages.Add(_page);
            StatusStrip = new StatusStrip();
            StatusStrip.Items.Add(_count);
            Controls.AddRange(new Control[] { navigator, input, StatusStrip });
            Count();
        }

        private void Count() { _count.Text = ListView.Items.Count + " document(s)"; }

        private ToolStripButton Button(string name) { return ToolStrip.Items[name] as ToolStripButton; }

        public ListView ListView { get { return (ListView)_page.Viewer; } }
        public ToolStrip ToolStrip { get { return _page.ToolStrip; } }
        public ToolStripButton DeleteToolButton { get { return Button("_tsb_delete"); } }
        public ToolStripButton EditToolButton { get { return Button("_tsb_edit"); } }
        public ToolStripButton OpenToolButton { get { return Button("_tsb_open"); } }
        public ToolStripButton OpenInTabToolButton { get { return Button("_tsb_open_in_new_tab"); } }
        public ToolStripButton MailInTabToolButton { get { return Button("_tsb_mail"); } }
        public ToolStripButton PrintInTabToolButton { get { return Button("_tsb_print"); } }
        public ToolStripButton ReminderInTabToolButton { get { return Button("_tsb_reminder"); } }
        public ToolStripButton RefreshInTabToolButton { get { return Button("_tsb_refresh"); } }
        public ToolStripButton SetInTabToolButton { get { return Button("_tsb_set"); } }
        /// <summary>The list's context menu; the older MenuItem members below are not used by this window (null).</summary>
        public new ContextMenuStrip ContextMenu { get { return ListView.ContextMenuStrip; } }
        public MenuItem OpenMenuItem { get { return null; } }
        public MenuItem OpenInTabMenuItem { get { return null; } }
        public MenuItem EditMenuItem { get { return null; } }
        public MenuItem DeleteMenuItem { get { return null; } }
        public MenuItem MailMenuItem { get { return null; } }
        public MenuItem PrintMenuItem { get { return null; } }
        public MenuItem ReminderMenuItem { get { return null; } }
        public MenuItem RefreshMenuItem { get { return null; } }
        public MenuItem SetMenuItem { get { return null; } }
        public ICabinet Cabinet { get; private set; }
        public SlimDocument SelectedDocument { get { return ListView.SelectedItems.Count == 0 ? null : ListView.SelectedItems[0].Tag as SlimDocument; } }
        public StatusStrip StatusStrip { get; private set; }
    }

    /// <summary>
    /// Scans through the scanner (DeviceManager), lists and shows the pages scanned, and saves the
    /// chosen one into a cabinet; beside them the user's in-tray, whose files are opened among the pages.
    /// </summary>
    public class Workspace : Form, IScanWindow
    {
        private readonly ListBox _files = new ListBox { Dock = DockStyle.Left, Width = 260, HorizontalScrollbar = true };
        private readonly Bigview _viewer = new Bigview { Dock = DockStyle.Fill };

        public Workspace()
        {
            Text = "Workspace";
            Size = new Size(900, 600);
            ScanMenu = new ToolStripMenuItem("Scan", null, delegate { Scan(); });
            ScanButton = new ToolStripSplitButton("Scan", null, delegate { Scan(); });
            ScanButton.DropDownItems.Add(ScanMenu);
            ToolStripDropDownButton save = MainWindow.CabinetMenu(new ToolStripDropDownButton("Save to Cabinet"), cabinet =>
            {
                if (_files.SelectedItem != null)
                    ((ICommonDialog)Session.Current.Managers[typeof(ICommonDialog).ToString()]).LaunchSave(cabinet, MdiParent, (string)_files.SelectedItem, new Collection<IAttachment>(), false);
            });
            ToolStrip strip = new ToolStrip();
            strip.Items.AddRange(new ToolStripItem[] { ScanButton, save });
            // An in-tray file among the pages may be no image: the viewer then shows nothing.
            _files.SelectedIndexChanged += delegate { _viewer.CurrentFile = SOLRIFENFileType.IsCompatibleImageType(Path.GetExtension((string)_files.SelectedItem)) ? (string)_files.SelectedItem : null; };
            Intray.NodeMouseDoubleClick += (sender, e) => { if (e.Node.Tag is string) _files.SelectedIndex = _files.Items.Add(e.Node.Tag); };
            // A file arriving in one of the user's in-tray folders refreshes the list: Canon's BackgroundWatcher, found by name, watches each.
            Type watcher = Type.GetType("SOLRIFEN.Canon.BackgroundWatcher, SOLRIFEN.Canon");
            foreach (IUserIntrayPath tray in new UserIntrayPathManager().Get(CoreSingletonManager.CoreGlobals.Current_User.ID))
                if (watcher != null && Directory.Exists(tray.Path))
                {
                    // Mono watches no folder named with backslashes (MONO_IOMAP maps file access only).
                    INotifyScanFileProcessed folder = (INotifyScanFileProcessed)Activator.CreateInstance(watcher, tray.Path.Replace('\\', Path.DirectorySeparatorChar), "*");
                    NotifyScanFileProcessedEventHandler arrived = e => { if (IsHandleCreated) BeginInvoke((MethodInvoker)RefreshTrays); };
                    folder.NotifyScanFileProcessed += arrived;
                    FormClosed += delegate { folder.NotifyScanFileProcessed -= arrived; };
                    watcher.GetMethod("Watch").Invoke(folder, null);
                }
            RefreshTrays();
            Controls.AddRange(new Control[] { _viewer, _files, Intray, strip });
        }

        /// <summary>The current user's in-tray (IWorkspaceForm's Intray): each file is a node tagged with its path.</summary>
        public TreeView Intray { get; } = new TreeView { Dock = DockStyle.Left, Width = 220 };

        /// <summary>Lists the user's in-tray entries (sent to the in-tray or by mail), then each of the user's in-tray folders with its files.</summary>
        public void RefreshTrays()
        {
            IUser user = CoreSingletonManager.CoreGlobals.Current_User;
            Intray.Nodes.Clear();
            foreach (TrayType type in new[] { TrayType.Intray, TrayType.Mail })
                foreach (IIntray entry in new IntrayManager().Get(user.ID, type))
                    Intray.Nodes.Add(new TreeNode(entry.Title) { Tag = entry.FilePath });
            foreach (IUserIntrayPath tray in new UserIntrayPathManager().Get(user.ID))
            {
                TreeNode folder = Intray.Nodes.Add(tray.Path);
                if (Directory.Exists(tray.Path))
                    foreach (string file in Directory.GetFiles(tray.Path))
                        folder.Nodes.Add(new TreeNode(Path.GetFileName(file)) { Tag = file });
                folder.Expand();
            }
        }

        public event GenericObjectStatusEventHandler ImageAcquired;
        public event GenericObjectStatusEventHandler ImageOpened;
        public event GenericObjectStatusEventHandler ImageRegionSelected;
        public event GenericObjectStatusEventHandler ImageAnnotated;
        public event GenericObjectStatusEventHandler ImageDelete;
        public ToolStripSplitButton ScanButton { get; private set; }
        public ToolStripMenuItem ScanMenu { get; private set; }

        /// <summary>Each page scanned is listed and shown, and handed on through ImageAcquired (its SOLRIFENAcquireEventArgs as Generic).</summary>
        public void Scan()
        {
            using (DeviceManager device = new DeviceManager(""))
            {
                device.ImageAcquired += (sender, e) =>
                {
                    _files.SelectedIndex = _files.Items.Add(e.SavedFilename);
                    if (ImageAcquired != null)
                        ImageAcquired(this, new GenericObjectEventArgs(false, e));
                };
                device.Acquire(false);
            }
        }
    }
}
