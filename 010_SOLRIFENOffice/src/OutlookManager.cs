/*
 * Hosts an email management window that reads mail from the desktop Outlook profile through COM
 * interop and hands messages to the document management host. Load builds the Outlook objects and
 * host managers, then Shown selects the Inbox and starts a background read, and folder clicks
 * either replay a per-folder cache or read the folder again. Three BackgroundWorkers, each created
 * on first use, do the slow work: reading folder items into MailItemHelper rows, saving checked
 * mails into the mails cabinet, and sending mails plus attachments to the user's in-tray, all
 * reporting through one progress handler. Mails and attachments always travel as temporary files
 * written by CreateTempFile and GetAttachmentFiles. MailViewer windows opened from the list call
 * back into this form through events to save, send or step through items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Office.Properties;
using SOLRIFEN.Shared;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared.Security;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace SOLRIFEN.Office
{
    /// <summary>
    /// Form that is both the plug-in the host loads and its own window. The host is expected to set
    /// UISideFunctions before the form loads, because Load fetches every manager from it.
    /// </summary>
    public class OutlookManager: KryptonForm, IPlugin, INotifyIntrayRefresh, ICabinetCreator, IPluginWithUI, IDMSUIFunctions
    {
        /// <summary>
        /// Per-folder cache of read results, keyed by MAPI folder name, with a
        /// Collection&lt;MailItemHelper&gt; as the value. The mail worker's DoWork fills it, folder
        /// clicks read it, and only Refresh Cache empties it.
        /// </summary>
        private Hashtable MailsCache;
        /// <summary>
        /// Host managers fetched by InstanciateManagementObjects during Load. They are null until
        /// then, so nothing that uses them may run earlier.
        /// </summary>
        private IApplicationAuditManager _auditmanager;
        private IStateManager _statemanager;
        private ICommonDialog _dialogformmanager;
        #region IPlugin Members



        /// <summary>
        /// Host-supplied bundle. Its Managers collection, keyed by an interface's full type name,
        /// supplies every manager this form uses, and its CurrentUser stamps audits, documents and
        /// in-tray entries.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions
        {
            get
            {
                return _uisidefunctions;
            }
            set
            {
                _uisidefunctions = value;
            }
        }

        /// <summary>
        /// This event is task of notifying product that something has
        /// occured in the plugin, that affects the product
        /// This can be just a simple modification to configuration file that
        /// the product needs to know about
        /// </summary>
        private NotifyTrayRefeshEventHandler _notifyIntrayRefresh;

        /// <summary>
        /// This event is task of notifying product that something has
        /// occured in the plugin, that affects the product
        /// This can be just a simple modification to configuration file that
        /// the product needs to know about
        /// </summary>
        public event NotifyTrayRefeshEventHandler NotifyIntrayRefresh
        {
            // Subscribes without a lock. It reads the current delegate list, builds a combined one
            // and swaps it in only if the field still holds what was read. If another thread
            // changed the field meanwhile, CompareExchange returns that newer value and the loop
            // retries with it.
            add
            {
                NotifyTrayRefeshEventHandler handler = _notifyIntrayRefresh;

                NotifyTrayRefeshEventHandler obj3;

                do
                {
                    obj3 = handler;

                    NotifyTrayRefeshEventHandler obj4 = (NotifyTrayRefeshEventHandler)Delegate.Combine(obj3, value);

                    handler = Interlocked.CompareExchange(ref _notifyIntrayRefresh, obj4, obj3);

                }

                while (handler != obj3);
            }

            // Mirrors add with Delegate.Remove. Removing a handler that was never added leaves the
            // list unchanged, and the loop still ends after one successful swap.
            remove
            {
                NotifyTrayRefeshEventHandler handler = _notifyIntrayRefresh;

                NotifyTrayRefeshEventHandler obj3;

                do
                {
                    obj3 = handler;

                    NotifyTrayRefeshEventHandler obj4 = (NotifyTrayRefeshEventHandler)Delegate.Remove(obj3, value);

                    handler = Interlocked.CompareExchange(ref _notifyIntrayRefresh, obj4, obj3);

                }

                while (handler != obj3);
            }
        }

        private ISettingManager _settingmanager;
        private IResourceManager _resourcemanager;

        /// <summary>
        /// Set from the host during Load and passed on to every MailViewer this form opens.
        /// </summary>
        private ISettingManager SettingManager
        {
            get { return _settingmanager; }
            set { _settingmanager = value; }
        }

        /// <summary>
        /// Besides being handed to viewers, its presence gates the icon setup in Load: with no
        /// resource manager, no image list is filled.
        /// </summary>
        private IResourceManager ResourceManager
        {
            get { return _resourcemanager; }
            set { _resourcemanager = value; }
        }
        private string _hoststartuppath;
        private DMSUIFunctionalities _uisidefunctions;
        /// <summary>
        /// Event raised by a plugin if it creates a cabinet
        /// </summary>
        private CabinetManagementEventHandler _cabinetCreated;

        /// <summary>
        /// Event raised by a plugin if it creates a cabinet
        /// </summary>
        public event CabinetManagementEventHandler CabinetCreated
        {
            // Same compare-and-swap loop as NotifyIntrayRefresh. InstallMailCabinet raises this
            // event only when at least one handler is attached.
            add
            {
                CabinetManagementEventHandler handler = _cabinetCreated;

                CabinetManagementEventHandler obj3;

                do
                {
                    obj3 = handler;

                    CabinetManagementEventHandler obj4 = (CabinetManagementEventHandler)Delegate.Combine(obj3, value);

                    handler = Interlocked.CompareExchange(ref _cabinetCreated, obj4, obj3);

                }

                while (handler != obj3);
            }

            remove
            {
                CabinetManagementEventHandler handler = _cabinetCreated;

                CabinetManagementEventHandler obj3;

                do
                {
                    obj3 = handler;

                    CabinetManagementEventHandler obj4 = (CabinetManagementEventHandler)Delegate.Remove(obj3, value);

                    handler = Interlocked.CompareExchange(ref _cabinetCreated, obj4, obj3);

                }

                while (handler != obj3);
            }
        }

        #endregion


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Runs the form as a standalone Windows Forms application on its own message loop, on
            // the STA thread that Windows Forms requires.
            Application.Run(new OutlookManager());
        }

        /// <summary>
        /// Folder icons in the order SetFolderIcons adds them, which the numbers returned by
        /// GetFolderIconIndex must match. Both the tree view and the Move To menu index into it.
        /// </summary>
        ImageList _img_images;
        /// <summary>
        /// Row images for the mail list. Index 0 is the mail bitmap and index 1 is the attachment
        /// bitmap that LoadReadMails assigns to mails with attachments.
        /// </summary>
        ImageList _img_small;
        ImageList _img_large;

        /// <summary>
        /// Outlook application and its MAPI namespace, both created in RegisterObjects. The Close
        /// button logs the namespace off.
        /// </summary>
        Outlook.Application _application;
        Outlook.NameSpace _namespace;
        /// <summary>
        /// Folder whose items the list shows. It is set to the Inbox on Shown and replaced on each
        /// tree node click, and its name serves as the cache key.
        /// </summary>
        Outlook.MAPIFolder _current_folder;
        /// <summary>
        /// Read or unread filter, applied inside the mail worker while it reads rather than
        /// afterwards on the list.
        /// </summary>
        private OutlookManager.SelectionMode _current_mode;

        #region Workers
        /// <summary>
        /// Each worker is created on first use by its Register method and then reused. A request
        /// that arrives while a worker is busy is ignored, not queued.
        /// </summary>
        BackgroundWorker _mail_worker;
        BackgroundWorker _intray_worker;
        BackgroundWorker _save_worker;
        #endregion

        /// <summary>
        /// Row most recently selected in the mail list. A deselect does not clear it, and the menu
        /// handlers, OpenMail and the viewer callbacks all act on it.
        /// </summary>
        ListViewItem _selected_item;
        IContainer components = null;

        /// <summary>
        /// Only builds the controls. Outlook and the host managers are attached later in Load, so a
        /// freshly constructed instance cannot read mail yet.
        /// </summary>
        public OutlookManager()
        {
            this.InitializeComponent();
        }

        private void OutlookManager_Load(object sender, EventArgs e)
        {
            // RegisterObjects must come first, because it fetches ResourceManager and the other
            // managers that the icon setup and the cabinet check below depend on. Setting the
            // show-mails combo's index inside it raises the combo's change handler, which calls
            // ReadItems while _current_folder is still null, so that first run yields an empty
            // list.
            RegisterObjects();
            // Adds the two hidden Cancel buttons whose names the worker click and completion
            // handlers look up.
            CreateCancelButton();

            MailsCache = new Hashtable();
            _img_images = new ImageList();
            _img_large = new ImageList();
            _img_small = new ImageList();

            _lvw_mails.SmallImageList = _img_small;
            _lvw_mails.LargeImageList = _img_large;
            _tvw_treeview.ImageList = _img_images;
            _lvw_mails.HideSelection = false;
            
            try
            {
                // Reading the current user through COM can throw. The empty catch then leaves the
                // label at its designer text.
                _tsl_current_user.Text = string.Format(CultureInfo.InvariantCulture, "Outlook Login : {0}", _namespace.CurrentUser.Name);
            }
            catch
            {
            }

            if (ResourceManager != null)
            {
                _hdr_panel.Icon = System.Drawing.Icon.FromHandle(new Bitmap(Resources.icon, new Size(16, 16)).GetHicon());
                this.Icon = System.Drawing.Icon.FromHandle(new Bitmap(Resources.icon, new Size(16, 16)).GetHicon());
                SetFolderIcons();
                // Order matters here: in both row image lists, index 0 is the mail bitmap and
                // index 1 the attachment bitmap.
                _img_small.Images.Add((System.Drawing.Image)SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__mail", 16, 16]);
                _img_large.Images.Add((System.Drawing.Image)SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__mail", 48, 28]);
                _img_small.Images.Add(Resources.xment);
                _img_large.Images.Add(Resources.xment);
            }

            // The save button's text doubles as its mode. It keeps the designer's Create Mails
            // Cabinet text until a mails cabinet is found.
            if (CabinetExist()) _btn_save.Text = "Save To Mails Cabinet";
            // Lets pending paint messages run, so the window draws before the slower Outlook
            // folder walks below.
            System.Windows.Forms.Application.DoEvents();
            LoadMoveToFolders();
            CreateCabinetContextCabinetMenu();
        }

        /// <summary>
        /// Adds folder icons at fixed positions: 0 to 16 for the Outlook default folder kinds, 17
        /// for a plain subfolder, 18 for a document and 19 for a grey folder. Inserting or
        /// reordering an entry here shifts every index that GetFolderIconIndex returns.
        /// </summary>
        private void SetFolderIcons()
        {
            _img_images.Images.Add(Resources.calendar);
            _img_images.Images.Add(Resources.conflict);
            _img_images.Images.Add(Resources.contacts);
            _img_images.Images.Add(Resources.deleted);
            _img_images.Images.Add(Resources.draft);
            _img_images.Images.Add(Resources.inbox);
            _img_images.Images.Add(Resources.journal);
            _img_images.Images.Add(Resources.junk);
            _img_images.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__folder_yellow"].GetHicon()));
            _img_images.Images.Add(Resources.notes);
            _img_images.Images.Add(Resources.outbox);
            _img_images.Images.Add(Resources.sent);
            _img_images.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__folder_red"].GetHicon()));
            _img_images.Images.Add(Resources.stop);
            _img_images.Images.Add(Resources.tasks);
            _img_images.Images.Add(Resources.todo);
            _img_images.Images.Add(Resources.rss);

            _img_images.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__folder"].GetHicon()));
            _img_images.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__document"].GetHicon()));
            _img_images.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__folder_grey"].GetHicon()));
        }

        /// <summary>
        /// Maps a default folder kind to its position in SetFolderIcons, for example olFolderInbox
        /// to 5. The to-do and RSS kinds are matched by their enum names as strings. Every other
        /// kind falls back to 17, the plain folder icon.
        /// </summary>
        private int GetFolderIconIndex(Outlook.OlDefaultFolders foldertype)
        {
            switch (foldertype)
            {
                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar):
                    return 0;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderConflicts):
                    return 1;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts):
                    return 2;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderDeletedItems):
                    return 3;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderDrafts):
                    return 4;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox):
                    return 5;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderJournal):
                    return 6;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderJunk):
                    return 7;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderLocalFailures):
                    return 8;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderNotes):
                    return 9;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderOutbox):
                    return 10;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderSentMail):
                    return 11;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderServerFailures):
                    return 12;

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderSyncIssues):
                    return 13;
                    

                case (Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderTasks):
                    return 14;

                default:

                    switch (foldertype.ToString())
                    {
                        case ("olFolderToDo"):
                            return 15;

                        case ("olFolderRssFeeds"):
                            return 16;
                    }

                    return 17;


            }
        }

        private void OutlookManager_Shown(object sender, EventArgs e)
        {
            // Runs after Load, once the form is visible. The Inbox becomes the current folder, its
            // items are read in the background, and the tree gets its Inbox and Sent roots. If the
            // read started during Load is still running, ReadItems starts nothing for this call.
            _current_folder = _namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            ReadItems();
            LoadInboxAndSent();
        }

        private void _mnu_open_Click(object sender, EventArgs e)
        {
            OpenMail();
        }

        private void _mnu_mark_as_read_Click(object sender, EventArgs e)
        {
            if (_selected_item != null)
            {
                MailItemHelper _helper = _selected_item.Tag as MailItemHelper;

                if (_helper != null)
                {
                    Outlook.MailItem _mail_item = _helper.MailItem as Outlook.MailItem;

                    try
                    {
                        // Toggles the Outlook unread flag and mirrors it in the row font, bold for
                        // unread, as LoadReadMails draws it. If the COM call throws, the catch
                        // leaves both the flag and the font unchanged.
                        if (_mail_item.UnRead)
                        {
                            _mail_item.UnRead = false;
                            _selected_item.Font = new Font(_selected_item.Font.FontFamily, _selected_item.Font.Size, FontStyle.Regular);
                        }
                        else
                        {
                            _mail_item.UnRead = true;
                            _selected_item.Font = new Font(_selected_item.Font.FontFamily, _selected_item.Font.Size, FontStyle.Bold);
                        }

                        // Clearing the selection means the next menu action needs the user to
                        // select a row again.
                        _selected_item = null;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void _mnu_delete_Click(object sender, EventArgs e)
        {
            if (_selected_item != null)
            {
                MailItemHelper _helper = _selected_item.Tag as MailItemHelper;

                if (_helper != null)
                {
                    Outlook.MailItem _mail_item = _helper.MailItem as Outlook.MailItem;

                    try
                    {
                        // The Outlook item is deleted first. The row is removed only if that
                        // succeeded, since an exception skips straight to the empty catch.
                        _mail_item.Delete();
                        _selected_item.Remove();
                        _selected_item = null;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void _mnu_new_folder_Click(object sender, EventArgs e)
        {
            if (_current_folder != null)
            {

            }
        }

        private void _mnu_delete_folder_Click(object sender, EventArgs e)
        {
            if (_current_folder != null)
            {
                // A No answer returns and leaves the folder untouched.
                if (SOLRIFENMessage.ShowMessage(string.Format(CultureInfo.InvariantCulture, "Are you sure you want to delete {0} ?",
                    _current_folder.Name), "MSO01", "Delete Folder", MessageResponseType.YesNo, false) == DialogResult.No) return;

                _current_folder.Delete();
            }
        }

        private void _ctm_mail_Opening(object sender, CancelEventArgs e)
        {
            if (_selected_item == null) return;

            MailItemHelper _helper = _selected_item.Tag as MailItemHelper;

            if (_helper != null)
            {
                Outlook.MailItem _mailitem = _helper.MailItem as Outlook.MailItem;

                // Labels the toggle item by the mail's current state, so the menu offers the
                // opposite of what the mail is now.
                if (_mailitem != null) _mnu_mark_as_read.Text = _mailitem.UnRead ? "Mark As Read" : "Mark As UnRead";
            }
        }

        private void CoreMessageStack_MessageDispatched(OpMessageEventArgs e)
        {
            SOLRIFENEntityType _source = e.Source;

            // Only messages whose source is a cabinet reach the switch below.
            if (_source != SOLRIFENEntityType.Cabinet) return;

            switch (e.Message.MessageType)
            {
                case SOLRIFENAction.Delete:

                    break;

                case SOLRIFENAction.Save:

                    break;

            }
        }

        private void _ctm_save_to_cabinet_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Shared by all three workers. Each report carries a StatusEventArgs built as (value,
        /// text, total), so Data becomes the bar's maximum: item 3 of 40 sets Maximum to 40 and
        /// Value to 3. The maximum is reset on every report because the intray worker switches
        /// between counting mails and counting attachments.
        /// </summary>
        private void _worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StatusEventArgs _args = e.UserState as StatusEventArgs;

            if (_args != null)
            {
                _tsp_progress.Maximum = Convert.ToInt32(_args.Data);
                _tsp_progress.Value = _args.Value;
                _tsl_status.Text = _args.Text;
            }
        }

        private void _intray_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the controls that the send-to-tray click changed, and hides the intray
            // Cancel button found by the name CreateCancelButton gave it.
            _tsp_progress.Visible = false;
            _tsl_status.Text = "Ready...";
            _btn_send_to_tray.Text = "Send To Intray";
            _btn_send_to_tray.Enabled = true;
            _sts_status.Items["_tsb_cancel_intray"].Visible = false;

            try
            {
                // Tells the host the in-tray changed. With no subscriber the field is null and the
                // call throws, which the empty catch absorbs.
                _notifyIntrayRefresh(this);
            }
            catch { }
        }

        private void _intray_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sends each mail body and then its attachments as in-tray entries. Cancellation is
            // checked only between mails, so a mail already started is finished together with all
            // its attachments.
            Form _status = _statemanager.ShowStatus("Sending Files To Intray. Please Wait...", this);
            int _count = 0;
            int _mail_count = 0;

            Collection<Outlook.MailItem> _mail_items = e.Argument as Collection<Outlook.MailItem>;

            foreach (Outlook.MailItem _mail_item in _mail_items)
            {
                if (_intray_worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                _count++;

                // One batch stamp per mail, shared by the body entry and all of that mail's
                // attachments.
                string _batchid = General.GetStamp();
                string _filename = CreateTempFile(_mail_item);

                // Progress counts mails here, against the total number of mails.
                _intray_worker.ReportProgress(_count, new StatusEventArgs(_count, string.Format(CultureInfo.InvariantCulture, "Sending Mail File {0}...", _count), _mail_items.Count));

                string _title_sender = "";

                // The title keeps at most ten characters of the subject. A subject of Quarterly
                // report becomes Quarterly and a space plus an ellipsis, giving Mail: Quarterly
                // ... as the title. A null subject leaves only Mail: and a space.
                if (_mail_item.Subject != null)
                {
                    if (_mail_item.Subject.Length > 10) _title_sender = _mail_item.Subject.Substring(0, 10) + "...";
                    else _title_sender = _mail_item.Subject;
                }

                SendToMyTray(_filename, _batchid, "Mail: " + _title_sender);
                // The temporary body file is deleted right after the hand-off, whatever
                // SendToMyTray returned.
                FileSystem.DeleteFile(_filename);

                // Attachments are written to their own temporary files keyed by path. Each is sent
                // under its Outlook display name and deleted afterwards.
                Dictionary<string, Outlook.Attachment> _attach_files = GetAttachmentFiles(_mail_item);

                foreach (string _file_path in _attach_files.Keys)
                {
                    _mail_count++;
                    _intray_worker.ReportProgress(_mail_count, new StatusEventArgs(_mail_count, string.Format(CultureInfo.InvariantCulture,
                        "Sending Attachments {0} for Mail File {1}...", _mail_count, _count), _attach_files.Count));

                    SendToMyTray(_file_path, _batchid, _attach_files[_file_path].DisplayName);
                    FileSystem.DeleteFile(_file_path);
                }

                // Resets the attachment counter, so the next mail's attachment progress starts
                // again at 1.
                _mail_count = 0;

            }

            _status.Close();
        }

        private void _intray_worker_cancel(object sender, EventArgs e)
        {
            // The confirmation dialog appears only when the state manager's check for message code
            // OLM13 returns true; otherwise cancellation is requested at once. CancelAsync only
            // sets a flag, which DoWork checks between mails.
            if (_statemanager.ShowMessage("OLM13"))
            {

                if (SOLRIFENMessage.ShowMessage(string.Format(CultureInfo.InvariantCulture, "Are you sure you want to cancel the Intray Transfer process?"),
                    "OLM13", "Cancel", MessageResponseType.YesNo, SOLRIFENMessageBoxIcon.Question, true) == DialogResult.No) return;
            }

            _intray_worker.CancelAsync();
        }

        private void _mail_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Form _status = _statemanager.ShowStatus("Displaying Items. Please Wait...", this);

            // Reading Result on a cancelled run would throw, so the list is filled only when the
            // worker finished normally. The controls are restored in either case.
            if (!e.Cancelled)
            {
                Collection<MailItemHelper> _mail_items = e.Result as Collection<MailItemHelper>;

                LoadReadMails(_mail_items);
                _status.Close();
            }

            _tsp_progress.Visible = false;
            _tsl_status.Text = "Ready...";
            _btn_send_to_tray.Enabled = true;
            _btn_save.Enabled = true;

            _status.Close();
        }

        private void _mail_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread, so it makes no form of its own (Mono's Form measures text as it
            // is made); the status window comes from the state manager only when a folder was passed.
            Form _status = null;
            Collection<MailItemHelper> _mails = new Collection<MailItemHelper>();

            try
            {
                Outlook.MAPIFolder _mapi_folder = e.Argument as Outlook.MAPIFolder;

                if (_mapi_folder != null)
                {
                    _status = _statemanager.ShowStatus(string.Format(CultureInfo.InvariantCulture, "Reading Items In {0}. Please Wait...", _mapi_folder.Name), this);
                    Outlook.Items _items = _mapi_folder.Items;
                    try
                    {
                        // Sorts by send time, newest first. If the sort throws, the catch leaves
                        // the order as it is.
                        _items.Sort("[SentOn]", true);
                    }
                    catch { }

                    // Outlook collections are 1-based, so the loop runs from 1 to Count inclusive.
                    for (int i = 1; i <= _mapi_folder.Items.Count; i++)
                    {
                        if (_mail_worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        // Items that are not mail, such as meeting requests, fail the cast and are
                        // skipped, though they still count toward the progress total.
                        Outlook.MailItem _mail_item = _items[i] as Outlook.MailItem;

                        if (_mail_item != null)
                        {
                            _mail_worker.ReportProgress(i, new StatusEventArgs(i, string.Format(CultureInfo.InvariantCulture, "Fetching Items {0}...", i), _mapi_folder.Items.Count));
                            // Filters by the mode chosen in the combo. Read mode skips unread
                            // mails and UnRead mode skips read ones, while ALL keeps everything.
                            if (_current_mode == SelectionMode.Read && _mail_item.UnRead) continue;
                            if (_current_mode == SelectionMode.UnRead && !_mail_item.UnRead) continue;

                            // Copies the fields the list shows while keeping the live MailItem,
                            // which later open, move, save and delete actions use.
                            MailItemHelper _helper = new MailItemHelper(_mail_item.Subject, _mail_item.SenderName, _mail_item.SenderEmailAddress,
                                _mail_item.SentOn, _mail_item.Sensitivity.ToString(), _mail_item, _mail_item.UnRead, _mail_item.SenderEmailType);
                            
                            _mails.Add(_helper);
                        }
                        
                    }

                    // An entry is added only on the first read of a folder name. It therefore
                    // keeps the list as filtered by the mode active at that time, until Refresh
                    // Cache clears the cache.
                    if (!MailsCache.Contains(_mapi_folder.Name)) MailsCache.Add(_mapi_folder.Name, _mails);
                }
            }
            catch (Exception)
            {
                // Any failure marks the run as cancelled, which the completion handler treats as
                // nothing to show.
                e.Cancel = true;
            }

            // Set even when the run is cancelled, but the completion handler reads it only after a
            // normal finish.
            e.Result = _mails;
            if (_status != null) _status.Close();
        }

        private void _save_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result holds only the mails that SaveDocument reported as saved, so a mail whose
            // save failed is never deleted from Outlook.
            if (!e.Cancelled)
            {
                Collection<MailItemHelper> _mails = (Collection<MailItemHelper>)e.Result;

                if (_mails != null)
                {
                    // With Delete Items Saved checked, each saved mail is deleted from Outlook and
                    // audited. Its row is then removed through the ListViewItem reference that
                    // LoadReadMails stored on the helper. A failure skips only that one mail.
                    if (_chk_delete_file.Checked)
                    {
                        foreach (MailItemHelper _helper in _mails)
                        {
                            try
                            {
                                Outlook.MailItem _mail_item = (Outlook.MailItem)_helper.MailItem;
                                _mail_item.Delete();
                                AuditDelete(_helper);
                                _helper.ListViewItem.Remove();

                                _lbl_count.Text = _lvw_mails.Items.Count.ToString() + " Items";
                            }
                            catch { }
                        }
                    }
                }
            }

            _tsp_progress.Visible = false;
            _tsl_status.Text = "Ready...";
            // Puts the button back into save mode.
            _btn_save.Text = "Save To Mails Cabinet";
            _btn_save.Enabled = true;
            _sts_status.Items["_tsb_cancel_save"].Visible = false;
        }

        private void _save_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Saves the checked mails one by one into the mails cabinet, collecting the ones that
            // succeeded for the completion handler.
            Form _status = _statemanager.ShowStatus(string.Format(CultureInfo.InvariantCulture, "Saving Mails To {0}. Please Wait...", Globals.MailsCabinetDisplayName), this);
            Collection<MailItemHelper> _mails = e.Argument as Collection<MailItemHelper>;
            Collection<MailItemHelper> _saved_to_cabinet = new Collection<MailItemHelper>();

            if (_mails != null)
            {
                // Looked up once per run. If no mails cabinet is found it is null; SaveDocument
                // then fails for every mail, and nothing ends up in the saved list.
                ICabinet _mails_cabinet = GetMailCabinet();
                int _mail_count = 0;
                Collection<int> _errors = new Collection<int>();

                foreach (MailItemHelper _helper in _mails)
                {
                    if (_save_worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    _mail_count++;
                    _save_worker.ReportProgress(_mail_count, new StatusEventArgs(_mail_count, string.Format(CultureInfo.InvariantCulture, "Saving Mail File {0}...", _mail_count), _mails.Count));

                    // A false result only leaves the mail out of the saved list, and the loop
                    // carries on with the next mail.
                    if(SaveDocument(_mails_cabinet, (Outlook.MailItem)_helper.MailItem)) _saved_to_cabinet.Add(_helper);
                }


                e.Result = _saved_to_cabinet;
            }

            _status.Close();
        }

        private void _save_worker_cancel(object sender, EventArgs e)
        {
            // Same confirmation gating as the intray Cancel button, using message code OLM14.
            if (_statemanager.ShowMessage("OLM14"))
            {

                if (SOLRIFENMessage.ShowMessage(string.Format(CultureInfo.InvariantCulture, "Are you sure you want to cancel the Save process?"),
                    "OLM14", "Cancel", MessageResponseType.YesNo, SOLRIFENMessageBoxIcon.Question, true) == DialogResult.No) return;
            }

            _save_worker.CancelAsync();
        }

        /// <summary>
        /// Checks or unchecks every row. The save and send buttons act on checked rows, not on the
        /// selected one.
        /// </summary>
        private void _chk_select_all_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in _lvw_mails.Items)
                {
                    item.Checked = _chk_select_all.Checked;
                }
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }

        /// <summary>
        /// Handler for every Move To menu item. The target is the MAPIFolder stored in the clicked
        /// item's Tag, and the row is removed only when Outlook's Move succeeded.
        /// </summary>
        private void _node_Click(object sender, EventArgs e)
        {
            if (_selected_item != null)
            {
                MailItemHelper _helper = _selected_item.Tag as MailItemHelper;

                if (_helper != null)
                {
                    Outlook.MailItem _mail_item = _helper.MailItem as Outlook.MailItem;

                    try
                    {
                        Outlook.MAPIFolder _parent_folder = ((ToolStripMenuItem)sender).Tag as Outlook.MAPIFolder;

                        if (_parent_folder != null)
                        {
                            _mail_item.Move(_parent_folder);
                            _selected_item.Remove();
                        }

                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Handler for each cabinet in the save button's drop menu. Exactly one checked row is
        /// allowed: none returns silently, and two or more show a message because only the mails
        /// cabinet takes several mails at once. The checked row also becomes the current selection
        /// before the save dialog opens.
        /// </summary>
        private void _cabinet_menu_Click(object sender, EventArgs e)
        {
            int cabinet_id = ((ICabinet)(((KryptonContextMenuItem)sender).Tag)).ID;
            ICabinet cabinet = new CabinetManager().Get(cabinet_id);

            if (cabinet_id == 0) return;
            if (_lvw_mails.CheckedItems == null) return;
            if (_lvw_mails.CheckedItems.Count == 0) return;

            if (_lvw_mails.CheckedItems.Count > 1)
            {
                SOLRIFENMessage.ShowMessage(string.Format(CultureInfo.InvariantCulture, @"You can save only one Mail item at a time to a cabinet apart from your Mails cabinet [{0}].",
                    Globals.MailsCabinetDisplayName), "OLM034", "Save All", MessageResponseType.OK, false);
                return;
            }

            _selected_item = _lvw_mails.CheckedItems[0];

            MailItemHelper _helper = _selected_item.Tag as MailItemHelper;

            if (_helper == null) return;

            InputDocument(cabinet, _helper);
        }

        /// <summary>
        /// The clicked node's Tag holds its MAPIFolder. Clicking the folder already shown does
        /// nothing when that folder is cached. A cached folder is redrawn from MailsCache without
        /// touching Outlook, and an uncached one is read in the background. Any failure is
        /// swallowed.
        /// </summary>
        private void _tvw_treeview_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                Outlook.MAPIFolder mapi_folder = (Outlook.MAPIFolder)e.Node.Tag;

                bool is_cache = MailsCache.Contains(_current_folder.Name);

                if (_current_folder != null)
                {
                    if (_current_folder == mapi_folder && is_cache) return;
                }

                _current_folder = mapi_folder;
                _hdr_list_of_items.Text = _current_folder.Name.ToUpperInvariant();

                if (!MailsCache.Contains(_current_folder.Name)) ReadItems();
                else LoadReadMails((Collection<MailItemHelper>)MailsCache[_current_folder.Name]);

            }
            catch { }
        }

        private void _cmb_show_mails_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items ALL, Read and UnRead match the SelectionMode names exactly, which
            // this case-sensitive Enum.Parse needs. The current folder is then read again,
            // bypassing the cache.
            _current_mode = (SelectionMode)System.Enum.Parse(typeof(SelectionMode), _cmb_show_mails.SelectedItem.ToString());

            ReadItems();
        }

        private void _cmb_all_folders_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the tree from scratch: every Outlook default folder kind when checked,
            // otherwise only Inbox and Sent.
            _tvw_treeview.Nodes.Clear();

            if (_cmb_all_folders.Checked) LoadAllFolders();
            else LoadInboxAndSent();
        }

        private void _btn_close_Click(object sender, EventArgs e)
        {
            try
            {
                // Logs off the MAPI namespace before cancelling the workers. Any error here is
                // swallowed, so it never stops the form from closing.
                UnRegisterObjects();
                if (_intray_worker.IsBusy) _intray_worker.CancelAsync();
                if (_save_worker.IsBusy) _save_worker.CancelAsync();

            }
            catch { }

            Close();
        }

        private void _btn_save_Click(object sender, EventArgs e)
        {
            // Case-insensitive check of the button text, which Load and this handler switch once
            // the mails cabinet exists. In create mode it installs the cabinet synchronously;
            // otherwise it gathers the checked rows and starts the save worker.
            if (_btn_save.Text.ToLowerInvariant() == "Create Mails Cabinet".ToLowerInvariant())
            {
                _tsl_status.Text = "Creating Mails Cabinet...";
                InstallMailCabinet();
                _tsl_status.Text = "Ready...";
                if (CabinetExist()) _btn_save.Text = "Save To Mails Cabinet";
            }
            else
            {
                Collection<MailItemHelper> _mails = new Collection<MailItemHelper>();

                foreach (ListViewItem item in _lvw_mails.CheckedItems)
                {
                    MailItemHelper _helper = item.Tag as MailItemHelper;
                    if (_helper != null) _mails.Add(_helper);
                }

                RegisterSaveWorkers();

                // A click while a save is running still builds the list but starts nothing.
                if (!_save_worker.IsBusy)
                {
                    _tsp_progress.Style = ProgressBarStyle.Continuous;
                    _tsp_progress.Visible = true;
                    _btn_save.Text = "Saving...";
                    _btn_save.Enabled = false;
                    _sts_status.Items["_tsb_cancel_save"].Visible = true;
                    _save_worker.RunWorkerAsync(_mails);
                }
            }
        }

        private void _btn_refresh_Click(object sender, EventArgs e)
        {
            // Only empties the cache. The list on screen stays, and the next click on another
            // folder reads from Outlook again.
            MailsCache.Clear();
        }

        private void _btn_send_to_tray_Click(object sender, EventArgs e)
        {
            // Collects the live MailItems of the checked rows, skipping rows without a helper tag.
            Collection<Outlook.MailItem> _mails = new Collection<Outlook.MailItem>();

            foreach (ListViewItem item in _lvw_mails.CheckedItems)
            {
                MailItemHelper _helper = item.Tag as MailItemHelper;
                if (_helper != null) _mails.Add((Outlook.MailItem)_helper.MailItem);
            }

            RegisterIntrayWorkers();

            if (!_intray_worker.IsBusy)
            {
                _sts_status.Items["_tsb_cancel_intray"].Visible = true;
                _tsp_progress.Style = ProgressBarStyle.Continuous;
                _tsp_progress.Visible = true;
                _btn_send_to_tray.Text = "Sending...";
                _btn_send_to_tray.Enabled = false;
                _intray_worker.RunWorkerAsync(_mails);
            }
        }

        private void _lvw_mails_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records only selections, so a deselect keeps the previous row as the target of menu
        /// actions.
        /// </summary>
        private void _lvw_mails_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                _selected_item = e.Item;
            }
        }

        private void _lvw_mails_DoubleClick(object sender, EventArgs e)
        {
            OpenMail();
        }

        /// <summary>
        /// Called by a MailViewer with its ListViewItem. Sends that single mail through the same
        /// intray worker the button uses.
        /// </summary>
        void _viewer_SendToIntrayRequested(object sender, GenericObjectEventArgs e)
        {
            Collection<Outlook.MailItem> _mails = new Collection<Outlook.MailItem>();

            ListViewItem item = e.Generic as ListViewItem;
            MailItemHelper _helper = item.Tag as MailItemHelper;
            if (_helper != null) _mails.Add((Outlook.MailItem)_helper.MailItem);

            _tsp_progress.Style = ProgressBarStyle.Continuous;
            _tsp_progress.Visible = true;
            _btn_send_to_tray.Text = "Sending...";
            _btn_send_to_tray.Enabled = false;

            RegisterIntrayWorkers();
            if(!_intray_worker.IsBusy) _intray_worker.RunWorkerAsync(_mails);
        }

        /// <summary>
        /// Selecting the neighbouring row raises ItemSelectionChanged, which updates
        /// _selected_item, so OpenMail then opens the new mail before this viewer closes. Stepping
        /// past either end throws, and the catch absorbs it; OpenMail already hides the Next or
        /// Previous button at the ends.
        /// </summary>
        void _viewer_NextOrPreviousDocumentRequested(object sender, NextOrPreviousEventArgs e)
        {
            try
            {
                MailViewer _viewer = sender as MailViewer;
                _lvw_mails.SelectedItems.Clear();

                if (e.MoveType == MoveType.Previous) _lvw_mails.Items[e.ListViewItem.Index - 1].Selected = true;
                else _lvw_mails.Items[e.ListViewItem.Index + 1].Selected = true;

                OpenMail();
                _viewer.Close();
            }
            catch { }
        }

        void _viewer_DocumentSaveRequested(object sender, GenericObjectEventArgs e)
        {
            // Saves the viewer's mail straight into the mails cabinet, outside the save worker and
            // without deleting it from Outlook.
            _selected_item = e.GetActualObject<ListViewItem>();
            MailItemHelper _helper = _selected_item.Tag as MailItemHelper;

            if (_helper != null)
            {
                Outlook.MailItem _mail_item = _helper.MailItem as Outlook.MailItem;
                SaveDocument(GetMailCabinet(), _mail_item);
            }
        }

        void _viewer_SendAttachmentToTrayRequested(object sender, GenericObjectEventArgs e)
        {
            // The first generic argument is either one AttachmentHelper or a collection of them. A
            // single attachment gets its own batch stamp, while all members of a collection share
            // one.
            MailViewer.AttachmentHelper _helper = ((object[])e.GenericArgs)[0] as MailViewer.AttachmentHelper;
            Collection<MailViewer.AttachmentHelper> _helpers = ((object[])e.GenericArgs)[0] as Collection<MailViewer.AttachmentHelper>;

            if (_helper != null) SendToMyTray(_helper.Filename, General.GetStamp(), _helper.DisplayName);
            else
            {
                string _batch = General.GetStamp();
                foreach (MailViewer.AttachmentHelper _help in _helpers)
                    SendToMyTray(_help.Filename, _batch, _help.DisplayName);
            }
        }

        void _viewer_AttachmentSaveRequested(object sender, GenericObjectEventArgs e)
        {
            MailViewer.AttachmentHelper _helper = ((object[])e.GenericArgs)[0] as MailViewer.AttachmentHelper;
        }
        #region Private Methods

        /// <summary>
        /// Reads whichever folder is current. Used on Shown, on filter changes and on uncached
        /// folder clicks.
        /// </summary>
        private void ReadItems()
        {
            ReadItems(_current_folder);
        }

        /// <summary>
        /// Disables save and send until the worker finishes, since both act on the list the read
        /// produces. If the mail worker is already busy, this request starts nothing.
        /// </summary>
        private void ReadItems(Outlook.MAPIFolder folder)
        {
            _tsp_progress.Visible = true;
            _tsl_status.Text = "Ready...";
            _btn_send_to_tray.Enabled = false;
            _btn_save.Enabled = false;
            RegisterMailWorkers();

            if(!_mail_worker.IsBusy) _mail_worker.RunWorkerAsync(folder);
        }

        private void ReadAttachments(Outlook.MailItem _mail_item)
        {
            foreach (Outlook.Attachment attachment in _mail_item.Attachments)
            {
                MessageBox.Show(attachment.DisplayName + "\n" + attachment.FileName);
            }
        }

        /// <summary>
        /// Adds a tree node for a default folder kind and, recursively, nodes for all its
        /// subfolders. For a root it is called with a null folder and node: the folder comes from
        /// GetDefaultFolder, and the label drops the olFolder prefix, so olFolderSentMail shows as
        /// SentMail. Public folders are skipped, and any failure leaves that kind out of the tree.
        /// </summary>
        private void LoadFolder(Outlook.MAPIFolder mapi_folder, TreeNode _node, Outlook.OlDefaultFolders oldefaultfolder)
        {
            base.UseWaitCursor = true;
            if (oldefaultfolder != Outlook.OlDefaultFolders.olPublicFoldersAllPublicFolders)
            {
                try
                {

                    if (mapi_folder == null)
                        mapi_folder = _namespace.GetDefaultFolder(oldefaultfolder);

                    if (_node == null)
                    {
                        int FolderType = GetFolderIconIndex(oldefaultfolder);
                        _node = new TreeNode(oldefaultfolder.ToString().Substring("olFolder".Length), FolderType, FolderType);
                        _node.Tag = mapi_folder;

                        _tvw_treeview.Nodes.Add(_node);
                    }

                    if (mapi_folder != null)
                    {
                        if (mapi_folder.Folders != null)
                        {
                            // Subfolders use the plain folder icon 17 and recurse only when they
                            // have children of their own. Each child node is filled before it is
                            // attached to its parent.
                            for (int loop = 1; loop <= mapi_folder.Folders.Count; loop++)
                            {
                                TreeNode _default = new TreeNode(mapi_folder.Folders[loop].Name, 17, 17);
                                _default.Tag = mapi_folder.Folders[loop];

                                if (mapi_folder.Folders[loop].Folders.Count > 0) LoadFolder(mapi_folder.Folders[loop], _default, oldefaultfolder);
                                _node.Nodes.Add(_default);
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            base.UseWaitCursor = false;
        }

        /// <summary>
        /// Builds the Move To submenu the same way LoadFolder builds the tree. Every item gets its
        /// target folder in its Tag and _node_Click as its handler. Icons come from the tree's
        /// image list, so when SetFolderIcons has not filled that list, the lookup throws and the
        /// catch leaves the entry out.
        /// </summary>
        private void LoadMoveToFolder(Outlook.MAPIFolder mapi_folder, ToolStripMenuItem _node, Outlook.OlDefaultFolders oldefaultfolder)
        {
            base.UseWaitCursor = true;
            if (oldefaultfolder != Outlook.OlDefaultFolders.olPublicFoldersAllPublicFolders)
            {
                try
                {
                    if (mapi_folder == null)
                        mapi_folder = _namespace.GetDefaultFolder(oldefaultfolder);

                    bool _is_root = _node == null;
                    if (_node == null)
                    {
                        int FolderType = GetFolderIconIndex(oldefaultfolder);
                        _node = new ToolStripMenuItem(oldefaultfolder.ToString().Substring("olFolder".Length));
                        _node.Tag = mapi_folder;
                        _node.Click += new EventHandler(_node_Click);
                        _node.Image = _tvw_treeview.ImageList.Images[GetFolderIconIndex(oldefaultfolder)];
                    }

                    if (mapi_folder != null)
                    {
                        if (mapi_folder.Folders != null)
                        {
                            for (int loop = 1; loop <= mapi_folder.Folders.Count; loop++)
                            {
                                ToolStripMenuItem _default = new ToolStripMenuItem();
                                _default.Text = mapi_folder.Folders[loop].Name;
                                _default.Tag = mapi_folder.Folders[loop];
                                _default.Click += new EventHandler(_node_Click);
                                _default.Image = _tvw_treeview.ImageList.Images[17];
                                _node.DropDownItems.Add(_default);

                                if (mapi_folder.Folders[loop].Folders.Count > 0)
                                {
                                    LoadMoveToFolder(mapi_folder.Folders[loop], _default, oldefaultfolder);
                                }
                            }
                        }

                        if (_is_root) _mnu_move_to.DropDownItems.Add(_node);
                    }
                }
                catch { }
            }
            base.UseWaitCursor = false;
        }

        /// <summary>
        /// Opens the selected mail in a MailViewer. The body and every attachment are first written
        /// to temporary files. The viewer then gets the host managers, the row it came from, and
        /// handlers for its save, send and navigation requests.
        /// </summary>
        private void OpenMail()
        {
            if (_selected_item == null) return;

            MailItemHelper _helper = _selected_item.Tag as MailItemHelper;

            if (_helper != null)
            {
                Outlook.MailItem _mail_item = _helper.MailItem as Outlook.MailItem;

                if (_mail_item != null)
                {
                    string filename = CreateTempFile(_mail_item);
                    Dictionary<string, Outlook.Attachment> attachments = GetAttachmentFiles(_mail_item);
                    MailViewer _viewer = new MailViewer(filename, attachments);
                    IDMSUIFunctions _component = (IDMSUIFunctions)_viewer;
                    _component.UISideFunctions = UISideFunctions;
                    _viewer.MdiParent = MdiParent;
                    _viewer.ResourceManager = ResourceManager;
                    _viewer.FormSetupManager = (IFormSetupManager)UISideFunctions.Managers[typeof(IFormSetupManager).ToString()];
                    _viewer.SelectedItem = _selected_item;
                    _viewer.StartPosition = FormStartPosition.CenterScreen;
                    _viewer.DocumentSaveRequested += new GenericObjectStatusEventHandler(_viewer_DocumentSaveRequested);
                    _viewer.SendToIntrayRequested += new GenericObjectStatusEventHandler(_viewer_SendToIntrayRequested);
                    _viewer.AttachmentSaveRequested += new GenericObjectStatusEventHandler(_viewer_AttachmentSaveRequested);
                    _viewer.SendAttachmentToTrayRequested += new GenericObjectStatusEventHandler(_viewer_SendAttachmentToTrayRequested);
                    _viewer.NextOrPreviousDocumentRequested += new NextOrPreviousEventHandler(_viewer_NextOrPreviousDocumentRequested);
                    _viewer.DocumentSaveToOtherCabinetRequested += new GenericObjectStatusEventHandler(_viewer_DocumentSaveToOtherCabinetRequested);
                    _viewer.AttachmentSaveToOtherCabinetRequested += new GenericObjectStatusEventHandler(_viewer_AttachmentSaveToOtherCabinetRequested);
                    // The title is the sender name, then in angle brackets either the address,
                    // when the helper marks it valid, or the fixed text C/P, then the subject.
                    _viewer.Text = string.Format(CultureInfo.InvariantCulture, "{0}<{1}> - {2}", _mail_item.SenderName,
                        _helper.IsValidEmail ? _mail_item.SenderEmailAddress : "C/P", _mail_item.Subject);
                    _viewer.SettingManager = SettingManager;

                    // Hides stepping where no neighbour exists. With 5 rows, index 4 hides Next
                    // and index 0 hides Previous.
                    if (_selected_item.Index >= _lvw_mails.Items.Count - 1) _viewer.ShowNext = false;
                    if (_selected_item.Index <= 0) _viewer.ShowPrevious = false;

                    _viewer.Show();

                    try
                    {
                        // Marks the mail as read in Outlook once the viewer is shown. A failure
                        // here is ignored.
                        _mail_item.UnRead = false;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Argument layout from the viewer: [0] is the target cabinet, and [1] is either an
        /// AttachmentHelper or an IMergeProcessResult. A single attachment of a compatible image
        /// type becomes the image file; any other becomes a generic attachment tagged with its
        /// path.
        /// </summary>
        void _viewer_AttachmentSaveToOtherCabinetRequested(object sender, GenericObjectEventArgs e)
        {
            ICabinet kcab = ((object[])e.GenericArgs)[0] as ICabinet;
            MailViewer.AttachmentHelper attach = ((object[])e.GenericArgs)[1] as MailViewer.AttachmentHelper;
            IMergeProcessResult image = ((object[])e.GenericArgs)[1] as IMergeProcessResult;

            string image_file = "";
            Collection<IAttachment> attachs = new Collection<IAttachment>();

            if (attach != null)
            {
                if (SOLRIFENFileType.IsCompatibleImageType(System.IO.Path.GetExtension(attach.Filename))) image_file = attach.Filename;
                else
                {
                    IAttachment _attach = new SOLRIFEN.Core.Attachment("", attach.DisplayName, "", DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, System.IO.Path.GetExtension(attach.Filename), 1);
                    _attach.Tag = attach.Filename;
                    attachs.Add(_attach);
                }
            }
            else
            {
                if (image != null)
                {
                    // In the merge case, [2] holds the helpers whose file names identify the
                    // merged files.
                    Collection<MailViewer.AttachmentHelper> others = ((object[])e.GenericArgs)[2] as Collection<MailViewer.AttachmentHelper>;

                    image_file = image.ImageFile;
                    // Each extra file of a merge result is named by the helper whose Filename
                    // equals its OriginalFilename, and the name stays empty when none matches.
                    // Its Tag is the path the merge result tags the file with.
                    foreach (IAttachment other in image.OtherFiles)
                    {
                        string file = "";
                        foreach (MailViewer.AttachmentHelper helper in others)
                        {
                            if (helper.Filename == other.OriginalFilename)
                            {
                                file = helper.DisplayName;
                                break;
                            }
                        }

                        IAttachment _attach = new SOLRIFEN.Core.Attachment("", file, "", DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, System.IO.Path.GetExtension(other.Tag.ToString()), 1);
                        _attach.Tag = other.Tag;
                        attachs.Add(_attach);
                    }
                }
            }

            _dialogformmanager.LaunchSave(kcab, MdiParent, image_file, attachs, false);
        }

        /// <summary>
        /// Argument layout: [0] is the target cabinet and [1] the mail's temporary file path. An
        /// image-compatible file goes in as the image, and anything else as a single attachment
        /// tagged with its path.
        /// </summary>
        void _viewer_DocumentSaveToOtherCabinetRequested(object sender, GenericObjectEventArgs e)
        {
            ICabinet kcab = ((object[])e.GenericArgs)[0] as ICabinet;
            string filename = ((object[])e.GenericArgs)[1] as string;
            string image_file = "";
            Collection<IAttachment> attach = new Collection<IAttachment>();

            if (SOLRIFENFileType.IsCompatibleImageType(System.IO.Path.GetExtension(filename))) image_file = filename;
            else
            {
                IAttachment _attach = new SOLRIFEN.Core.Attachment("", filename, "", DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, System.IO.Path.GetExtension(filename), 1);
                _attach.Tag = filename;
                attach.Add(_attach);
            }

            _dialogformmanager.LaunchSave(kcab, MdiParent, image_file, attach, false);
        }

        /// <summary>
        /// Records a passed Delete audit. Its previous state holds sender, subject, date and
        /// sensitivity in one serialized string, for example
        /// From:...;Subject:Hi;Date:...;SensitivityolNormal. TargetID is the literal NONE.
        /// </summary>
        private void AuditDelete(MailItemHelper _mail_item)
        {
            IApplicationAudit _audit = _auditmanager.CreateApplicationAudit();
            _audit.Action = SOLRIFENAction.Delete;
            _audit.Description = string.Format(CultureInfo.InvariantCulture, "Mail {0} Deleted", _mail_item.Subject);
            _audit.Source = UISideFunctions.CurrentUser;
            _audit.Status = ResultType.Success;
            _audit.PreviousState = Serializer.Serialize(string.Format(CultureInfo.InvariantCulture, "From:{0};Subject:{1};Date:{2};Sensitivity{3}", _mail_item.SenderEmail, 
                _mail_item.Subject, _mail_item.SentOn, _mail_item.Sensitivity));

            _audit.TargetID = "NONE";

            _auditmanager.Add(_audit);

        }

        /// <summary>
        /// Saves one mail into the given cabinet. It builds the index values, writes the attachment
        /// temp files and then the body temp file, hands them on, and finally deletes the
        /// attachment and body temp files. Any exception, including one from a null cabinet, returns false.
        /// </summary>
        private bool SaveDocument(ICabinet _cabinet, Outlook.MailItem _mail_item)
        {
            try
            {
                Collection<DataParameter> _items = new Collection<DataParameter>();
                // These parameter names match the fields InstallMailCabinet creates: Subject,
                // From, Date and Sensitivity. ID carries the fixed text (Auto Increment Value).
                _items.Add(new DataParameter("ID", "(Auto Increment Value)"));
                _items.Add(new DataParameter("Subject", _mail_item.Subject));
                _items.Add(new DataParameter("From", _mail_item.SenderEmailAddress));
                _items.Add(new DataParameter("Date", _mail_item.SentOn));
                // Drops the two-letter enum prefix, so olConfidential becomes Confidential.
                _items.Add(new DataParameter("Sensitivity", _mail_item.Sensitivity.ToString().Substring(2)));

                Dictionary<string, Outlook.Attachment> _filenames = GetAttachmentFiles(_mail_item);

                string _filename = CreateTempFile(_mail_item);
                SaveDocument(_cabinet.ID, _filename, _filenames, _items);

                foreach (string file in _filenames.Keys)
                    FileSystem.DeleteFile(file);
                FileSystem.DeleteFile(_filename);

                return true;
            }
            catch {

                return false; 
            }
        }

        /// <summary>
        /// Finds the mails cabinet by exact name and returns the first match, or null when none
        /// exists.
        /// </summary>
        private ICabinet GetMailCabinet()
        {
            ICabinetManager _cabinetmanager = (ICabinetManager)UISideFunctions.Managers[typeof(ICabinetManager).ToString()];

            Collection<SearchParameter> _parameters = new Collection<SearchParameter>();
            _parameters.Add(new SearchParameter("Name", Globals.MailsCabinetName, ComparismType.Equal));

            ICabinet _cabinet = null;
            Collection<ICabinet> _cabinets = _cabinetmanager.Get(_parameters, false);

            if (_cabinets != null)
            {
                if (_cabinets.Count > 0) _cabinet = _cabinets[0];
            }

            return _cabinet;
        }

        /// <summary>
        /// Replaces the list with rows built from the helpers, added in one AddRange call. Each row
        /// shows subject, sender, short date and sensitivity. The helper goes into the row's Tag
        /// and the row back into the helper, which the save completion uses to remove the row.
        /// </summary>
        private void LoadReadMails(Collection<MailItemHelper> _mail_items)
        {
            try
            {
                _lvw_mails.Items.Clear();

                int _count = 0;

                ListViewItem[] items = new ListViewItem[_mail_items.Count];

                foreach (MailItemHelper _helper in _mail_items)
                {
                    try
                    {
                        ListViewItem item = new ListViewItem(_helper.Subject);

                        Outlook.MailItem _mail_item = _helper.MailItem as Outlook.MailItem;
                        string _type = _mail_item.SenderEmailType;

                        // Senders of Exchange type EX show a fixed Exchange Address label. All
                        // other senders show their email address in angle brackets.
                        item.SubItems.Add(_helper.SenderName + " - "
                            + "<" + (_type.ToLowerInvariant() != "ex" ? _helper.SenderEmail : "Exchange Address") + ">");

                        item.SubItems.Add(_helper.SentOn.ToShortDateString());
                        // The helper stores the enum name, so olPrivate shows as Private.
                        item.SubItems.Add(_helper.Sensitivity.Substring(2));
                        _helper.ListViewItem = item;

                        if (_mail_item.Attachments.Count > 0) item.ImageIndex = 1;

                        item.Tag = _helper;

                        // Unread mails are drawn bold, matching the mark-as-read toggle.
                        if (_helper.UnRead) item.Font = new Font(item.Font.Name, item.Font.Size, FontStyle.Bold);

                        items[_count] = item;

                        _count++;
                    }
                    catch { }
                }

                _lvw_mails.SmallImageList = _img_small;

                _lvw_mails.Items.AddRange(items.Where(i => i != null).ToArray());
                _lbl_count.Text = string.Format(CultureInfo.InvariantCulture, "{0} Items Listed", _lvw_mails.Items.Count);
            }
            catch { }
        }

        /// <summary>
        /// Fills the save button's drop menu with one item per cabinet that passes the CoreSecurity
        /// check. Each item is tagged with its cabinet and routed to _cabinet_menu_Click.
        /// </summary>
        private void CreateCabinetContextCabinetMenu()
        {
            Collection<ICabinet> cabinets = new CabinetManager().GetAll(false);
            KryptonContextMenuItems _items = new KryptonContextMenuItems();

            foreach (ICabinet cabinet in cabinets)
            {
                if (!CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, cabinet.ID)) continue;

                KryptonContextMenuItem item = new KryptonContextMenuItem();
                item.Click+=new EventHandler(_cabinet_menu_Click);
                item.Tag = cabinet;
                item.Text = cabinet.DisplayName + "...";
                item.Image = (System.Drawing.Image)SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet", 16, 16];
                _items.Items.Add(item);
            }

            _ctm_save_to_cabinet.Items.Add(_items);
        }

        /// <summary>
        /// Opens the host's save dialog for one mail in a chosen cabinet. The body file goes in as
        /// the image when its type is compatible, or otherwise as an attachment named after the
        /// subject. Each Outlook attachment is added under its display name, tagged with its temp
        /// path.
        /// </summary>
        private void InputDocument(ICabinet cabinet, MailItemHelper _helper)
        {
            Outlook.MailItem _mail_item = _helper.MailItem as Outlook.MailItem;
            Dictionary<string, Outlook.Attachment> _filenames = GetAttachmentFiles(_mail_item);

            string _filename = CreateTempFile(_mail_item);
            Collection<IAttachment> attach = new Collection<IAttachment>();
            string image_file = "";
            

            if (SOLRIFENFileType.IsCompatibleImageType(System.IO.Path.GetExtension(_filename)))
                image_file = _filename;
            else
            {
                IAttachment _attach = new SOLRIFEN.Core.Attachment("", _helper.Subject, "", DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, System.IO.Path.GetExtension(_filename), 1);
                _attach.Tag = _filename;
                attach.Add(_attach);
            }

            foreach (string attachname in _filenames.Keys)
            {
                IAttachment _attach = new SOLRIFEN.Core.Attachment("", _filenames[attachname].DisplayName , "", DateTime.Now, CoreSingletonManager.CoreGlobals.Current_User.ID, System.IO.Path.GetExtension(_filenames[attachname].FileName), 1);
                _attach.Tag = attachname;
                attach.Add(_attach);
            }

            _dialogformmanager.LaunchSave(cabinet, MdiParent, image_file, attach, true);
        }

        /// <summary>
        /// Inserts two hidden Cancel buttons at position 2. The intray button goes in second and so
        /// ends up before the save button. The click and completion handlers find them by these
        /// names, so the names must not change.
        /// </summary>
        private void CreateCancelButton()
        {
            ToolStripButton _cmdcanceland = new ToolStripButton("Cancel", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cancel"], new EventHandler(_save_worker_cancel));
            _cmdcanceland.Name = "_tsb_cancel_save";
            _cmdcanceland.Visible = false;
            _sts_status.Items.Insert(2, _cmdcanceland);

            ToolStripButton _cmdcancell = new ToolStripButton("Cancel", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cancel"], new EventHandler(_intray_worker_cancel));
            _cmdcancell.Name = "_tsb_cancel_intray";
            _cmdcancell.Visible = false;
            _sts_status.Items.Insert(2, _cmdcancell);
        }

        /// <summary>
        /// Creates the mails cabinet with four fields whose names SaveDocument's data parameters
        /// rely on. It adds the cabinet through the cabinet manager and raises CabinetCreated.
        /// Errors are logged, not shown.
        /// </summary>
        private void InstallMailCabinet()
        {
            try
            {
                Form _form = _statemanager.ShowStatus("Creating Mails Cabinet...", this);

                ICabinetManager _cabinetmanager = (ICabinetManager)UISideFunctions.Managers[typeof(ICabinetManager).ToString()];
                IFieldManager _fieldmanager = (IFieldManager)UISideFunctions.Managers[typeof(IFieldManager).ToString()];

                IField _field = _fieldmanager.CreateField();

                ICabinet _new_cabinet = _cabinetmanager.CreateCabinet(0, Globals.MailsCabinetName, Globals.MailsCabinetDisplayName,
                    string.Format(CultureInfo.InvariantCulture, @"Mail Items (Created by {0})", PluginProperties.Name), CabinetState.Active, false, 
                    DateTime.Now, 1, new Collection<IField>());

                _new_cabinet.Fields.Add(_fieldmanager.CreateField(0, 0, "Subject", "Subject", FieldType.Default, true, false, false, false, string.Empty, SOLRIFENDataType.ShortText, 255, "Name of item"));
                _new_cabinet.Fields.Add(_fieldmanager.CreateField(0, 0, "From", "From", FieldType.Default, true, false, false, false, string.Empty, SOLRIFENDataType.ShortText, 255, "Name of item"));
                _new_cabinet.Fields.Add(_fieldmanager.CreateField(0, 0, "Date", "Date", FieldType.Default, true, false, false, false, string.Empty, SOLRIFENDataType.Date, 0, "Description of item"));
                _new_cabinet.Fields.Add(_fieldmanager.CreateField(0, 0, "Sensitivity", "Sensitivity", FieldType.Default, true, false, false, false, string.Empty, SOLRIFENDataType.ShortText, 255, "Name of item"));


                _cabinetmanager.Add(ref _new_cabinet);
                
                if(_cabinetCreated != null) _cabinetCreated(new CabinetManagementEventArgs(false, _new_cabinet));
                _form.Close();
            }
            catch(Exception ex) 
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }

        /// <summary>
        /// Also refreshes the shared Globals.MailsCabinetExist flag as a side effect.
        /// </summary>
        private bool CabinetExist()
        {
            ICabinetManager _cabinetmanager = (ICabinetManager)UISideFunctions.Managers[typeof(ICabinetManager).ToString()];
            Globals.MailsCabinetExist = _cabinetmanager.Exist(Globals.MailsCabinetName);
            return Globals.MailsCabinetExist;
        }

        /// <summary>
        /// Walks every OlDefaultFolders value. Public folders, and kinds that fail, leave no menu
        /// entry.
        /// </summary>
        private void LoadMoveToFolders()
        {
            foreach (Outlook.OlDefaultFolders oldefaultfolder in Enum.GetValues(typeof(Outlook.OlDefaultFolders)))
            {
                LoadMoveToFolder(null, null, oldefaultfolder);
            }
        }

        private void LoadInboxAndSent()
        {
            LoadFolder(null, null, Outlook.OlDefaultFolders.olFolderInbox);
            LoadFolder(null, null, Outlook.OlDefaultFolders.olFolderSentMail);
        }

        private void LoadAllFolders()
        {
            foreach (Outlook.OlDefaultFolders oldefaultfolder in Enum.GetValues(typeof(Outlook.OlDefaultFolders)))
            {
                LoadFolder(null, null, oldefaultfolder);
            }
        }

        private void CreateFile(Outlook.MailItem mail_item)
        {
        }

        /// <summary>
        /// Adds one in-tray entry from the current user to the current user. A file without an
        /// extension gets the fixed .mfu extension. A .tif file gets the title Page and passes true
        /// as the manager's second argument. Returns false instead of throwing.
        /// </summary>
        private bool SendToMyTray(string filename, string batchid, string title)
        {
            IIntrayManager _intraymanager = (IIntrayManager)UISideFunctions.Managers[typeof(IIntrayManager).ToString()];
            string _file_ext;

            try
            {
                _file_ext = Path.GetExtension(filename);
                if (_file_ext == "" || _file_ext == null) _file_ext = ".mfu";
                IIntray _intray = _intraymanager.CreateIntray();

                _intray.ID = 0;
                _intray.BatchID = batchid;
                _intray.DocumentID = General.GetStamp();
                _intray.FromID = UISideFunctions.CurrentUser.ID;
                _intray.ToID = UISideFunctions.CurrentUser.ID;
                // Formatting and then parsing the short date drops the time of day, so Stamp is
                // midnight of today.
                _intray.Stamp = DateTime.Parse(DateTime.Now.ToShortDateString());
                _intray.Title = title;
                _intray.Description = string.Format(CultureInfo.InvariantCulture, "Sent By Me on {0:dd-MM-yyyy}", DateTime.Now);
                _intray.IsViewed = false;
                _intray.Type = TrayType.Mail;
                _intray.Priority = "Normal";
                _intray.Attribute = "NONE";
                _intray.DocumentType = _file_ext;
                _intray.FilePath = filename;
                if (_intray.DocumentType == ".tif") _intray.Title = "Page";

                _intraymanager.Add(ref _intray, (_file_ext == ".tif" ? true : false));
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Builds a document in the given cabinet from the body file and the attachment temp files,
        /// tagging each with its path and giving attachments their Outlook display names. Returns
        /// false on any exception.
        /// </summary>
        private bool SaveDocument(int cabinetid, string mainfile, Dictionary<string, Outlook.Attachment> filenames, Collection<DataParameter> dataitems)
        {
            try
            {
                IDocumentManager _documentmanager = (IDocumentManager)UISideFunctions.Managers[typeof(IDocumentManager).ToString()];
                IAttachmentManager _attachmentmanager = (IAttachmentManager)UISideFunctions.Managers[typeof(IAttachmentManager).ToString()];

                IDocument _document = _documentmanager.CreateDocument("", cabinetid, false, DateTime.Now, DateTime.Today, UISideFunctions.CurrentUser.ID, Path.GetExtension(mainfile), 1);
                _document.Tag = mainfile;
                _document.Attachments = new Collection<IAttachment>();
                _document.Visible = true;
                _document.DataItems = dataitems;

                if (filenames.Count > 0)
                {
                    foreach (string file in filenames.Keys)
                    {
                        IAttachment _attachment = _attachmentmanager.CreateAttachment("", filenames[file].DisplayName, "", DateTime.Today,
                            UISideFunctions.CurrentUser.ID, Path.GetExtension(file), 1);
                        _attachment.Tag = file;
                        _document.Attachments.Add(_attachment);
                    }
                }

                _documentmanager.Add(ref _document);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the mail body to a new temp name, with an extension chosen by body format: HTML
        /// gives .htm, plain text .txt and rich text .rtf. For any other format nothing is written,
        /// and the name comes back without an extension.
        /// </summary>
        private string CreateTempFile(Outlook.MailItem mail_item)
        {
            string _filename = FileSystem.GetTempFilename();

            if (mail_item.BodyFormat == Outlook.OlBodyFormat.olFormatHTML)
            {
                _filename += ".htm";
                mail_item.SaveAs(_filename, Outlook.OlSaveAsType.olHTML);
            }
            else if (mail_item.BodyFormat == Outlook.OlBodyFormat.olFormatPlain)
            {
                _filename += ".txt";
                mail_item.SaveAs(_filename, Outlook.OlSaveAsType.olTXT);
            }
            else if (mail_item.BodyFormat == Outlook.OlBodyFormat.olFormatRichText)
            {
                _filename += ".rtf";
                mail_item.SaveAs(_filename, Outlook.OlSaveAsType.olRTF);
            }

            return _filename;
        }

        /// <summary>
        /// The names match the show-mails combo entries, which Enum.Parse relies on.
        /// </summary>
        internal enum SelectionMode
        {
            ALL = 0,
            UnRead = 1,
            Read = 2
        }

        private delegate void SetVisibleHandler();


        /// <summary>
        /// Saves each attachment to a temp name that carries the attachment's extension, so
        /// report.pdf gets a temp name ending in .pdf, and maps that path to the Outlook
        /// attachment. Attachments that fail to save are left out without notice.
        /// </summary>
        private Dictionary<string, Outlook.Attachment> GetAttachmentFiles(Outlook.MailItem mail_item)
        {
            Dictionary<string, Outlook.Attachment> _filenames = new Dictionary<string, Outlook.Attachment>();

            foreach (Outlook.Attachment _attachment in mail_item.Attachments)
            {
                try
                {
                    string filepath = FileSystem.GetTempFilename() + Path.GetExtension(_attachment.FileName);
                    _attachment.SaveAsFile(filepath);
                    _filenames.Add(filepath, _attachment);
                }
                catch { }
            }

            return _filenames;
        }

        /// <summary>
        /// Logs off the MAPI session and drops the application reference. Called from the Close
        /// button.
        /// </summary>
        private void UnRegisterObjects()
        {
            _namespace.Logoff();
            _application = null;
        }

        /// <summary>
        /// Starts or attaches to Outlook through COM and opens its MAPI namespace. The filter
        /// resets to ALL before the host managers are fetched.
        /// </summary>
        private void RegisterObjects()
        {
            _application = new Microsoft.Office.Interop.Outlook.ApplicationClass();
            _namespace = _application.GetNamespace("MAPI");
            _current_mode = SelectionMode.ALL;
            _cmb_show_mails.SelectedIndex = 0;
            InstanciateManagementObjects();
            RegisterCoreMessageStackHandlers();
        }

        private void RegisterCoreMessageStackHandlers()
        {
            // Removing before adding keeps exactly one subscription, even if this runs more than
            // once.
            CoreMessageStack.MessageDispatched -= new OpMessageDispatchedEventHandler(CoreMessageStack_MessageDispatched);
            CoreMessageStack.MessageDispatched += new OpMessageDispatchedEventHandler(CoreMessageStack_MessageDispatched);
        }

        /// <summary>
        /// Each manager is looked up in the host's Managers collection by its interface's full type
        /// name.
        /// </summary>
        private void InstanciateManagementObjects()
        {
            _auditmanager = (IApplicationAuditManager)UISideFunctions.Managers[typeof(IApplicationAuditManager).ToString()];
            SettingManager = UISideFunctions.Managers[typeof(ISettingManager).ToString()] as ISettingManager;
            ResourceManager = UISideFunctions.Managers[typeof(IResourceManager).ToString()] as IResourceManager;
            _statemanager = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;
            _dialogformmanager = UISideFunctions.Managers[typeof(ICommonDialog).ToString()] as ICommonDialog;
        }

        /// <summary>
        /// Creates all three workers at once. Each Register method creates its worker only if none
        /// exists yet.
        /// </summary>
        private void RegisterAllWorkers()
        {
            RegisterMailWorkers();
            RegisterIntrayWorkers();
            RegisterSaveWorkers();
        }

        /// <summary>
        /// Creates the folder reader once, with progress reporting, cancellation and the shared
        /// progress handler.
        /// </summary>
        private void RegisterMailWorkers()
        {
            if (_mail_worker == null)
            {
                _mail_worker = new BackgroundWorker();
                _mail_worker.WorkerReportsProgress = true;
                _mail_worker.WorkerSupportsCancellation = true;
                _mail_worker.DoWork += new DoWorkEventHandler(_mail_worker_DoWork);
                _mail_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_mail_worker_RunWorkerCompleted);
                _mail_worker.ProgressChanged += new ProgressChangedEventHandler(_worker_ProgressChanged);
            }
        }

        private void RegisterSaveWorkers()
        {
            if (_save_worker == null)
            {
                _save_worker = new BackgroundWorker();
                _save_worker.WorkerReportsProgress = true;
                _save_worker.WorkerSupportsCancellation = true;
                _save_worker.DoWork += new DoWorkEventHandler(_save_worker_DoWork);
                _save_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_save_worker_RunWorkerCompleted);
                _save_worker.ProgressChanged += new ProgressChangedEventHandler(_worker_ProgressChanged);
            }
        }

        private void RegisterIntrayWorkers()
        {
            if (_intray_worker == null)
            {
                _intray_worker = new BackgroundWorker();
                _intray_worker.WorkerReportsProgress = true;
                _intray_worker.WorkerSupportsCancellation = true;
                _intray_worker.DoWork += new DoWorkEventHandler(_intray_worker_DoWork);
                _intray_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_intray_worker_RunWorkerCompleted);
                _intray_worker.ProgressChanged += new ProgressChangedEventHandler(_worker_ProgressChanged);
            }
        }

        #endregion

        #region IPlugin Members

        /// <summary>
        /// Returns a new description each time the host asks. The version comes from this assembly,
        /// and the plug-in is described as a tray plug-in that has a UI.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                return new PluginProperties()
                {
                    Name = ProductSettings.ProductName + " Email Manager",
                    Description = "Email Management Tool (Mails & Calendar)",
                    Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    Image = Resources.Email,
                    Type = PluginType.TrayPlugin,
                    HasUI = true,
                    MenuText = "Email",
                    PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "SECRET_PLACEHOLDER")
                };
            }
        }

        /// <summary>
        /// The host can set the startup path, but only this class can read it back.
        /// </summary>
        public string HostStartupPath
        {
            set
            {
                _hoststartuppath = value;
            }

            private get
            {
                return _hoststartuppath;
            }
        }

        /// <summary>
        /// A fixed identifier string, the same on every call.
        /// </summary>
        public string UniqueID
        {
            get
            {
                return "{78916B8E-0511-460e-AA0D-01385D7D2619}";
            }
        }


        /// <summary>
        /// Builds a new set on every call, listing each product this plug-in can load into.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                HashSet<ProductType> _products = new HashSet<ProductType>();
                _products.Add(ProductType.ClearView);
                _products.Add(ProductType.Custodian);
                _products.Add(ProductType.Desktop);
                _products.Add(ProductType.Enterprise);
                _products.Add(ProductType.Express);
                _products.Add(ProductType.Professional);

                return _products;
            }
        }

        #endregion

        /// <summary>
        /// Gives the host a fresh, unloaded form that shares nothing with this instance.
        /// </summary>
        public object CreateInstance()
        {
            return new OutlookManager();
        }

        /// <summary>
        /// Workers are created on first use, so one may still be null here; the empty catch absorbs
        /// the resulting exception.
        /// </summary>
        private void OutlookManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                _save_worker.Dispose();
                _mail_worker.Dispose();
                _intray_worker.Dispose();
            }
            catch { }
        }
   
        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that builds and docks the controls and wires their events. Two values
        /// set here matter to the code: the save button starts as Create Mails Cabinet, and the
        /// show-mails combo holds ALL, Read and UnRead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._ctm_mail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_mark_as_read = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_move_to = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_delete = new System.Windows.Forms.ToolStripMenuItem();
            this._ctm_save_to_cabinet = new SOLRIFEN.Components.Toolkit.KryptonContextMenu();
            this._mnu_manage_cabinet_heading = new SOLRIFEN.Components.Toolkit.KryptonContextMenuHeading();
            this._ctm_manage_cabinet_items = new SOLRIFEN.Components.Toolkit.KryptonContextMenuItems();
            this._cmb_all_folders = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this._tvw_treeview = new System.Windows.Forms.TreeView();
            this._sts_status = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsp_progress = new System.Windows.Forms.ToolStripProgressBar();
            this._lbl_count = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsl_current_user = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonSplitContainer1 = new SOLRIFEN.Components.Toolkit.KryptonSplitContainer();
            this._btn_refresh = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this._hdr_list = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this._hdr_list_of_items = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this.kryptonWorkspaceSequence2 = new SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence();
            this._ctm_folder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_new_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_rename_folder = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_delete_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._hdr_panel = new SOLRIFEN.Components.HeaderPanel(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this._btn_close = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_send_to_tray = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._chk_delete_file = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this._btn_save = new SOLRIFEN.Components.Toolkit.KryptonDropButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.kryptonLabel1 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_show_mails = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._chk_select_all = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this.viewSwitch1 = new SOLRIFEN.Components.ViewSwitch();
            this._lvw_mails = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel1 = new System.Windows.Forms.Panel();
            this.kryptonNavigator1 = new SOLRIFEN.Components.Navigator.KryptonNavigator();
            this.kryptonPage2 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this._ctm_mail.SuspendLayout();
            this._sts_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this._ctm_folder.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.kryptonPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ctm_mail
            // 
            this._ctm_mail.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_mail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_open,
            this.toolStripMenuItem1,
            this._mnu_mark_as_read,
            this.toolStripMenuItem2,
            this._mnu_move_to,
            this.toolStripSeparator1,
            this._mnu_delete});
            this._ctm_mail.Name = "contextMenuStrip1";
            this._ctm_mail.Size = new System.Drawing.Size(141, 110);
            this._ctm_mail.Opening += new System.ComponentModel.CancelEventHandler(this._ctm_mail_Opening);
            // 
            // _mnu_open
            // 
            this._mnu_open.Name = "_mnu_open";
            this._mnu_open.Size = new System.Drawing.Size(140, 22);
            this._mnu_open.Text = "Open...";
            this._mnu_open.Click += new System.EventHandler(this._mnu_open_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(137, 6);
            // 
            // _mnu_mark_as_read
            // 
            this._mnu_mark_as_read.Name = "_mnu_mark_as_read";
            this._mnu_mark_as_read.Size = new System.Drawing.Size(140, 22);
            this._mnu_mark_as_read.Text = "Toggle State";
            this._mnu_mark_as_read.Click += new System.EventHandler(this._mnu_mark_as_read_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(137, 6);
            // 
            // _mnu_move_to
            // 
            this._mnu_move_to.Name = "_mnu_move_to";
            this._mnu_move_to.Size = new System.Drawing.Size(140, 22);
            this._mnu_move_to.Text = "Move To";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // _mnu_delete
            // 
            this._mnu_delete.Name = "_mnu_delete";
            this._mnu_delete.Size = new System.Drawing.Size(140, 22);
            this._mnu_delete.Text = "Delete";
            this._mnu_delete.Click += new System.EventHandler(this._mnu_delete_Click);
            // 
            // _ctm_save_to_cabinet
            // 
            this._ctm_save_to_cabinet.Items.AddRange(new SOLRIFEN.Components.Toolkit.KryptonContextMenuItemBase[] {
            this._mnu_manage_cabinet_heading,
            this._ctm_manage_cabinet_items});
            this._ctm_save_to_cabinet.Opening += new System.ComponentModel.CancelEventHandler(this._ctm_save_to_cabinet_Opening);
            // 
            // _mnu_manage_cabinet_heading
            // 
            this._mnu_manage_cabinet_heading.ExtraText = "";
            this._mnu_manage_cabinet_heading.Text = "Save To Cabinet";
            // 
            // _cmb_all_folders
            // 
            this._cmb_all_folders.Location = new System.Drawing.Point(11, 5);
            this._cmb_all_folders.Name = "_cmb_all_folders";
            this._cmb_all_folders.Size = new System.Drawing.Size(114, 20);
            this._cmb_all_folders.TabIndex = 129;
            this._cmb_all_folders.Values.Text = "Show All Folders";
            this._cmb_all_folders.CheckedChanged += new System.EventHandler(this._cmb_all_folders_CheckedChanged);
            // 
            // _tvw_treeview
            // 
            this._tvw_treeview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._tvw_treeview.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvw_treeview.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tvw_treeview.FullRowSelect = true;
            this._tvw_treeview.Location = new System.Drawing.Point(0, 51);
            this._tvw_treeview.Name = "_tvw_treeview";
            this._tvw_treeview.Size = new System.Drawing.Size(204, 387);
            this._tvw_treeview.TabIndex = 128;
            this._tvw_treeview.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this._tvw_treeview_NodeMouseClick);
            // 
            // _sts_status
            // 
            this._sts_status.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._sts_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this._tsl_status,
            this._tsp_progress,
            this._lbl_count,
            this._tsl_current_user});
            this._sts_status.Location = new System.Drawing.Point(0, 516);
            this._sts_status.Name = "_sts_status";
            this._sts_status.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this._sts_status.Size = new System.Drawing.Size(884, 25);
            this._sts_status.TabIndex = 126;
            this._sts_status.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 20);
            // 
            // _tsl_status
            // 
            this._tsl_status.AutoSize = false;
            this._tsl_status.Name = "_tsl_status";
            this._tsl_status.Size = new System.Drawing.Size(250, 20);
            this._tsl_status.Text = "Ready...";
            this._tsl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tsp_progress
            // 
            this._tsp_progress.Name = "_tsp_progress";
            this._tsp_progress.Size = new System.Drawing.Size(100, 19);
            this._tsp_progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this._tsp_progress.Visible = false;
            // 
            // _lbl_count
            // 
            this._lbl_count.Margin = new System.Windows.Forms.Padding(30, 3, 0, 2);
            this._lbl_count.Name = "_lbl_count";
            this._lbl_count.Size = new System.Drawing.Size(45, 20);
            this._lbl_count.Text = "0 Items";
            // 
            // _tsl_current_user
            // 
            this._tsl_current_user.Name = "_tsl_current_user";
            this._tsl_current_user.Size = new System.Drawing.Size(544, 20);
            this._tsl_current_user.Spring = true;
            this._tsl_current_user.Text = "Current User:";
            this._tsl_current_user.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 52);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this._tvw_treeview);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this._btn_refresh);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.panel2);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this._hdr_list);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonNavigator1);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this._hdr_list_of_items);
            this.kryptonSplitContainer1.SeparatorStyle = SOLRIFEN.Components.Toolkit.SeparatorStyle.HighProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(884, 464);
            this.kryptonSplitContainer1.SplitterDistance = 204;
            this.kryptonSplitContainer1.TabIndex = 130;
            // 
            // _btn_refresh
            // 
            this._btn_refresh.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._btn_refresh.Location = new System.Drawing.Point(0, 438);
            this._btn_refresh.Name = "_btn_refresh";
            this._btn_refresh.Size = new System.Drawing.Size(204, 26);
            this._btn_refresh.TabIndex = 132;
            this._btn_refresh.Values.Text = "Refresh Cache";
            this._btn_refresh.Click += new System.EventHandler(this._btn_refresh_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.Controls.Add(this._cmb_all_folders);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(204, 29);
            this.panel2.TabIndex = 128;
            // 
            // _hdr_list
            // 
            this._hdr_list.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdr_list.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Form;
            this._hdr_list.Location = new System.Drawing.Point(0, 0);
            this._hdr_list.Name = "_hdr_list";
            this._hdr_list.Size = new System.Drawing.Size(204, 22);
            this._hdr_list.TabIndex = 130;
            this._hdr_list.Values.Description = "";
            this._hdr_list.Values.Heading = "LIST OF FOLDERS";
            this._hdr_list.Values.Image = null;
            // 
            // _hdr_list_of_items
            // 
            this._hdr_list_of_items.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdr_list_of_items.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Form;
            this._hdr_list_of_items.Location = new System.Drawing.Point(0, 0);
            this._hdr_list_of_items.Name = "_hdr_list_of_items";
            this._hdr_list_of_items.Size = new System.Drawing.Size(675, 22);
            this._hdr_list_of_items.TabIndex = 21;
            this._hdr_list_of_items.Values.Description = "";
            this._hdr_list_of_items.Values.Heading = "INBOX";
            this._hdr_list_of_items.Values.Image = null;
            // 
            // _ctm_folder
            // 
            this._ctm_folder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_folder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_new_folder,
            this.toolStripSeparator2,
            this._mnu_rename_folder,
            this._mnu_delete_folder,
            this.toolStripSeparator4});
            this._ctm_folder.Name = "contextMenuStrip1";
            this._ctm_folder.Size = new System.Drawing.Size(135, 82);
            // 
            // _mnu_new_folder
            // 
            this._mnu_new_folder.Name = "_mnu_new_folder";
            this._mnu_new_folder.Size = new System.Drawing.Size(134, 22);
            this._mnu_new_folder.Text = "New Folder";
            this._mnu_new_folder.Click += new System.EventHandler(this._mnu_new_folder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(131, 6);
            // 
            // _mnu_rename_folder
            // 
            this._mnu_rename_folder.Name = "_mnu_rename_folder";
            this._mnu_rename_folder.Size = new System.Drawing.Size(134, 22);
            this._mnu_rename_folder.Text = "Rename";
            // 
            // _mnu_delete_folder
            // 
            this._mnu_delete_folder.Name = "_mnu_delete_folder";
            this._mnu_delete_folder.Size = new System.Drawing.Size(134, 22);
            this._mnu_delete_folder.Text = "Delete";
            this._mnu_delete_folder.Click += new System.EventHandler(this._mnu_delete_folder_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(131, 6);
            // 
            // _hdr_panel
            // 
            this._hdr_panel.BackColor = System.Drawing.Color.Green;
            this._hdr_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdr_panel.ForeColor = System.Drawing.Color.White;
            this._hdr_panel.GradientColorOne = System.Drawing.Color.Green;
            this._hdr_panel.GradientColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(187)))), ((int)(((byte)(222)))));
            this._hdr_panel.Location = new System.Drawing.Point(0, 0);
            this._hdr_panel.Name = "_hdr_panel";
            this._hdr_panel.Size = new System.Drawing.Size(884, 52);
            this._hdr_panel.SubTitle = "Processes Emails - Save";
            this._hdr_panel.TabIndex = 13;
            this._hdr_panel.Title = "Email Manager";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._btn_save);
            this.panel3.Controls.Add(this._chk_delete_file);
            this.panel3.Controls.Add(this._btn_send_to_tray);
            this.panel3.Controls.Add(this._btn_close);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 390);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(675, 52);
            this.panel3.TabIndex = 128;
            // 
            // _btn_close
            // 
            this._btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_close.Location = new System.Drawing.Point(572, 11);
            this._btn_close.Name = "_btn_close";
            this._btn_close.Size = new System.Drawing.Size(92, 29);
            this._btn_close.TabIndex = 18;
            this._btn_close.Values.Text = "Close";
            this._btn_close.Click += new System.EventHandler(this._btn_close_Click);
            // 
            // _btn_send_to_tray
            // 
            this._btn_send_to_tray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_send_to_tray.Location = new System.Drawing.Point(450, 11);
            this._btn_send_to_tray.Name = "_btn_send_to_tray";
            this._btn_send_to_tray.Size = new System.Drawing.Size(116, 29);
            this._btn_send_to_tray.TabIndex = 17;
            this._btn_send_to_tray.Values.Text = "Send To Intray";
            this._btn_send_to_tray.Click += new System.EventHandler(this._btn_send_to_tray_Click);
            // 
            // _chk_delete_file
            // 
            this._chk_delete_file.Location = new System.Drawing.Point(11, 16);
            this._chk_delete_file.Name = "_chk_delete_file";
            this._chk_delete_file.Size = new System.Drawing.Size(215, 20);
            this._chk_delete_file.TabIndex = 21;
            this._chk_delete_file.Values.Text = "Delete Items Saved / Sent To Intray";
            // 
            // _btn_save
            // 
            this._btn_save.DropDownOrientation = SOLRIFEN.Components.Toolkit.VisualOrientation.Top;
            this._btn_save.KryptonContextMenu = this._ctm_save_to_cabinet;
            this._btn_save.Location = new System.Drawing.Point(226, 11);
            this._btn_save.Name = "_btn_save";
            this._btn_save.Size = new System.Drawing.Size(184, 30);
            this._btn_save.TabIndex = 22;
            this._btn_save.Values.Text = "Create Mails Cabinet";
            this._btn_save.Click += new System.EventHandler(this._btn_save_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.viewSwitch1);
            this.panel4.Controls.Add(this._chk_select_all);
            this.panel4.Controls.Add(this._cmb_show_mails);
            this.panel4.Controls.Add(this.kryptonLabel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(675, 27);
            this.panel4.TabIndex = 129;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabel1.Location = new System.Drawing.Point(386, 5);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(72, 20);
            this.kryptonLabel1.TabIndex = 16;
            this.kryptonLabel1.Values.Text = "Show Mails";
            // 
            // _cmb_show_mails
            // 
            this._cmb_show_mails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_show_mails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_show_mails.DropDownWidth = 199;
            this._cmb_show_mails.Items.AddRange(new object[] {
            "ALL",
            "Read",
            "UnRead"});
            this._cmb_show_mails.Location = new System.Drawing.Point(464, 3);
            this._cmb_show_mails.Name = "_cmb_show_mails";
            this._cmb_show_mails.Size = new System.Drawing.Size(145, 21);
            this._cmb_show_mails.TabIndex = 15;
            this._cmb_show_mails.SelectedIndexChanged += new System.EventHandler(this._cmb_show_mails_SelectedIndexChanged);
            // 
            // _chk_select_all
            // 
            this._chk_select_all.Location = new System.Drawing.Point(5, 5);
            this._chk_select_all.Name = "_chk_select_all";
            this._chk_select_all.Size = new System.Drawing.Size(73, 20);
            this._chk_select_all.TabIndex = 20;
            this._chk_select_all.Values.Text = "Select All";
            this._chk_select_all.CheckedChanged += new System.EventHandler(this._chk_select_all_CheckedChanged);
            // 
            // viewSwitch1
            // 
            this.viewSwitch1.Dock = System.Windows.Forms.DockStyle.Right;
            this.viewSwitch1.ListView = this._lvw_mails;
            this.viewSwitch1.Location = new System.Drawing.Point(625, 0);
            this.viewSwitch1.Name = "viewSwitch1";
            this.viewSwitch1.ShowView = SOLRIFEN.Components.ViewSwitch.SwitchView.Details;
            this.viewSwitch1.Size = new System.Drawing.Size(50, 27);
            this.viewSwitch1.TabIndex = 21;
            // 
            // _lvw_mails
            // 
            this._lvw_mails.BackColor = System.Drawing.Color.White;
            this._lvw_mails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lvw_mails.CheckBoxes = true;
            this._lvw_mails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this._lvw_mails.ContextMenuStrip = this._ctm_mail;
            this._lvw_mails.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_mails.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lvw_mails.FullRowSelect = true;
            this._lvw_mails.Location = new System.Drawing.Point(0, 27);
            this._lvw_mails.Name = "_lvw_mails";
            this._lvw_mails.Size = new System.Drawing.Size(675, 363);
            this._lvw_mails.TabIndex = 14;
            this._lvw_mails.UseCompatibleStateImageBehavior = false;
            this._lvw_mails.View = System.Windows.Forms.View.Details;
            this._lvw_mails.SelectedIndexChanged += new System.EventHandler(this._lvw_mails_SelectedIndexChanged);
            this._lvw_mails.DoubleClick += new System.EventHandler(this._lvw_mails_DoubleClick);
            this._lvw_mails.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this._lvw_mails_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Subject";
            this.columnHeader1.Width = 241;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "From";
            this.columnHeader2.Width = 168;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Date";
            this.columnHeader3.Width = 87;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Sensitity";
            this.columnHeader4.Width = 66;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this._lvw_mails);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 442);
            this.panel1.TabIndex = 0;
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 22);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = SOLRIFEN.Components.Navigator.NavigatorMode.Panel;
            this.kryptonNavigator1.Pages.AddRange(new SOLRIFEN.Components.Navigator.KryptonPage[] {
            this.kryptonPage2});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(675, 442);
            this.kryptonNavigator1.TabIndex = 22;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.Controls.Add(this.panel1);
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(675, 442);
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "4156AEC256FE422A4156AEC256FE422A";
            // 
            // OutlookManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 541);
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Controls.Add(this._hdr_panel);
            this.Controls.Add(this._sts_status);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(790, 299);
            this.Name = "OutlookManager";
            this.Text = "Email Manager";
            this.Load += new System.EventHandler(this.OutlookManager_Load);
            this.Shown += new System.EventHandler(this.OutlookManager_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutlookManager_FormClosing);
            this._ctm_mail.ResumeLayout(false);
            this._sts_status.ResumeLayout(false);
            this._sts_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this._ctm_folder.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.kryptonPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private int _icon = 0;

        private SOLRIFEN.Components.HeaderPanel _hdr_panel;
        /// <summary>
        /// Status strip that also receives the two Cancel buttons at runtime.
        /// </summary>
        private System.Windows.Forms.StatusStrip _sts_status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel _tsl_status;
        /// <summary>
        /// Hidden until a worker starts. The shared progress handler sets its range.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar _tsp_progress;
        /// <summary>
        /// Each node's Tag holds the MAPIFolder it represents.
        /// </summary>
        private System.Windows.Forms.TreeView _tvw_treeview;
        /// <summary>
        /// A checkbox that switches the tree between all default folders and Inbox plus Sent.
        /// </summary>
        private SOLRIFEN.Components.Toolkit.KryptonCheckBox _cmb_all_folders;
        private SOLRIFEN.Components.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private System.Windows.Forms.Panel panel2;
        private SOLRIFEN.Components.Toolkit.KryptonHeader _hdr_list;
        private SOLRIFEN.Components.Toolkit.KryptonHeader _hdr_list_of_items;
        private SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence2;
        private System.Windows.Forms.ContextMenuStrip _ctm_mail;
        private System.Windows.Forms.ToolStripMenuItem _mnu_open;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// Its text is rewritten each time the mail menu opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _mnu_mark_as_read;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem _mnu_delete;
        /// <summary>
        /// Submenu filled at load, with every folder as a move target.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _mnu_move_to;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_refresh;
        private System.Windows.Forms.ContextMenuStrip _ctm_folder;
        private System.Windows.Forms.ToolStripMenuItem _mnu_new_folder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _mnu_rename_folder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem _mnu_delete_folder;
        /// <summary>
        /// Shows the number of listed rows, updated after loading and after deletes.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel _lbl_count;
        /// <summary>
        /// Shows the Outlook user name when Load can read it.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel _tsl_current_user;
        /// <summary>
        /// Drop menu of the save button. Cabinets are appended to it at load.
        /// </summary>
        private SOLRIFEN.Components.Toolkit.KryptonContextMenu _ctm_save_to_cabinet;
        private SOLRIFEN.Components.Toolkit.KryptonContextMenuHeading _mnu_manage_cabinet_heading;
        private SOLRIFEN.Components.Toolkit.KryptonContextMenuItems _ctm_manage_cabinet_items;
        private SOLRIFEN.Components.Navigator.KryptonNavigator kryptonNavigator1;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage2;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Rows carry MailItemHelper tags. Checkboxes pick rows for batch actions, while selection
        /// picks the row for single actions.
        /// </summary>
        private System.Windows.Forms.ListView _lvw_mails;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel4;
        private SOLRIFEN.Components.ViewSwitch viewSwitch1;
        private SOLRIFEN.Components.Toolkit.KryptonCheckBox _chk_select_all;
        /// <summary>
        /// Its selection sets the read filter and triggers a fresh read.
        /// </summary>
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_show_mails;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Drop button whose text selects between creating the mails cabinet and saving to it.
        /// </summary>
        private SOLRIFEN.Components.Toolkit.KryptonDropButton _btn_save;
        /// <summary>
        /// Read after a save completes. When checked, the saved mails are deleted from Outlook.
        /// </summary>
        private SOLRIFEN.Components.Toolkit.KryptonCheckBox _chk_delete_file;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_send_to_tray;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_close;

        #endregion
    }




}
