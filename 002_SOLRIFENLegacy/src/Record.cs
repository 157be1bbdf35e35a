/*
 * Shows either a cabinet's search results or one record's attachments as pages in the _wsc_display
 * navigator, and opens viewer tabs from those lists. The constructor chosen sets the mode. The
 * constructors only store the item, or the cabinet and criteria, and Record_Load builds the
 * attachment page or runs Search after it has fetched the managers from UISideFunctions. Search
 * adds a Visible filter to the criteria (false in recycle view), has the form setup manager build
 * the pages, and replaces their open commands with "Open In Tab". In
 * recycle view, pages inserted later get Restore and Delete Completely buttons instead of their
 * own toolbar items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;

using System.Data.SqlClient;

using System.Windows.Forms;
using System.Collections.ObjectModel;
using SOLRIFEN.Core;
using SOLRIFEN.Components;
using SOLRIFEN.Shared;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Imaging.Components;
using SOLRIFEN.Pdf.Viewing;
using AxWMPLib;
using SOLRIFEN.Components.Toolkit;

namespace SOLRIFEN.Legacy
{
    public partial class Record : KryptonForm, ISearchResultForm, IDocumentViewerForm, IDMSUIFunctions
    {
        /// <summary>
        /// Set by _navigator_SelectedPageChanged from the Tag of the first item on a Bigview page's
        /// "_tsp_toolstrip".
        /// </summary>
        private ListViewItem _selected_item;
        /// <summary>
        /// Cabinet searched by Search; refresh reuses it, and complete deletes use its Name to
        /// remove the cabinet row.
        /// </summary>
        private ICabinet _cabinet;
        /// <summary>
        /// Record whose attachments are shown; its Tag must be a SlimDocument, whose ID names the
        /// attachment page "__cnt_pag_"+ID and its list view "__cnt_lvw_"+ID.
        /// </summary>
        private ListViewItem _item;
        /// <summary>
        /// Search appends its Visible filter to this same collection, so the caller's collection
        /// changes and refreshes reuse the filter.
        /// </summary>
        private Collection<SearchParameter> _criteria;
        /// <summary>
        /// Ends as the last page Search added; the refresh handler reloads that page's list view.
        /// </summary>
        private KryptonPageEx _current_page;
        /// <summary>
        /// Chooses the header text, the value of the Visible filter and whether Pages_Inserted is
        /// hooked.
        /// </summary>
        private bool _recycle_view;
        private DragManager _drag_manager;
        /// <summary>
        /// Looked up in UISideFunctions.Managers by the interface's full type name; the cast gives
        /// null if the registered object has another type.
        /// </summary>
        private IFormSetupManager _form_manager;
        private ISettingManager _setting_manager;

        /// <summary>
        /// Every other constructor chains here, so the header and navigator exist before any
        /// mode-specific work touches them.
        /// </summary>
        public Record()
        {
            InitializeComponent();
        }

        public Record(ListViewItem item)
            : this(item, false)
        {

        }
        /// <summary>
        /// Only stores state; Record_Load builds the attachment page, once UISideFunctions is set.
        /// </summary>
        public Record(ListViewItem item, bool recycle_view)
            : this()
        {
            _item = item;
            this._recycle_view = recycle_view;
        }
        public Record(ICabinet cabinet, Collection<SearchParameter> criteria)
            : this(cabinet, criteria, false)
        {

        }
        /// <summary>
        /// Only stores state; the search runs later from Record_Load.
        /// </summary>
        public Record(ICabinet cabinet, Collection<SearchParameter> criteria, bool recycle_view)
            : this()
        {

            _cabinet = cabinet;
            _criteria = criteria;
            this._recycle_view = recycle_view;

        }
        #region Properties
        public ListView ListView { get; private set; }
        public ToolStrip ToolStrip { get; private set; }
        public ToolStripButton DeleteToolButton { get; private set; }
        public ToolStripButton EditToolButton { get; private set; }
        public ToolStripButton OpenToolButton { get; private set; }
        public ToolStripButton OpenInTabToolButton { get; private set; }
        public ToolStripButton MailInTabToolButton { get; private set; }
        public ToolStripButton PrintInTabToolButton { get; private set; }
        public ToolStripButton ReminderInTabToolButton { get; private set; }
        public ToolStripButton RefreshInTabToolButton { get; private set; }
        public ToolStripButton SetInTabToolButton { get; private set; }
        public new ContextMenuStrip ContextMenu { get; private set; }
        public MenuItem OpenMenuItem { get; private set; }
        public MenuItem OpenInTabMenuItem { get; private set; }
        public MenuItem EditMenuItem { get; private set; }
        public MenuItem DeleteMenuItem { get; private set; }
        public MenuItem MailMenuItem { get; private set; }
        public MenuItem PrintMenuItem { get; private set; }
        public MenuItem ReminderMenuItem { get; private set; }
        public MenuItem RefreshMenuItem { get; private set; }
        public MenuItem SetMenuItem { get; private set; }
        public ICabinet Cabinet { get; private set; }
        public SlimDocument SelectedDocument { get; private set; }
        public StatusStrip StatusStrip { get; private set; }
        public Control ViewerX { get; private set; }
        public ToolStrip ToolStripX { get; private set; }
        public ToolStrip AttachmentStripX { get; private set; }
        public KryptonPageEx PageX { get; private set; }
        public SupportedFileTypeCategory DocumentTypeX { get; private set; }
        public ToolStripButton DeleteToolButtonX { get; private set; }
        public ToolStripButton EditToolButtonX { get; private set; }
        public ToolStripButton SaveToolButtonX { get; private set; }
        public ToolStripButton MailToolButtonX { get; private set; }
        public ToolStripButton PrintToolButtonX { get; private set; }
        public ToolStripButton ReminderToolButtonX { get; private set; }
        public ToolStripButton SetToolButtonX { get; private set; }
        public SlimDocument SlimDocument { get; private set; }
        public StatusStrip StatusStripX { get; private set; }
        public ToolStripButton HistoryToolButtonX { get; private set; }
        public DMSUIFunctionalities UISideFunctions { get; set; }
        #endregion
        #region Event Handlers
        /// <summary>
        /// The header icon comes from the shared resource bitmaps. Recycle view also replaces the
        /// designer's title and subtitle. The managers are fetched before Search, which needs the
        /// form setup manager.
        /// </summary>
        private void Record_Load(object sender, EventArgs e)
        {
            if (_recycle_view)
            {

                this._hdp_header.Icon =
                Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__recover"].GetHicon());
                this._hdp_header.Title = "Recover Records";
                this._hdp_header.SubTitle = "Restore or Completely Delete Records";
            }
            else
            _hdp_header.Icon =
                Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__document"].GetHicon());

            this.Icon = _hdp_header.Icon;
            this.SetupListDragManager();

            this._form_manager = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;
            this._setting_manager = UISideFunctions.Managers[typeof(ISettingManager).ToString()] as ISettingManager;
            if (_item != null)
                this.GetAttachments();
            else
                this.Search();

        }

        /// <summary>
        /// Raised by the form and by the attachment list view, which GetAttachmentRecords wires to
        /// it. The dropped paths arrive as a string array and are stored as attachments of _item.
        /// </summary>
        private void Record_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                this.SaveAttachements(files);
            }
        }
        /// <summary>
        /// Only a file drop is accepted, as a copy. Any other data gets None, so Windows shows the
        /// no-drop cursor and DragDrop is not raised for it.
        /// </summary>
        private void Record_DragEnter(object sender, DragEventArgs e)
        {

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }
        private void Record_ResizeEnd(object sender, EventArgs e)
        {

        }
        private void Record_Shown(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Hooked only in recycle view, after Search has added its own pages, so it affects only
        /// pages inserted later. Every existing toolbar item is hidden, then Restore, a separator
        /// and Delete Completely are appended. Any exception is swallowed, so a page without a tool
        /// strip is left as it was.
        /// </summary>
        private void Pages_Inserted(object sender, TypedCollectionEventArgs<KryptonPage> e)
        {
            KryptonPageEx _page = e.Item as KryptonPageEx;
            if (_page != null)
            {
                try
                {
                    // A viewer page carries its record's list item in its first tool strip item.
                    ListViewItem item = _page.ToolStrip.Items[0].Tag as ListViewItem;

                    foreach (ToolStripItem itm in _page.ToolStrip.Items)
                        itm.Visible = false;

                    ToolStripButton tsd_completely = new ToolStripButton("", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__delete", 16, 16], this.DeleteItemCompletely);
                    tsd_completely.ToolTipText = "Delete Completely";
                    tsd_completely.Tag = item;
                    tsd_completely.Name = "_tsb_delete_completely";

                    ToolStripButton tsb_restore = new ToolStripButton("", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__recover", 16, 16], this.RestoreItem);
                    tsb_restore.ToolTipText = "Restore";
                    tsb_restore.Tag = item;
                    tsb_restore.Name = "_tsb_restore";

                    _page.ToolStrip.Items.Add(tsb_restore);
                    // ToolStrip creates a ToolStripSeparator when the item text is "-".
                    _page.ToolStrip.Items.Add("-");
                    _page.ToolStrip.Items.Add(tsd_completely);
                }
                catch { }
            }
        }
        #region Methods
        /// <summary>
        /// The named entries are collected first and removed afterwards, because removing items
        /// from ctm.Items while enumerating it would throw.
        /// </summary>
        private void ModifyContextMenu(ContextMenuStrip ctm, ListView listview)
        {

            Collection<ToolStripItem> list = new Collection<ToolStripItem>();

            foreach (ToolStripItem item in ctm.Items)
            {
                if (item.Name == "_mnu_preview" || item.Name == "_mnu_open" || item.Name == "_mnu_open_in_new_tab")
                    list.Add(item);
            }

            foreach (ToolStripItem item in list)
            {
                ctm.Items.Remove(item);
            }

            // Removes whatever is first once the named entries are gone; the menu must still hold
            // at least one item, or RemoveAt throws.
            ctm.Items.RemoveAt(0);

            ToolStripMenuItem mntOpenInTab = new ToolStripMenuItem("Open In Tab", null, this.Cabinet_Document_Open_In_Workspace);
            // The handler reads the list view back from this Tag, so the entry works with
            // whichever page's list it was built for.
            mntOpenInTab.Tag = listview;
            mntOpenInTab.Name = "_mnu_lgc_open_in_tab";

            ctm.Items.Insert(0, mntOpenInTab);

        }
        /// <summary>
        /// The buttons are hidden rather than removed, and are looked up by name; both must exist,
        /// or the indexer's null result throws.
        /// </summary>
        private void ModifyToolStripMenu(ToolStrip tsp, ListView listview)
        {
            tsp.Items["_tsb_open"].Visible = false;
            tsp.Items["_tsb_open_in_new_tab"].Visible = false;
        }
        /// <summary>
        /// The sender's Tag must be the ListView. After confirmation, each selected item loses its
        /// document record, then its cabinet row, then its file, in that order. An exception stops
        /// the loop with the earlier steps already done.
        /// </summary>
        private void DeleteCompletely(object sender, EventArgs e)
        {
            ListView _listview = (ListView)((ToolStripItem)sender).Tag;

            if (_listview.SelectedItems == null)
                return;

            if (_listview.SelectedItems.Count == 0)
                return;

            if (SOLRIFENMessage.ShowMessage("The record will be completely deleted from the system!!!\nDo you want to continue this process?", "SOLRIFEN 5", "Delete Record(s)", MessageResponseType.YesNo, false) == DialogResult.No)
                return;

            // Items are removed only after the loop, because removing them while enumerating
            // SelectedItems would change that collection.
            ArrayList remove_items = new ArrayList();

            SlimDocument doc = null;
            CabinetDynamicManager _cabinet_stuff = new CabinetDynamicManager();
            DocumentManager dm = new DocumentManager();

            foreach (ListViewItem _item in _listview.SelectedItems)
            {

                doc = _item.Tag as SlimDocument;

                Collection<SearchParameter> parameters = new Collection<SearchParameter>();
                // Matches the cabinet row whose __DMSID column equals the document ID.
                parameters.Add(new SearchParameter(new DataColumn("__DMSID"), doc.ID, ComparismType.Equal));

                dm.Delete(doc.ID);
                _cabinet_stuff.Delete(this._cabinet.Name, parameters);

                Shared.FileSystem.DeleteFile(doc.Path);

                _item.BackColor = Color.Red;
                remove_items.Add(_item);
            }

            foreach (object o in remove_items)
                ((ListViewItem)o).Remove();

            SOLRIFENMessage.ShowMessage("The record(s) have deleted from the system and will not appear here again when you refresh", "SOLRIFEN 5", "Delete Record(s)", MessageResponseType.Information, false);
        }
        /// <summary>
        /// Deletes the one record taken from the sender's Tag, in the same order as
        /// DeleteCompletely. Every failure, including one after confirmation, is swallowed
        /// silently, so a partial delete shows no message.
        /// </summary>
        private void DeleteItemCompletely(object sender, EventArgs e)
        {
            try
            {
                if (SOLRIFENMessage.ShowMessage("The record will be completely deleted from the system!!!\nDo you want to continue this process?", "SOLRIFEN 5", "Delete Record(s)", MessageResponseType.YesNo, false) == DialogResult.No)
                    return;

                ListViewItem _item = (ListViewItem)((ToolStripItem)sender).Tag;
                SlimDocument doc = _item.Tag as SlimDocument;
                CabinetDynamicManager _cabinet_stuff = new CabinetDynamicManager();
                DocumentManager dm = new DocumentManager();

                Collection<SearchParameter> parameters = new Collection<SearchParameter>();
                parameters.Add(new SearchParameter(new DataColumn("__DMSID"), doc.ID, ComparismType.Equal));

                dm.Delete(doc.ID);
                _cabinet_stuff.Delete(this._cabinet.Name, parameters);

                Shared.FileSystem.DeleteFile(doc.Path);

                // The navigator is found through the item's list view, so before the item leaves it.
                KryptonNavigator _tcr = _item.ListView.Parent.Parent.Parent as KryptonNavigator;

                _item.Remove();

                KryptonPage _tbp = _tcr.Pages["__cnt_pag_" + doc.ID];

                _tcr.Pages.Remove(_tbp);

                SOLRIFENMessage.ShowMessage("The record(s) have deleted from the system and will not appear here again when you refresh", "SOLRIFEN 5", "Delete Record(s)", MessageResponseType.Information, false);
            }
            catch { }
        }
        /// <summary>
        /// Shows the record taken from the sender's Tag again (Visible true) and takes it off the
        /// recycle list.
        /// </summary>
        private void RestoreItem(object sender, EventArgs e)
        {
            ListViewItem _item = (ListViewItem)((ToolStripItem)sender).Tag;
            SlimDocument doc = _item.Tag as SlimDocument;
            DataTable _visible = new DataTable("__Document");
            _visible.Columns.Add("Visible", typeof(bool));
            _visible.Rows.Add(true);

            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            parameters.Add(new SearchParameter(new DataColumn("ID"), doc.ID, ComparismType.Equal));
            CoreSingletonManager.CoreGlobals.Current_Host.UpdateRecord(ref _visible, parameters);

            _item.Remove();
        }
        /// <summary>
        /// The navigator is both a drag target and the receiver of page-drag notifications, which
        /// lets tabs be dragged between targets known to the manager.
        /// </summary>
        private void SetupListDragManager()
        {
            _drag_manager = new DragManager();
            _drag_manager.DragTargetProviders.Add(_wsc_display);
            _wsc_display.DragPageNotify = _drag_manager;
        }
        private void GetData()
        {
        }
        /// <summary>
        /// Each call adds another RefreshButtonClicked handler, removed when the form is disposed.
        /// The Hashtable maps the cabinet ID to its criteria, and the manager returns the filled
        /// pages. Layout is suspended while the pages are added.
        /// </summary>
        void Search()
        {
            this._form_manager = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;
            this._form_manager.RefreshButtonClicked += new EventHandler(_setuper_RefreshButtonClicked);

            Collection<ICabinet> _list = new Collection<ICabinet>();
            Hashtable _hash = new Hashtable();

            // In normal view this filters on Visible = true; in recycle view it filters on Visible
            // = false, so only records with Visible false are listed.
            this._criteria.Add(new SearchParameter("Visible", !this._recycle_view, ComparismType.Equal));
            _hash.Add(this._cabinet.ID, this._criteria);
            _list.Add(this._cabinet);

            Collection<KryptonPageEx> pages = _form_manager.CreateRecordPageAndFillData(_list, _hash);
            this._wsc_display.SuspendLayout();
            foreach (KryptonPageEx _page in pages)
            {
                ListView _listview = _page.Viewer as ListView;
                this._current_page = _page;
                // Suppresses the list view's "_listview_doubleclick" handler, so double-clicking
                // no longer runs it.
                this.UnRegisterDoubleClick(_listview);
                this.ModifyContextMenu(((ListView)_page.Viewer).ContextMenuStrip, _listview);
                this.ModifyToolStripMenu(_page.ToolStrip, _listview);
                this._wsc_display.Pages.Add(_page);
            }
            this._wsc_display.ResumeLayout();

            // Hooked after the loop, so Pages_Inserted never sees the search pages themselves.
            if (_recycle_view)
                this._wsc_display.Pages.Inserted += new TypedHandler<KryptonPage>(Pages_Inserted);
        }
        private void UnRegisterDoubleClick(ListView listview)
        {
            new EventSuppressor(listview, "_listview_doubleclick").Suppress();
        }
        #endregion
        #region Eventhandlers
        /// <summary>
        /// The sender's Tag is the list view, and the navigator is its third parent. Each call adds
        /// another SelectedPageChanged subscription. One viewer page is built per selected item,
        /// using a temp copy from DocumentMapManager. A page with the same name replaces the
        /// existing one, which is then disposed. Exceptions are only logged.
        /// </summary>
        private void Cabinet_Document_Open_In_Workspace(object sender, EventArgs e)
        {
            try
            {
                ListView _listview = (ListView)((ToolStripMenuItem)sender).Tag;
                KryptonNavigator _pages = (KryptonNavigator)_listview.Parent.Parent.Parent;
                _pages.SelectedPageChanged += _navigator_SelectedPageChanged;

                Collection<ListViewItem> _items = new Collection<ListViewItem>();
                // One slot per selected item; ctr advances even when an item's Tag is not a
                // SlimDocument, so slot i always matches the i-th selected item.
                KryptonPageEx[] _krp_pages = new KryptonPageEx[_listview.SelectedItems.Count];
                int ctr = 0;
                foreach (ListViewItem l in _listview.SelectedItems)
                {
                    SlimDocument doc = l.Tag as SlimDocument;
                    if (doc != null)
                    {
                        SupportedFileTypeCategory supported = SOLRIFENFileType.GetSupportedFileTypeCategory(doc.Type);
                        // For an unsupported type the file is copied to a fresh temp path with the
                        // type appended, for example "tmp3F.tmp" + ".docx", and opened in its own
                        // program; the item gets no tab.
                        if (supported == SupportedFileTypeCategory.Unknown)
                        {
                            string otherFile = System.IO.Path.GetTempFileName() + doc.Type;
                            System.IO.File.Copy(doc.Path, otherFile);
                            System.Diagnostics.Process.Start(otherFile);
                            ctr++;
                            continue;
                        }

                        // A record still in the legacy store is shown from a temp copy, any other
                        // from its own file.
                        string _file = doc.Path;
                        Collection<string> keys;
                        if (new DocumentMapManager().Get(doc.ID) != null)
                            new DocumentMapManager().GetTempFile(doc.ID, out _file, out keys);
                        _krp_pages[ctr] = this._form_manager.CreateViewerPage(_file, l.Text, l, 0, supported);
                    }
                    ctr++;
                }

                KryptonPageEx[] final_result = _krp_pages.Where(p => p != null).ToArray();

                _pages.SuspendLayout();

                // GetLowerBound(0) is 0 for this array, so the loop visits every slot in selection
                // order.
                for (int i = final_result.GetLowerBound(0); i <= final_result.GetUpperBound(0); i++)
                {
                    // Pages are keyed by name; an open tab for the same document is removed and
                    // disposed before the new page is added.
                    KryptonPage existing = _pages.Pages[final_result[i].Name];
                    if (existing != null)
                    {
                        _pages.Pages.Remove(existing);
                        existing.Dispose();
                    }
                    _pages.Pages.Add(final_result[i]);
                }

                _pages.ResumeLayout(true);

                for (int i = final_result.GetLowerBound(0); i <= final_result.GetUpperBound(0); i++)
                {
                    // Each page is selected in turn so its viewer is shown before it loads; the
                    // last page stays selected.
                    _pages.SelectedPage = final_result[i];
                    _pages.ResumeLayout(true);


                    Bigview _viewer = final_result[i].Tag as Bigview;
                    PdfAcroViewer _pdfViewer = final_result[i].Tag as PdfAcroViewer;
                    AxWMPLib.AxWindowsMediaPlayer _playerViewer = final_result[i].Tag as AxWMPLib.AxWindowsMediaPlayer;


                    if (_pdfViewer != null)
                    {
                        // The PDF and media viewers keep their file path in Tag and load it only
                        // after their page has been shown.
                        _pdfViewer.LoadFile(_pdfViewer.Tag.ToString());
                    }
                    if (_playerViewer != null)
                    {
                        _playerViewer.URL = _playerViewer.Tag.ToString();
                    }
                }

            }
            catch (Exception err)
            {
                // The error is written to the file log with the method and time; the user sees
                // nothing.
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), err, DateTime.Now);
            }
        }
        private void Cabinet_Document_Open(object sender, EventArgs e)
        {
            try
            {
                // Works only when the sender is a ToolStripButton whose Tag is the list view; any
                // other sender throws and is logged.
                ListView _listvew = (ListView)((ToolStripButton)sender).Tag;
                this.OpenDocument(_listvew);
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }

        }

        /// <summary>
        /// Cabinets are cached per CabinetID, so each one is fetched at most once per call. A file
        /// of an incompatible type is copied to a new temp path with its type appended.
        /// </summary>
        private void OpenDocument(ListView _listvew)
        {
            Hashtable _cabinets = new Hashtable();

            foreach (ListViewItem _item in _listvew.SelectedItems)
            {
                SlimDocument _document = (SlimDocument)_item.Tag;
                // The Hashtable indexer returns null for a missing key, which triggers the fetch
                // below.
                ICabinet _this_cabinet = (ICabinet)_cabinets[_document.CabinetID];

                if (_this_cabinet == null)
                {
                    _this_cabinet = new CabinetManager().Get(_document.CabinetID, true);
                    _cabinets.Add(_this_cabinet.ID, _this_cabinet);
                }

                if (!SOLRIFENFileType.IsCompatibleType(_document.Type))
                {
                    string other_file = System.IO.Path.GetTempFileName() + _document.Type;
                    System.IO.File.Copy(_document.Path, other_file);

                }
            }
        }
        #endregion
        /// <summary>
        /// Only pages whose Tag is a Bigview update _selected_item. Any failure, such as a page
        /// without "_tsp_toolstrip", is swallowed and leaves the field unchanged.
        /// </summary>
        void _navigator_SelectedPageChanged(object sender, EventArgs e)
        {
            try
            {
                KryptonNavigator _navigator = sender as KryptonNavigator;

                if (_navigator != null)
                {
                    KryptonPage _page = _navigator.SelectedPage;
                    Bigview _viewer = _page.Tag as Bigview;

                    if (_viewer != null)
                    {
                        ToolStrip s = _page.Controls["_tsp_toolstrip"] as ToolStrip;
                        _selected_item = s.Items[0].Tag as ListViewItem;
                    }
                }
            }
            catch { }
        }
        private void _wsc_display_CloseAction(object sender, CloseActionEventArgs e)
        {
            KryptonNavigator _tabs = sender as KryptonNavigator;

            // With two pages open, closing one keeps the form open; with one page left, closing it
            // closes the whole window.
            if (!(_tabs.Pages.Count > 1))
                _tabs.FindForm().Close();
        }
        private void _setuper_RefreshButtonClicked(object sender, EventArgs e)
        {
            // Reloads the current page's list with the same cabinet and criteria, including the
            // Visible filter that Search added.
            this._form_manager.GetData((ListView)this._current_page.Viewer, this._cabinet, this._criteria);
        }
        /// <summary>
        /// The setup manager builds the attachment page for _item, and a page with the same name is
        /// replaced. The records load afterwards in the background.
        /// </summary>
        private void GetAttachments()
        {
            this._hdp_header.Title = "Attachments";
            this._hdp_header.SubTitle = "Document Attachments for Record " + this._item.Text;

            this._wsc_display.SuspendLayout();

            IFormSetupManager _setuper = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;
            KryptonPageEx _attachment_page = _setuper.CreateAttachmentsPage(this._item);

            if (this._wsc_display.Pages[_attachment_page.Name] != null)
                this._wsc_display.Pages.Remove(this._wsc_display.Pages[_attachment_page.Name]);

            this._wsc_display.Pages.Add(_attachment_page);

            this._wsc_display.ResumeLayout(true);

            this.GetAttachmentRecords();
        }
        /// <summary>
        /// The list view is found by the ID naming convention and opened to file drops. The worker
        /// queries the attachments off the UI thread. Because the worker is created here on the UI
        /// thread, RunWorkerCompleted runs back on it and can fill the list.
        /// </summary>
        private void GetAttachmentRecords()
        {
            SlimDocument _doc = _item.Tag as SlimDocument;

            ListView _listview = (ListView)this._wsc_display.Pages["__cnt_pag_" + _doc.ID].Controls["__cnt_lvw_" + _doc.ID];
            BackgroundWorker _worker = new BackgroundWorker();

            _listview.AllowDrop = true;

            _listview.DragDrop += new DragEventHandler(Record_DragDrop);
            _listview.DragEnter += new DragEventHandler(Record_DragEnter);
            _worker.DoWork += new DoWorkEventHandler(_attachment_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_attachment_worker_RunWorkerCompleted);
            // The helper carries the document ID and list view to the worker, and carries the
            // query result back.
            _worker.RunWorkerAsync(new SimpleResultHelper(_doc.ID, _listview));
        }
        /// <summary>
        /// Each dropped file becomes an attachment of _item's document in that document's cabinet.
        /// It is passed to Add by ref, and its ID is read afterwards to build the stored path.
        /// Example: dropping "invoice.pdf" lists the file with type "PDF DOCUMENT" and path
        /// IndexedPath\CabinetName\ID.pdf.
        /// </summary>
        private void SaveAttachements(string[] files)
        {
            SlimDocument _doc = (SlimDocument)_item.Tag;

            ListView _listview = (ListView)this._wsc_display.Pages["__cnt_pag_" + _doc.ID].Controls["__cnt_lvw_" + _doc.ID];

            AttachmentManager _manager = new AttachmentManager();

            ICabinet _cabinet = new CabinetManager().Get(_doc.CabinetID);

            foreach (string file in files)
            {
                IAttachment a = new Attachment("", Path.GetFileNameWithoutExtension(file), _doc.ID, DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, Path.GetExtension(file), 1);
                // The source path travels in Tag for the manager to use.
                a.Tag = file;
                _manager.Add(ref a, _cabinet.Name);

                ListViewItem _new_item = new ListViewItem(a.OriginalFilename);

                // Example: the type ".pdf" becomes "PDF" and then "PDF DOCUMENT".
                _new_item.SubItems.Add(a.Type.ToUpperInvariant().Replace(".", "") + " DOCUMENT");

                string path;

                // The extension is part of this path, and the SlimDocument below is built without
                // a separate type.
                path = CoreSingletonManager.CoreGlobals.Paths.IndexedPath + "\\" + _cabinet.Name + "\\" + a.ID + a.Type;

                _new_item.Tag = new SlimDocument(a.ID, path, _doc.CabinetID);

                _listview.Items.Add(_new_item);
            }
        }
        /// <summary>
        /// The parent document supplies the cabinet ID. All cabinets are loaded into a table keyed
        /// by ID so the cabinet's name can be looked up for the path. Each attachment becomes one
        /// list row with image index 0.
        /// </summary>
        private void _attachment_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SimpleResultHelper _helper = e.Result as SimpleResultHelper;
            IDocument _doc = new DocumentManager().Get(_helper.DocumentID);
            Collection<IAttachment> result = _helper.Result as Collection<IAttachment>;

            Hashtable ht = new Hashtable();
            foreach (ICabinet c in new CabinetManager().GetAll(false))
                ht.Add(c.ID, c);

            foreach (IAttachment record in result)
            {

                ListViewItem _new_item;

                _new_item = new ListViewItem(record.OriginalFilename);

                _new_item.SubItems.Add(record.Type.ToUpperInvariant().Replace(".", "") + " DOCUMENT");

                string path;

                // The extension is left off this path and passed instead as the SlimDocument's
                // fourth argument.
                path = CoreSingletonManager.CoreGlobals.Paths.IndexedPath + "\\" + ((ICabinet)ht[_doc.CabinetID]).Name + "\\" + record.ID;

                _new_item.Tag = new SlimDocument(record.ID, path, _doc.CabinetID, record.Type);
                _new_item.ImageIndex = 0;

                _helper.ListView.Items.Add(_new_item);
            }
        }
        /// <summary>
        /// Runs on a worker thread and only queries data; it touches no controls. Attachments are
        /// the rows whose BatchID equals the parent document's ID.
        /// </summary>
        void _attachment_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            SimpleResultHelper _argument = e.Argument as SimpleResultHelper;
            Collection<SearchParameter> _criteria = new Collection<SearchParameter>();

            _criteria.Add(new SearchParameter(new DataColumn("BatchID"), _argument.DocumentID, ComparismType.Equal));

            _argument.Result = new AttachmentManager().Get(_criteria);

            e.Result = _argument;
        }
    }
}
