/*
 * Builds the pre-sync summary dialog. On load it reads the offline store's last sync date and
 * pulls document audit entries from both stores for the days since then. It then fills a grouped
 * list with per-action counts, one row per touched document, and the conflicts. An online-touched
 * document counts as a conflict when the offline store holds a document map for it. The data pass
 * fills shared fields (last audit per document, joined action names, raw audits, conflicts) that
 * the list-building methods only read, so it must run before them. On Continue, the chosen
 * document IDs are grouped by cabinet into SyncSaveHelper lists exposed as SyncOfflineData and
 * SyncOnlineData, and the dialog closes with DialogResult.Yes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Syncronize {
    /// <summary>
    /// Users and document maps are loaded once, at Load. The statistics themselves can be rebuilt
    /// many times through Refresh, and each rebuild replaces the per-window tables.
    /// </summary>
    public class Statistics : KryptonForm {
        private HeaderPanel _hdp_header;
        private ListView _lvw_statistics;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel _pan_buttons;
        private Label label1;
        private KryptonButton _btn_OK;
        private KryptonButton _btn_cancel;
        private Panel _pan_filla;
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Filled only by the OK handler, just before it sets DialogResult.Yes. It stays null after
        /// Cancel, or when the handler returns early to ask for a selection.
        /// </summary>
        internal Collection<SyncSaveHelper> SyncOfflineData { get; private set; }
        /// <summary>
        /// Always built from _newonline, the documents created or uploaded online in the window,
        /// whether or not there are conflicts.
        /// </summary>
        internal Collection<SyncSaveHelper> SyncOnlineData { get; private set; }

        internal IDataHost OnlineDataHost { get; set; }
        internal IDataHost OfflineDataHost { get; set; }

        /// <summary>
        /// Holds every document audit entry from each store in the window, one per entry rather
        /// than one per document. The per-action counts are taken from these sets, and each data
        /// pass replaces them.
        /// </summary>
        HashSet<IApplicationAudit> _onraw = new HashSet<IApplicationAudit>();
        HashSet<IApplicationAudit> _ofraw = new HashSet<IApplicationAudit>();

        ColumnHeader columnHeader4;
        private ContextMenuStrip _ctm_manage;
        private System.Windows.Forms.ToolStripMenuItem _mnu_select;
        private ToolStripSeparator _tss_select;
        private System.Windows.Forms.ToolStripMenuItem _mnu_refresh;
        private KryptonButton _btn_refersh;
        private System.Windows.Forms.ToolStripMenuItem _mnu_open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Offline rows the user picked, keyed by row text (the document ID) with the row as value.
        /// When it holds entries, only these offline documents are synced.
        /// </summary>
        Hashtable _selected = new Hashtable();
        /// <summary>
        /// The first New or Upload audit for each online document ID. Its keys are the online
        /// documents returned for syncing.
        /// </summary>
        Hashtable _newonline = new Hashtable();
        Hashtable _deletedoffline = new Hashtable();
        /// <summary>
        /// Online-touched document IDs that also have an offline document map, each mapped to its
        /// last online audit.
        /// </summary>
        Hashtable _conflicts = new Hashtable();

        /// <summary>
        /// For each document ID, the names of all its audit actions in query order, joined by
        /// newlines and shown as the row tooltip. The keys of these tables decide which detail rows
        /// are listed.
        /// </summary>
        Hashtable _onops = new Hashtable();
        Hashtable _ofops = new Hashtable();

        /// <summary>
        /// Offline document maps, DMSID to OriginalStamp, loaded once at Load. Having an entry here
        /// is what turns an online change into a conflict.
        /// </summary>
        Hashtable _dmaps = new Hashtable();
        /// <summary>
        /// Set when the maps could not be read, so a selection is then required before syncing.
        /// </summary>
        bool _dmaps_failed = false;
        /// <summary>
        /// For each document ID, the last audit entry seen for it. Its action picks the row's
        /// colour and icon.
        /// </summary>
        Hashtable _online = new Hashtable();
        Hashtable _offline = new Hashtable();
        /// <summary>
        /// Online users by ID, used for the user column. An ID that is not found gives an empty
        /// cell, because the format call turns a null argument into an empty string.
        /// </summary>
        Hashtable _users = new Hashtable();

        /// <summary>
        /// Distinct document counts per store, shown as Total Records and in the group headers.
        /// </summary>
        int _total_online = 0;
        int _total_offline = 0;

        private System.ComponentModel.IContainer components = null;

        public Statistics(IDataHost onlinehost, IDataHost offlinehost) {
            InitializeComponent();
            OnlineDataHost = onlinehost;
            OfflineDataHost = offlinehost;
        }

        /// <summary>
        /// The order matters. Users and document maps must be loaded before ProcessStatistics,
        /// because the conflict test reads _dmaps and the rows read _users.
        /// </summary>
        void Statistics_Load(object sender, System.EventArgs e) {
            this.Icon = Properties.Resources.syncro;
            _hdp_header.Icon = Properties.Resources.syncro;

            GetUsers();
            GetDocumentMaps();

            ProcessStatistics();
        }

        /// <summary>
        /// Turns a table keyed by document IDs into one SyncSaveHelper per cabinet of the given
        /// host. Each helper holds an __DMSID equality parameter for every listed document in that
        /// cabinet. Documents are looked up in OR batches, so 200 IDs give queries of 91, 91 and 18
        /// IDs.
        /// </summary>
        Collection<SyncSaveHelper> GetSyncData(Hashtable data, IDataHost host) {
            DocumentManager docs = new DocumentManager();
            docs.CustomDataHost = host;

            CabinetManager cabs = new CabinetManager();
            cabs.CustomDataHost = host;

            Collection<ICabinet> cabinets = cabs.GetAll(); // To get standard cabs

            Hashtable tmp = new Hashtable();
            // Every cabinet from GetAll(true) gets a helper keyed by its ID, with an empty
            // parameter list, so each found document can be routed by its CabinetID.
            foreach (ICabinet cab in cabs.GetAll(true))
                tmp.Add(cab.ID, new SyncSaveHelper(cab, new Collection<SearchParameter>()));
            
            Collection<SyncSaveHelper> table = new Collection<SyncSaveHelper>();
            Collection<SearchParameter> id_params = new Collection<SearchParameter>();

            foreach (string _id in data.Keys) {
                id_params.Add(new SearchParameter("ID", _id, ComparismType.Equal));
                // A batch is flushed once it reaches 91 IDs, which caps the size of each OR query.
                if (id_params.Count > 90) {
                    foreach (IDocument d in docs.Get(id_params, SearchUsing.OR))
                        try {
                            ((SyncSaveHelper)tmp[d.CabinetID]).SearchParameters.Add(
                                new SearchParameter("__DMSID", d.ID, ComparismType.Equal));
                        } catch {
                            // If a document's CabinetID has no helper, the cast yields null and
                            // the Add throws. The catch skips that document, so it is left out of
                            // the result.
                            continue;
                        }

                    // Clearing after each flush keeps an ID from being queried twice.
                    id_params.Clear();
                }
            }

            // Queries the IDs left over after the last full batch (none asks for every document).
            if (id_params.Count > 0)
            foreach (IDocument d in docs.Get(id_params, SearchUsing.OR))
                try {
                    ((SyncSaveHelper)tmp[d.CabinetID]).SearchParameters.Add(
                        new SearchParameter("__DMSID", d.ID, ComparismType.Equal));
                } catch {
                    continue;
                }

            // Only cabinets that received at least one document are returned.
            foreach (SyncSaveHelper ssh in tmp.Values)
                if (ssh.SearchParameters.Count > 0)
                    table.Add(ssh);

            return table;
        }

        /// <summary>
        /// Rebuilds everything from fresh audit queries; Refresh runs this too.
        /// </summary>
        void ProcessStatistics() {
            GetDataStatistics();

            // The conflict warning panel is hidden at most once, and the form shrinks by the
            // panel's height so the list keeps its size.
            if (_conflicts.Count <= 0 && _pan_filla.Visible) {
                _pan_filla.Visible = false;
                this.Height -= _pan_filla.Height;
            }

            // Rows are cleared before rebuilding so that a refresh does not duplicate them.
            _lvw_statistics.Items.Clear();
            LoadStatistics();
        }

        /// <summary>
        /// Builds the summary group first: a blank row, online counts, offline counts, then the
        /// conflict total with padding rows. After that it adds one detail group each for online
        /// documents, offline documents and conflicts. Rows refer to icons by their index in
        /// GetImageList, so the image list is set before any row is added.
        /// </summary>
        void LoadStatistics() {
            _lvw_statistics.Font = new Font("Tahoma", 8, FontStyle.Bold);
            _lvw_statistics.ForeColor = Color.Gray;
            _lvw_statistics.HeaderStyle = ColumnHeaderStyle.None;
            _lvw_statistics.SmallImageList = GetImageList();
            _lvw_statistics.ShowItemToolTips = true;

            ListViewGroup header = CreateMainStatisticsGroup();
            _lvw_statistics.Items.Add(new ListViewItem(string.Empty, header));

            ProcessOnlineItems(header);
            ProcessOfflineItems(header);
            ProcessConflicts(header);

            AddOnlineDocuments();
            AddOfflineDocuments();
            AddConflicts();

            // Sizing runs after all rows exist, so each column fits its widest cell.
            foreach (ColumnHeader header_c in _lvw_statistics.Columns)
                header_c.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// The offline store keeps the last sync time as a serialized DateTime under
        /// LastSyncronizationDate. With no such setting the window starts today. The stored value
        /// must be a byte array, otherwise the cast throws.
        /// </summary>
        DateTime GetLastSyncronizationDate() {
            SystemSettingManager setting = new SystemSettingManager();
            setting.CustomDataHost = this.OfflineDataHost;

            ISystemSetting date = setting.Get("LastSyncronizationDate");

            if (date != null)
                return Serializer.Deserialize<DateTime>((byte[])(object)date.Value);

            return DateTime.Now;
        }

        /// <summary>
        /// Users come from the online host only. Hashtable.Add throws if two users share an ID.
        /// </summary>
        void GetUsers() {
            UserManager users = new UserManager();
            users.CustomDataHost = this.OnlineDataHost;

            Collection<IUser> user_c = users.GetAll(false, false);

            foreach (IUser user in user_c) _users.Add(user.ID, user);
        }

        /// <summary>
        /// Filters on whole days, because Stamp is compared with date-only strings from
        /// ToShortDateString. The upper bound is moved on by one day so that all entries from the
        /// day of "to" are included: with from on day D and to on day E, the filter is D &lt;=
        /// Stamp &lt;= E+1. Only document audits are returned.
        /// </summary>
        Collection<IApplicationAudit> GetRecordsWorkedOn(DateTime from, DateTime to, IDataHost host) {
            ApplicationAuditManager audits = new ApplicationAuditManager();
            audits.CustomDataHost = host;

            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            parameters.Add(new SearchParameter("Stamp", from.ToShortDateString(), ComparismType.GreaterThanOrEqualTo, true));
            parameters.Add(new SearchParameter("Stamp", to.AddDays(1).ToShortDateString(), ComparismType.LessThanOrEqualTo, true));
            parameters.Add(new SearchParameter("EntityType", (int)SOLRIFENEntityType.Document, ComparismType.Equal));

            Collection<IApplicationAudit> logs = audits.Get(parameters);
            return logs;
        }

        ListViewGroup CreateMainStatisticsGroup() {
            // The key "0" keeps this summary group apart from the detail groups "1" to "3".
            ListViewGroup head = new ListViewGroup("0", "Main Staticstics - Since Last Syncronization");
            _lvw_statistics.Groups.Add(head);

            return head;
        }

        /// <summary>
        /// Rows rely on this index order: 0 spacer, 1 new, 2 document, 3 delete, 4 warning, 5
        /// online, 6 offline, 7 recover, 8 apply, 9 deletedoffline, 10 newonline. Inserting an
        /// image shifts every later index.
        /// </summary>
        static ImageList GetImageList() {
            ImageList images = new ImageList();
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__spacer"]);
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__new"]);
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__document"]);
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__delete"]);
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__warning"]);
            images.Images.Add(SOLRIFEN.Syncronize.Properties.Resources.online);
            images.Images.Add(SOLRIFEN.Syncronize.Properties.Resources.offline);
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__recover"]);
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__apply"]);
            images.Images.Add(SOLRIFEN.Syncronize.Properties.Resources.deletedoffline);
            images.Images.Add(SOLRIFEN.Syncronize.Properties.Resources.newonline);

            return images;
        }

        /// <summary>
        /// Lists each conflict with its last online audit, resolving the user column against the
        /// online users. Rows are tagged "conflict", which keeps the Open and Select menu items
        /// hidden for them.
        /// </summary>
        void AddConflicts() {
            ListViewGroup group = new ListViewGroup("3",
                                                    string.Format("Conflicts  \t[{0}]", _conflicts.Count));
            _lvw_statistics.Groups.Add(group);

            foreach (string key in _conflicts.Keys) {
                IApplicationAudit audit = (IApplicationAudit)_conflicts[key];
                ListViewItem row = new ListViewItem(key, 4);
                row.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", _users[audit.UserID]));
                row.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", audit.WinUser));
                row.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", audit.Workstation));

                row.Group = group;
                row.IndentCount = 1;
                row.Tag = "conflict";
                row.ForeColor = Color.Red;
                row.Font = new Font("Verdana", 8f, FontStyle.Regular);

                _lvw_statistics.Items.Add(row);
            }
        }

        /// <summary>
        /// Adds one row per offline document ID, taken from the keys of _ofops. The icon and colour
        /// come from the last offline audit, and the tooltip lists every action. The "offline" tag
        /// is what makes Select and Open available on the row.
        /// </summary>
        void AddOfflineDocuments() {
            ListViewGroup group = new ListViewGroup("2",
                                                    string.Format("Offline Data \t[{0}]", _total_offline));
            _lvw_statistics.Groups.Add(group);

            foreach (string key in _ofops.Keys) {
                IApplicationAudit audit = (IApplicationAudit)_offline[key];
                ListViewItem item = new ListViewItem(key, 6);
                item.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", _users[audit.UserID]));
                item.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", audit.WinUser));
                item.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", audit.Workstation));

                item.ToolTipText = _ofops[key].ToString();
                item.Group = group;
                item.IndentCount = 1;
                item.Tag = "offline";
                // Only a final Delete is greyed and given the deleted-offline icon; every other
                // last action, delete-like or not, stays red.
                if (audit.Action == SOLRIFENAction.Delete) {
                    item.ForeColor = Color.Gray;
                    item.ImageIndex = 9;
                }
                else
                    item.ForeColor = Color.Red;

                item.Font = new Font("Verdana", 7f, FontStyle.Regular);

                _lvw_statistics.Items.Add(item);
            }
        }

        /// <summary>
        /// Adds one row per online document ID, taken from the keys of _onops. Colour and font come
        /// from the last online audit, and the tooltip lists every action.
        /// </summary>
        void AddOnlineDocuments() {
            ListViewGroup group = new ListViewGroup("1", string.Format("Online Data \t[{0}]", _total_online));
            _lvw_statistics.Groups.Add(group);

            foreach (string key in _onops.Keys) {
                IApplicationAudit audit = (IApplicationAudit)_online[key];
                ListViewItem item = new ListViewItem(key, 5);
                item.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", _users[audit.UserID]));
                item.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", audit.WinUser));
                item.SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", audit.Workstation));

                item.ToolTipText = _onops[key].ToString();
                item.Group = group;
                item.IndentCount = 1;
                item.Tag = "online";
                if (audit.Action == SOLRIFENAction.Delete)
                    item.ForeColor = Color.Gray;
                else
                    item.ForeColor = Color.Green;

                // Only a document whose last online action was New is bold with the new-online
                // icon. A New followed by other actions does not count here.
                if (audit.Action == SOLRIFENAction.Save) {
                    item.Font = new Font("Verdana", 7f, FontStyle.Bold);
                    item.ImageIndex = 10;
                }
                else
                    item.Font = new Font("Verdana", 7f, FontStyle.Regular);

                _lvw_statistics.Items.Add(item);
            }
        }

        /// <summary>
        /// Appends the conflict total to the summary group, followed by three blank rows as spacing
        /// before the detail groups.
        /// </summary>
        void ProcessConflicts(ListViewGroup _g0) {
            ListViewItem item0 = new ListViewItem("Total Conflicts", 4);
            item0.SubItems.Add(_conflicts.Count.ToString());
            item0.Group = _g0;

            _lvw_statistics.Items.Add(item0);
            _lvw_statistics.Items.Add(new ListViewItem(string.Empty, _g0));
            _lvw_statistics.Items.Add(new ListViewItem(string.Empty, _g0));
            _lvw_statistics.Items.Add(new ListViewItem(string.Empty, _g0));
        }

        /// <summary>
        /// Counts offline audit entries, not documents, by action type. A document modified three
        /// times adds 3 to Modified but only 1 to the total, so the sub-counts can exceed the
        /// total. Download counts as Restored, and LogicUndelete falls in the delete group. Actions
        /// not listed here are not counted.
        /// </summary>
        void ProcessOfflineItems(ListViewGroup _g0) {
            int _total_nd = 0;
            int _total_md = 0;
            int _total_dd = 0;
            int _total_rs = 0;

            foreach (IApplicationAudit audit in _ofraw)
                switch (audit.Action) {
                    case SOLRIFENAction.Save:
                    case SOLRIFENAction.Upload:
                        _total_nd++;
                        break;
                    case SOLRIFENAction.Delete:
                    case SOLRIFENAction.Remove:
                    case SOLRIFENAction.LogicDelete:
                    case SOLRIFENAction.LogicUndelete:
                    case SOLRIFENAction.DeleteAttachment:
                    case SOLRIFENAction.DeleteContents:
                    case SOLRIFENAction.LogicDeleteAttachment:
                    case SOLRIFENAction.LogicDeleteContents:
                        _total_dd++;
                        if (!_deletedoffline.Contains(audit.TargetID))
                            _deletedoffline.Add(audit.TargetID, audit);
                        break;
                    case SOLRIFENAction.Update:
                    case SOLRIFENAction.UpdateRights:
                    case SOLRIFENAction.SetContents:
                        _total_md++;
                        break;
                    case SOLRIFENAction.Download:
                        _total_rs++;
                        break;
                    case SOLRIFENAction.Conflict:
                        break;
                    case SOLRIFENAction.Login:
                        break;
                    case SOLRIFENAction.Logout:
                        break;
                    case SOLRIFENAction.ClearLogs:
                        break;
                    case SOLRIFENAction.DBSwitch:
                        break;
                    case SOLRIFENAction.Syncronize:
                        break;
                    case SOLRIFENAction.EmailSent:
                        break;
                }

            // The total shown is the distinct document count from the data pass, not the sum of
            // the lines below it.
            ListViewItem item1 = new ListViewItem("Total Records - Offline", 0);
            item1.SubItems.Add(_total_offline.ToString());
            ListViewItem item2 = new ListViewItem("New", 1);
            item2.SubItems.Add(_total_nd.ToString());
            item2.IndentCount = 2;
            ListViewItem item3 = new ListViewItem("Modified", 2);
            item3.SubItems.Add(_total_md.ToString());
            item3.IndentCount = 2;
            ListViewItem item4 = new ListViewItem("Deleted", 3);
            item4.SubItems.Add(_total_dd.ToString());
            item4.IndentCount = 2;
            ListViewItem item5 = new ListViewItem("Restored", 7);
            item5.SubItems.Add(_total_rs.ToString());
            item5.IndentCount = 2;

            // The separator and blank rows space the offline block from the next one.
            ListViewItem item8 = new ListViewItem("-------", 0);
            item8.SubItems.Add("-------");
            item8.IndentCount = 2;

            ListViewItem item9 = new ListViewItem(string.Empty, 0);
            item9.SubItems.Add(string.Empty);

            ListViewItem[] items = { item1, item2, item3, item4, item5, item8, item9 };

            foreach (ListViewItem item in items)
                item.Group = _g0;

            _lvw_statistics.Items.AddRange(items);
        }

        /// <summary>
        /// Counts the online entries the same way as the offline pass. It also records every New or
        /// Upload target in _newonline, keeping the first entry, and that table decides which
        /// online documents get synced.
        /// </summary>
        void ProcessOnlineItems(ListViewGroup _g0) {
            int _total_nd = 0;
            int _total_md = 0;
            int _total_dd = 0;
            int _total_rs = 0;

            foreach (IApplicationAudit audit in _onraw)
                switch (audit.Action) {
                    case SOLRIFENAction.Save:
                    case SOLRIFENAction.Upload:
                        _total_nd++;
                        if (!_newonline.Contains(audit.TargetID))
                            _newonline.Add(audit.TargetID, audit);
                        break;
                    case SOLRIFENAction.Delete:
                    case SOLRIFENAction.Remove:
                    case SOLRIFENAction.LogicDelete:
                    case SOLRIFENAction.LogicUndelete:
                    case SOLRIFENAction.DeleteAttachment:
                    case SOLRIFENAction.DeleteContents:
                    case SOLRIFENAction.LogicDeleteAttachment:
                    case SOLRIFENAction.LogicDeleteContents:
                        _total_dd++;
                        break;
                    case SOLRIFENAction.Update:
                    case SOLRIFENAction.UpdateRights:
                    case SOLRIFENAction.SetContents:
                        _total_md++;
                        break;
                    case SOLRIFENAction.Download:
                        _total_rs++;
                        break;
                    case SOLRIFENAction.Conflict:
                        break;
                    case SOLRIFENAction.Login:
                        break;
                    case SOLRIFENAction.Logout:
                        break;
                    case SOLRIFENAction.ClearLogs:
                        break;
                    case SOLRIFENAction.DBSwitch:
                        break;
                    case SOLRIFENAction.Syncronize:
                        break;
                    case SOLRIFENAction.EmailSent:
                        break;
                }

            ListViewItem item1 = new ListViewItem("Total Records - Online", 0);
            item1.SubItems.Add(_total_online.ToString());
            ListViewItem item2 = new ListViewItem("New", 1);
            item2.SubItems.Add(_total_nd.ToString());
            item2.IndentCount = 2;
            ListViewItem item3 = new ListViewItem("Modified", 2);
            item3.SubItems.Add(_total_md.ToString());
            item3.IndentCount = 2;
            ListViewItem item4 = new ListViewItem("Deleted", 3);
            item4.SubItems.Add(_total_dd.ToString());
            item4.IndentCount = 2;
            ListViewItem item5 = new ListViewItem("Restored", 7);
            item5.SubItems.Add(_total_rs.ToString());
            item5.IndentCount = 2;

            ListViewItem item8 = new ListViewItem("-------", 0);
            item8.SubItems.Add("-------");
            item8.IndentCount = 2;

            ListViewItem item9 = new ListViewItem(string.Empty, 0);
            item9.SubItems.Add(string.Empty);

            ListViewItem[] items = { item1, item2, item3, item4, item5, item8, item9 };

            foreach (ListViewItem item in items)
                item.Group = _g0;

            _lvw_statistics.Items.AddRange(items);
        }

        /// <summary>
        /// Fills _dmaps from the offline host. A repeated DMSID keeps the last stamp. Any failure is
        /// swallowed and noted in _dmaps_failed. The table is then left empty or partly filled, so
        /// fewer or no conflicts are found, and a selection is then required before syncing.
        /// </summary>
        internal void GetDocumentMaps() {
            try {
                DocumentMapManager dmaps = new DocumentMapManager();
                dmaps.CustomHost = this.OfflineDataHost;
                Collection<DocumentMap> table = dmaps.GetAll();

                foreach (DocumentMap map in table)
                    _dmaps[map.DMSID] = map.OriginalStamp;
            } catch { _dmaps_failed = true; }
        }

        /// <summary>
        /// The core data pass. It queries both stores over the same window, builds fresh tables,
        /// and swaps them into the fields at the end, so the list methods always see one consistent
        /// set.
        /// </summary>
        void GetDataStatistics() {
            DateTime start = GetLastSyncronizationDate();
            // Today is the end day; GetRecordsWorkedOn widens it to cover the whole of today.
            DateTime now = DateTime.Today;
            
            Collection<IApplicationAudit> online = GetRecordsWorkedOn(start, now, this.OnlineDataHost);
            Collection<IApplicationAudit> offline = GetRecordsWorkedOn(start, now, this.OfflineDataHost);
            
            Hashtable _net = new Hashtable();
            Hashtable _oft = new Hashtable();
            Hashtable _conf = new Hashtable();
            
            // These locals hide the fields of the same name and are copied into them through this.
            // at the end.
            Hashtable _onops = new Hashtable();
            Hashtable _ofops = new Hashtable();

            HashSet<IApplicationAudit> _onraw = new HashSet<IApplicationAudit>();
            HashSet<IApplicationAudit> _ofraw = new HashSet<IApplicationAudit>();

            foreach (IApplicationAudit audit in online) {
                // Later entries overwrite earlier ones, so each ID ends with its last audit in
                // query order.
                if (_net[audit.TargetID] == null)
                    _net.Add(audit.TargetID, audit);
                else
                    _net[audit.TargetID] = audit;

                // Action names build up per ID; for example, New then Modify gives "New\nModify".
                if (_onops[audit.TargetID] == null)
                    _onops.Add(audit.TargetID, audit.Action.ToString());
                else
                    _onops[audit.TargetID] = _onops[audit.TargetID].ToString() + "\n" + audit.Action.ToString();

                 _onraw.Add(audit);
            }

            foreach (IApplicationAudit audit in offline) {
                if (_oft[audit.TargetID] == null)
                    _oft.Add(audit.TargetID, audit);
                else
                    _oft[audit.TargetID] = audit;

                if (_ofops[audit.TargetID] == null)
                    _ofops.Add(audit.TargetID, audit.Action.ToString());
                else
                    _ofops[audit.TargetID] = _ofops[audit.TargetID].ToString() + "\n" + audit.Action.ToString();

                 _ofraw.Add(audit);
            }

            // An online-touched ID counts as a conflict only when the offline document maps hold a
            // non-null entry for it. Offline changes alone never make a conflict.
            foreach (string _dmsid in _net.Keys)
                if (_dmaps[_dmsid] != null)
                    if (_conf[_dmsid] == null)
                        _conf.Add(_dmsid, _net[_dmsid]);

            // The totals are distinct IDs per store.
            _total_offline = _oft.Count;
            _total_online = _net.Count;

            _offline = _oft;
            _online = _net;

            _conflicts = _conf;

            this._ofops = _ofops;
            this._onops = _onops;

            this._onraw = _onraw;
            this._ofraw = _ofraw;
        }

        /// <summary>
        /// Shows or hides Open, Select and their separators together. Refresh is never touched, so
        /// it stays visible.
        /// </summary>
        void HideSelect(bool hide) {
            _mnu_select.Visible = !hide;
            _tss_select.Visible = !hide;
            _mnu_open.Visible = !hide;
            toolStripSeparator1.Visible = !hide;
        }

        /// <summary>
        /// Only the first selected row decides the menu. Open and Select appear only for rows
        /// tagged "offline", and Select reads "Deselect" when that row's trimmed text is already in
        /// _selected.
        /// </summary>
        void _mnu_manage_Opening(object sender, CancelEventArgs e) {
            if (_lvw_statistics.SelectedItems == null) {
                HideSelect(true);
                return;
            }

            if (_lvw_statistics.SelectedItems.Count <= 0) {
                HideSelect(true);
                return;
            }

            ListViewItem item = _lvw_statistics.SelectedItems[0];
            if (item.Tag == null) {
                HideSelect(true);
                return;
            }

            if (item.Tag.ToString() != "offline") {
                HideSelect(true);
                return;
            }
            
            if (_selected.Contains(item.Text.Trim())) _mnu_select.Text = "Deselect"; else _mnu_select.Text = "Select";

            HideSelect(false);
        }

        /// <summary>
        /// Follows the menu text set when the menu opened and applies it to every selected row.
        /// Selecting gives a row the apply icon and a bold font one point smaller. Deselecting
        /// restores the offline icon and a regular font one point larger, so 7pt goes to 6pt bold
        /// and back to 7pt.
        /// </summary>
        void _mnu_select_Click(object sender, System.EventArgs e) {
            foreach (ListViewItem item in _lvw_statistics.SelectedItems) {
                Font font = item.Font;
                Font biger = new Font(font.FontFamily, font.Size - 1f, FontStyle.Bold);
                Font smaler = new Font(font.FontFamily, font.Size + 1f, FontStyle.Regular);
                if (_mnu_select.Text.ToLowerInvariant() == "select") {
                    if (_selected.Contains(item.Text)) continue;
                    _selected.Add(item.Text, item);
                    item.ImageIndex = 8;
                    item.Font = biger;
                }
                else {
                    _selected.Remove(item.Text);
                    item.ImageIndex = 6;
                    item.Font = smaler;
                }
            }
        }

        void _mnu_open_Click(object sender, System.EventArgs e) {
            foreach (ListViewItem item in _lvw_statistics.SelectedItems) {
                DocumentManager docs = new DocumentManager();
                docs.CustomDataHost = this.OfflineDataHost;

                IDocument doc = docs.Get(item.Text.Trim());
            }
        }

        /// <summary>
        /// With no conflicts, document maps loaded and nothing picked, every offline document touched
        /// in the window is synced. Otherwise a selection is required: with none, a message is shown and the dialog
        /// stays open with no result set. The online data is always the new or uploaded online
        /// documents.
        /// </summary>
        void _btn_OK_Click(object sender, System.EventArgs e) {
            if (_conflicts.Count <= 0 && _selected.Count <= 0 && !_dmaps_failed)
                SyncOfflineData = GetSyncData(_offline, this.OfflineDataHost);
            else {
                if (_selected.Count <= 0) {
                    SOLRIFENMessage.ShowMessage("Since there are conflicts, you have to select which records to syncronize", "STA021", "Select Records", MessageResponseType.OK, false);
                    return;
                }

                SyncOfflineData = GetSyncData(_selected, this.OfflineDataHost);
            }

            SyncOnlineData = GetSyncData(_newonline, this.OnlineDataHost);
            // Closes with Yes, not OK, and only after both collections are filled.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        void _btn_cancel_Click(object sender, System.EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Re-runs the data pass and rebuilds the list; the Refresh Statistics menu item uses this
        /// handler too. The user's selection table is not cleared.
        /// </summary>
        void _btn_refersh_Click(object sender, System.EventArgs e) {
            ProcessStatistics();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components owns the context menu and the header panel created with it, so disposing
            // it releases them.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statistics));
            this._lvw_statistics = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this._ctm_manage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_select = new System.Windows.Forms.ToolStripMenuItem();
            this._tss_select = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this._pan_buttons = new System.Windows.Forms.Panel();
            this._btn_refersh = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_OK = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_cancel = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.label1 = new System.Windows.Forms.Label();
            this._pan_filla = new System.Windows.Forms.Panel();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this._ctm_manage.SuspendLayout();
            this._pan_buttons.SuspendLayout();
            this._pan_filla.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lvw_statistics
            // 
            this._lvw_statistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this._lvw_statistics.ContextMenuStrip = this._ctm_manage;
            this._lvw_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_statistics.Location = new System.Drawing.Point(0, 54);
            this._lvw_statistics.Name = "_lvw_statistics";
            this._lvw_statistics.Size = new System.Drawing.Size(585, 306);
            this._lvw_statistics.TabIndex = 108;
            this._lvw_statistics.UseCompatibleStateImageBehavior = false;
            this._lvw_statistics.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 131;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 127;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 150;
            // 
            // _ctm_manage
            // 
            this._ctm_manage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_manage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_open,
            this.toolStripSeparator1,
            this._mnu_select,
            this._tss_select,
            this._mnu_refresh});
            this._ctm_manage.Name = "contextMenuStrip1";
            this._ctm_manage.Size = new System.Drawing.Size(163, 82);
            this._ctm_manage.Opening += new System.ComponentModel.CancelEventHandler(this._mnu_manage_Opening);
            // 
            // _mnu_open
            // 
            this._mnu_open.Name = "_mnu_open";
            this._mnu_open.Size = new System.Drawing.Size(162, 22);
            this._mnu_open.Text = "Open";
            this._mnu_open.Click += new System.EventHandler(this._mnu_open_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // _mnu_select
            // 
            this._mnu_select.Name = "_mnu_select";
            this._mnu_select.Size = new System.Drawing.Size(162, 22);
            this._mnu_select.Text = "Select";
            this._mnu_select.Click += new System.EventHandler(this._mnu_select_Click);
            // 
            // _tss_select
            // 
            this._tss_select.Name = "_tss_select";
            this._tss_select.Size = new System.Drawing.Size(159, 6);
            // 
            // _mnu_refresh
            // 
            this._mnu_refresh.Name = "_mnu_refresh";
            this._mnu_refresh.Size = new System.Drawing.Size(162, 22);
            this._mnu_refresh.Text = "Refresh Statistics";
            this._mnu_refresh.Click += new System.EventHandler(this._btn_refersh_Click);
            // 
            // _pan_buttons
            // 
            this._pan_buttons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._pan_buttons.Controls.Add(this._btn_refersh);
            this._pan_buttons.Controls.Add(this._btn_OK);
            this._pan_buttons.Controls.Add(this._btn_cancel);
            this._pan_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pan_buttons.Location = new System.Drawing.Point(0, 409);
            this._pan_buttons.Name = "_pan_buttons";
            this._pan_buttons.Size = new System.Drawing.Size(585, 47);
            this._pan_buttons.TabIndex = 109;
            // 
            // _btn_refersh
            // 
            this._btn_refersh.Location = new System.Drawing.Point(9, 6);
            this._btn_refersh.Name = "_btn_refersh";
            this._btn_refersh.Size = new System.Drawing.Size(116, 34);
            this._btn_refersh.TabIndex = 2;
            this._btn_refersh.Values.Text = "Refresh Statistics";
            this._btn_refersh.Click += new System.EventHandler(this._btn_refersh_Click);
            // 
            // _btn_OK
            // 
            this._btn_OK.Location = new System.Drawing.Point(314, 6);
            this._btn_OK.Name = "_btn_OK";
            this._btn_OK.Size = new System.Drawing.Size(157, 34);
            this._btn_OK.TabIndex = 1;
            this._btn_OK.Values.Text = "Continue Syncronization";
            this._btn_OK.Click += new System.EventHandler(this._btn_OK_Click);
            // 
            // _btn_cancel
            // 
            this._btn_cancel.Location = new System.Drawing.Point(478, 6);
            this._btn_cancel.Name = "_btn_cancel";
            this._btn_cancel.Size = new System.Drawing.Size(99, 34);
            this._btn_cancel.TabIndex = 0;
            this._btn_cancel.Values.Text = "Cancel";
            this._btn_cancel.Click += new System.EventHandler(this._btn_cancel_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(65, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(459, 40);
            this.label1.TabIndex = 2;
            this.label1.Text = "There are Conflicts - Some documents have been modified Online and Offline. This c" +
                "ould result in data loss";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pan_filla
            // 
            this._pan_filla.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._pan_filla.Controls.Add(this.label1);
            this._pan_filla.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pan_filla.Location = new System.Drawing.Point(0, 360);
            this._pan_filla.Name = "_pan_filla";
            this._pan_filla.Size = new System.Drawing.Size(585, 49);
            this._pan_filla.TabIndex = 110;
            // 
            // _hdp_header
            // 
            this._hdp_header.BackColor = System.Drawing.Color.Green;
            this._hdp_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdp_header.ForeColor = System.Drawing.Color.White;
            this._hdp_header.GradientColorOne = System.Drawing.Color.Green;
            this._hdp_header.GradientColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(187)))), ((int)(((byte)(222)))));
            this._hdp_header.Location = new System.Drawing.Point(0, 0);
            this._hdp_header.Margin = new System.Windows.Forms.Padding(2);
            this._hdp_header.Name = "_hdp_header";
            this._hdp_header.Size = new System.Drawing.Size(585, 54);
            this._hdp_header.SubTitle = "Syncronization Statistics";
            this._hdp_header.TabIndex = 107;
            this._hdp_header.Title = "Statistics";
            // 
            // Statistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 456);
            this.Controls.Add(this._lvw_statistics);
            this.Controls.Add(this._pan_filla);
            this.Controls.Add(this._pan_buttons);
            this.Controls.Add(this._hdp_header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Statistics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Statistics";
            this.Load += new System.EventHandler(this.Statistics_Load);
            this._ctm_manage.ResumeLayout(false);
            this._pan_buttons.ResumeLayout(false);
            this._pan_filla.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
