/*
 * Adds workflow routing to the host application through its plug-in interfaces. On integration, a
 * background worker resolves the host managers and checks that the workflow tables exist. Back on
 * the UI thread, it then adds a toolbar button that opens the MyWorkflow form. The host passes
 * each form it opens to SetupForm, which dispatches by interface: save forms get a workflow picker
 * whose choice is stored as a Limbo document when the form closes with Yes, and document viewers
 * get check-in/check-out controls, an action strip or a lock notice. Check-in and check-out
 * replace the document's workflow row, add or remove a lock and write a log entry. The viewer
 * controls live in shared fields, so the click handlers act on whichever viewer was set up last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;
using SOLRIFEN.Workflow.Forms;
using SOLRIFEN.Workflow.Properties;
using ComboBox=SOLRIFEN.Components.Toolkit.KryptonComboBox;

namespace SOLRIFEN.Workflow.Utils
{
    public class WorkflowBackgroundManager : IPlugin, IDMSUIFunctions, IIntegrateMDIWithoutRibbon, IIntegrateMDIWithRibbon,IFormIntercepter
    {
        /// <summary>
        /// Host main form; assigned only by the ribbon overload of Integrate.
        /// </summary>
        private Form MDI;
        /// <summary>
        /// Most recent form passed to SetupSaveForm.
        /// </summary>
        private Form SaveForm;

        /// <summary>
        /// Workflow picker of the last save form whose cabinet had at least one workflow;
        /// form_FormClosing reads the selection from here, not from the closing form.
        /// </summary>
        private Control _workflow_combo;
        /// <summary>
        /// Toolbar button added at integration; its text is updated with a document count when
        /// workflow list data arrives.
        /// </summary>
        private ToolStripItem _workflow_menu;
        private LogManager _log_manager;
        /// <summary>
        /// Viewer controls built by CreateStatePanel. Each call overwrites these fields; the
        /// check-in and check-out handlers take the action strip and notes of the clicked
        /// button's own viewer.
        /// </summary>
        private KryptonButton _check_in;
        private KryptonButton _check_out;
        private ToolStrip _actions;
        private KryptonTextBox _notes;
        private KryptonLabel _notes_label;

        private ISettingManager SettingManager { get; set; }
        private IStateManager StateManager { get; set; }
        private ProcessData CurrentWorkflowData { get; set; }
        private IFormSetupManager FormSetupManager { get; set; }
        /// <summary>
        /// Result of the last CheckTables call; the toolbar button is added only when this is true.
        /// </summary>
        internal bool SystemSetup { get; private set; }

        /// <summary>
        /// Deserialises the table definitions from the embedded XML resource, asks SOLRIFENTableManager
        /// whether they exist, and caches the answer in SystemSetup as well as returning it.
        /// </summary>
        internal bool CheckTables()
        {
            var tables = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)Resources.Tables);
            SystemSetup = SOLRIFENTableManager.CheckTables(tables);
            return SystemSetup;
        }

        /// <summary>
        /// Uses the same table definitions as CheckTables, hands them to CreateTables, and returns
        /// that call's success flag.
        /// </summary>
        internal bool InstallSystemTables()
        {
            var tables = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)Resources.Tables);
            return SOLRIFENTableManager.CreateTables(tables, true);
        }

        /// <summary>
        /// Reads the display style from SettingManager, so it must run after InitializeManagers;
        /// the button is right-aligned and opens MyWorkflow when clicked.
        /// </summary>
        private ToolStripButton CreateWorkflowButton()
        {
            var tsb_workflow = new ToolStripButton
                                    {
                                            Text = string.Format(CultureInfo.InvariantCulture, "My Workflow"),
                                            Image = Resources.workflow.ToBitmap(),
                                            DisplayStyle = SettingManager.ToolStripItemDisplayStyle,
                                            Alignment = ToolStripItemAlignment.Right
                                    };
            tsb_workflow.ToolTipText = tsb_workflow.Text;
            tsb_workflow.Click += _tsb_workflow_button_Click;
            return tsb_workflow;
        }

        /// <summary>
        /// True when the current user owns the activity, either directly or through a group. A User
        /// owner matches on the user's ID, and a Group owner matches when any of the user's groups
        /// has that ID. For example, owners [Group 7] and user groups {3, 7} give true. An activity
        /// with no owners gives false.
        /// </summary>
        private bool IsUserActivityOwner(Activity a)
        {
            var user = new UserManager().Get(CoreSingletonManager.CoreGlobals.Current_User.ID, true, false);
            var owners = new ActivityOwnerManager().GetOwners(a.ActivityId);
            bool result = false;
            foreach (var owner in owners)
            {
                if(owner.Type == ActivityOwner.OwnerType.User)
                    if(owner.OwnerId == user.ID)
                    {
                        result = true;
                        break;
                    }
                if(owner.Type == ActivityOwner.OwnerType.Group)
                    foreach (var group in user.Groups)
                        if(group.ID == owner.OwnerId)
                        {
                            result = true;
                            break;
                        }
            }
            return result;
        }

        /// <summary>
        /// Carries the document, workflow, activity and viewer in a button's Tag, so the
        /// check-in/out handlers can act without looking anything up again.
        /// </summary>
        [Serializable]
        private class DocumentInfoHelper
        {
            public Document Document { get; set; }
            public Workflow Workflow { get; set; }
            public Activity Activity { get; set; }
            public IDocumentViewerForm Form { get; set; }

            public DocumentInfoHelper()
            {
                
            }
            public DocumentInfoHelper(Document document, Workflow workflow, Activity activity, IDocumentViewerForm form) : this()
            {
                Document = document;
                Workflow = workflow;
                Activity = activity;
                Form = form;
            }
        }

        /// <summary>
        /// Builds the bottom bar of the viewer, except for completed documents, which get nothing.
        /// The document state decides what shows: CheckOut or Limbo shows only CHECK IN, and
        /// CheckIn shows the notes label, the notes box and CHECK OUT.
        /// </summary>
        private void CreateStatePanel(IDocumentViewerForm _document_viewer, Document d, DocumentInfoHelper axx)
        {
            if (d.State != WorkflowState.Completed)
            {
                var _ = new Panel
                                {
                                        BackColor = General.DefaultColor
                                };

                _check_in = new KryptonButton
                                {
                                        Text = "CHECK IN",
                                        Dock = DockStyle.Left,
                                        Size = new Size(100, 29),
                                        Visible = d.State == WorkflowState.CheckOut || d.State == WorkflowState.Limbo,
                                        Tag = axx
                                };
                _check_in.Click += _check_in_Click;

                _notes_label = new KryptonLabel
                                    {
                                            Text = "NOTES"
                                    };
                _notes_label.Font = new Font(_notes_label.Font.FontFamily, 12, FontStyle.Bold);
                _notes_label.Dock = DockStyle.Left;
                _notes_label.Visible = d.State == WorkflowState.CheckIn;
                _notes = new KryptonTextBox
                             {
                                     Dock = DockStyle.Fill,
                                     Multiline = true,
                                     ScrollBars = ScrollBars.Vertical,
                                     Visible = d.State == WorkflowState.CheckIn
                             };

                _check_out = new KryptonButton
                                  {
                                          Text = "CHECK OUT",
                                          Dock = DockStyle.Right,
                                          Size = new Size(100, 29),
                                          Visible = d.State == WorkflowState.CheckIn,
                                          Tag = axx
                                  };
                _check_out.Click += _check_out_Click;

                _.Controls.AddRange(new Control[]{_check_in, _notes_label, _notes, _check_out });
                // Docking runs from back to front, so bringing the Fill-docked notes box to the
                // front lays it out last, in the space left between the left- and right-docked
                // controls.
                _notes.BringToFront();

                // With Dock set to Bottom, the layout engine sets the panel's width and position
                // from its parent; only the 30-pixel height stays in effect.
                _.Dock = DockStyle.Bottom;
                _.Width = 30;
                _.Height = 30;
                _.Top = _document_viewer.ViewerX.Bottom - _.Height;
                _.Left = _document_viewer.ViewerX.Width - _.Width;
                // The panel goes into the viewer's parent. The status strip is then sent to the
                // back so it docks first and stays below the panel.
                _document_viewer.ViewerX.Parent.Controls.Add(_);
                _document_viewer.StatusStripX.SendToBack();
            }
        }

        /// <summary>
        /// Inserts the action strip into the parent of the viewer's own toolstrip, near it in
        /// z-order. The viewer toolstrip is then sent to the back so it docks first and stays
        /// outermost at the top, with the action strip below it.
        /// </summary>
        private void CreateLockModeToolStrip(IDocumentViewerForm _document_viewer, Activity a, Workflow w)
        {
            _actions = CreatToolStrip(_document_viewer.SlimDocument, w, a);
            var index = _document_viewer.ToolStripX.Parent.Controls.GetChildIndex(_document_viewer.ToolStripX);
            _document_viewer.ToolStripX.Parent.Controls.Add(_actions);
            _document_viewer.ToolStripX.Parent.Controls.SetChildIndex(_actions, index + 2);
            _document_viewer.ToolStripX.SendToBack();
        }

        /// <summary>
        /// Builds a fresh set of items on every call, in this order: Accepted, Neutral and
        /// Rejected, a separator, then View Details. A ToolStripItem can have only one owner at a
        /// time, so the toolstrip and the menu strip each need their own set. Names are "_tsb_"
        /// plus the enum or caption text, for example "_tsb_Accepted", and every item's Tag holds
        /// the SlimDocument.
        /// </summary>
        private ToolStripItem[] GetToolstripItems(SlimDocument slimDocument)
        {
            var tabs = new ArrayList();
            var _tsb_accept = new ToolStripButton
                           {
                                Text = Activity.EndOperationType.Accepted.ToString(),
                                Image = CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__apply", General.__16x16],
                                ToolTipText = Activity.EndOperationType.Accepted.ToString(),
                                Name = "_tsb_" + Activity.EndOperationType.Accepted,
                                Tag = slimDocument
                           };
            _tsb_accept.Click += End_Action_Click;
            tabs.Add(_tsb_accept);

            var _tsb_neutral = new ToolStripButton
                                {
                                        Text = Activity.EndOperationType.Neutral.ToString(),
                                        Image = CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__warning", General.__16x16],
                                        ToolTipText = Activity.EndOperationType.Neutral.ToString(),
                                        Name = "_tsb_" + Activity.EndOperationType.Neutral,
                                        Tag = slimDocument
                                };
            _tsb_neutral.Click += End_Action_Click;
            tabs.Add(_tsb_neutral);

            var _tsb_reject = new ToolStripButton
                                {
                                        Text = Activity.EndOperationType.Rejected.ToString(),
                                        Image = CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cancel", General.__16x16],
                                        ToolTipText = Activity.EndOperationType.Rejected.ToString(),
                                        Name = "_tsb_" + Activity.EndOperationType.Rejected,
                                        Tag = slimDocument
                                };
            _tsb_reject.Click += End_Action_Click;
            tabs.Add(_tsb_reject);

            tabs.Add(new ToolStripSeparator());

            var _tsb_history = new ToolStripButton
                                       {
                                               Text = "View Details",
                                               Image = CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__history", General.__16x16],
                                               ToolTipText = "View Details",
                                               Name = "_tsb_" + "View Details",
                                               Tag = slimDocument
                                       };
            _tsb_history.Click += History_Click;
            tabs.Add(_tsb_history);

            // Converts the untyped ArrayList into the array type that AddRange accepts.
            return (ToolStripItem[]) tabs.ToArray(typeof(ToolStripItem));
        }

        /// <summary>
        /// The first item is a label such as "[Invoices] -&gt; [Review]". The user's toolbar style
        /// comes from FormSetupManager, which requires InitializeManagers to have run first. The
        /// label's display style and its 40-pixel right margin are set after that style is applied,
        /// so the style cannot overwrite them.
        /// </summary>
        private ToolStrip CreatToolStrip(SlimDocument slimDocument, Workflow workflow, Activity activity)
        {
            var form_setup_manager = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;

            var ts = new ToolStrip();
            ts.Items.Add(new ToolStripLabel(string.Format(CultureInfo.InvariantCulture, "[{0}] -> [{1}]", workflow.Title, activity.Title)));
            ts.Items.AddRange(GetToolstripItems(slimDocument));
            ts.ShowItemToolTips = true;
            ts.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            ts.Name = "_tsp_toolstrip";
            (FormSetupManager).ApplyCurrentUserToolBarStyle(ref ts);
            ts.Items[0].DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            ts.Items[0].Margin = new Padding(0, 0, 40, 0);
            return ts;
        }

        /// <summary>
        /// Builds a single "Workflow" menu item for merging into a host menu, using insert at merge
        /// index 2. Clicking the top-level item itself also raises End_Action_Click.
        /// </summary>
        private MenuStrip CreateMenuStrip(SlimDocument slimDocument)
        {
            var menu = new MenuStrip();
            var workflow_item = new ToolStripMenuItem("Workflow",
                                                          CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps[
                                                                      "__database", General.__16x16],
                                                          End_Action_Click);
            workflow_item.DropDown.Items.AddRange(GetToolstripItems(slimDocument));
            workflow_item.MergeIndex = 2;
            menu.AllowMerge = true;
            menu.Items.Add(workflow_item);

            foreach (ToolStripItem item in menu.Items)
                item.MergeAction = MergeAction.Insert;
            return menu;
        }

        /// <summary>
        /// Writes a log row with ID 0, the current user and the local time, for the given workflow,
        /// activity, document, state and notes.
        /// </summary>
        private void LogActivity(int workflowid, Guid activityid, string documentid, string notes, WorkflowState state)
        {
            _log_manager.Add(
                    new Log(0,
                            workflowid, 
                            documentid,
                            activityid,
                            CoreSingletonManager.CoreGlobals.Current_User.ID,
                            state,
                            notes,
                            DateTime.Now
                            ));
        }

        /// <summary>
        /// Looks up each host manager by the full name of its interface; the as-casts leave a
        /// property null when the entry is missing or of another type. It runs on the integration
        /// worker thread, before CheckTables.
        /// </summary>
        private void InitializeManagers()
        {
            StateManager = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;
            SettingManager = UISideFunctions.Managers[typeof(ISettingManager).ToString()] as ISettingManager;
            FormSetupManager = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;
            _log_manager = new LogManager();
        }

        /// <summary>
        /// Starts a background worker with progress reporting; its completed handler expects a
        /// ProcessData result.
        /// </summary>
        private void InitializeWorkflowFetchWorker()
        {
            var worker = new BackgroundWorker();
            worker.RunWorkerCompleted += _workflow_list_worker_RunWorkerCompleted;
            worker.DoWork += _workflow_list_worker_DoWork;
            worker.ProgressChanged += _workflow_list_worker_ProgressChanged;
            worker.WorkerReportsProgress = true;
            worker.RunWorkerAsync();
        }

        private static void SetupSearchForm(Form form, ISeachForm seachForm)
        {
            
        }

        private static void SetupSearchResultForm(Form form, ISearchResultForm searchResultForm)
        {
            
        }

        /// <summary>
        /// Shows nothing when the viewer has no SlimDocument, when the document has no workflow
        /// row, or when the user does not own its current activity. Otherwise, the document's lock
        /// decides the layout. A lock held by the current user adds the action strip and the state
        /// panel. A lock held by someone else adds only a notice strip naming that user. No lock
        /// adds a View Details and title strip plus the state panel, from which the user can check
        /// in.
        /// </summary>
        private void SetupDocumentViewerForm(Form form, IDocumentViewerForm documentViewerForm)
        {
            if (documentViewerForm.SlimDocument == null) return;
            var document = new DocumentManager().Get(documentViewerForm.SlimDocument.ID);
            if (document != null)
            {
                var activity = new ActivityManager().Get(document.ActivityId);
                var workflow = new WorkflowManager().Get(document.WorkflowId);
                if (IsUserActivityOwner(activity))
                {
                    var axx = new DocumentInfoHelper(document, workflow, activity, documentViewerForm);
                    var _lock = new LockManager().Get(document.DocumentId);
                    if (_lock != null)
                    {
                        if (_lock.UserId == CoreSingletonManager.CoreGlobals.Current_User.ID)
                        {
                            CreateLockModeToolStrip(documentViewerForm, activity, workflow);
                            CreateStatePanel(documentViewerForm, document, axx);
                        }
                        else
                        {
                            // Loads the lock holder so the notice can show a username instead of
                            // an ID.
                            var lock_user = new UserManager().Get(_lock.UserId);
                            // Items are added after construction: Mono draws none handed to the constructor.
                            var ts = new ToolStrip();
                            ts.Items.AddRange(new[]
                                                       {
                                                               new ToolStripLabel(
                                                                       string.Format(
                                                                               CultureInfo.InvariantCulture,
                                                                               "Document Has Been Checked In For Processing By {0} - Date:{1:dd/MM/yyyy hh:mm:ss}",
                                                                               lock_user.Username, _lock.LastModified))
                                                       });
                            // Inserts the notice strip next to the viewer's own toolstrip in the
                            // same way as CreateLockModeToolStrip.
                            var index = documentViewerForm.ToolStripX.Parent.Controls.GetChildIndex(documentViewerForm.ToolStripX);
                            documentViewerForm.ToolStripX.Parent.Controls.Add(ts);
                            documentViewerForm.ToolStripX.Parent.Controls.SetChildIndex(ts, index + 2);
                            documentViewerForm.ToolStripX.SendToBack();
                        }
                    }
                    else
                    {
                        var ts = new ToolStrip();
                        ts.Items.AddRange(new[]
                                                   {
                                                           new ToolStripButton("View Details",
                                                                               Resources.workflow.ToBitmap())
                                                   });
                        ts.Items.Add(new ToolStripLabel(string.Format(CultureInfo.InvariantCulture, "[{0}] -> [{1}]",
                                                                      workflow.Title, activity.Title)));
                        var index = documentViewerForm.ToolStripX.Parent.Controls.GetChildIndex(documentViewerForm.ToolStripX);
                        documentViewerForm.ToolStripX.Parent.Controls.Add(ts);
                        documentViewerForm.ToolStripX.Parent.Controls.SetChildIndex(ts, index + 2);
                        documentViewerForm.ToolStripX.SendToBack();
                        CreateStatePanel(documentViewerForm, document, axx);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a "Select Workflow" row below the cabinet's fields; with three fields, the label
        /// and combo go in row 4. Only workflows belonging to the save form's cabinet are offered.
        /// When there are none, the row is hidden and no handlers are attached. Otherwise, the
        /// combo is stored in _workflow_combo and the close handler is hooked.
        /// </summary>
        private void SetupSaveForm(Form form, ISaveForm saveForm)
        {
            SaveForm = form;
            var label = new KryptonLabel {Text = "Select Workflow"};
            var cbo = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            var panel = saveForm.ControlsPanel as TableLayoutPanel;
            panel.Controls.Add(label, 0, saveForm.Cabinet.Fields.Count + 1);
            panel.Controls.Add(cbo, 1, saveForm.Cabinet.Fields.Count + 1);
            var workflow_manager = new WorkflowManager();
            var workflows =
                workflow_manager.Get(
                    new Collection<SearchParameter>(new List<SearchParameter>
                                                        {
                                                            new SearchParameter("CabinetId", saveForm.Cabinet.ID,
                                                                                ComparismType.Equal)
                                                        }));
            // Reused as a flag: at first it means "any workflows", and further down it means
            // "exactly one".
            var flowcount = workflows.Count > 0;
            if (!flowcount)
            {
                label.Visible = false;
                cbo.Visible = false;
            }
            else
            {
                _workflow_combo = cbo;
                foreach (var workflow in workflows)
                    cbo.Items.Add(workflow);
                // A single workflow is preselected at index 0. With two or more, nothing is
                // selected (-1), so the user has to choose.
                flowcount = cbo.Items.Count == 1;
                cbo.SelectedIndex = flowcount
                                            ? 0
                                            : -1;
                saveForm.SaveXButton.Click += SaveXButton_Click;
                form.FormClosing += form_FormClosing;
            }
        }

        #region IPlugin Members

        /// <summary>
        /// Builds a new descriptor on every read; the plug-in is registered as a background process
        /// with no UI of its own.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                return new PluginProperties
                            {
                                Name = ProductSettings.ProductName + "Workflow - Background Process Manager",
                                Description = "Processes Workflow Activities (Manages Workflows)",
                                Version = Assembly.GetExecutingAssembly().GetName().Version,
                                Link = ProductSettings.ProductPluginURL,
                                Author = ProductSettings.ProductCompany,
                                Image = Resources.workflow,
                                Type = PluginType.BackgroundService,
                                HasUI = false,
                                MenuText = "",
                                PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "SECRET_PLACEHOLDER"),
                                GroupID = "{69C41B46-014F-48AD-A3F2-4A1243B70F0A}",
                                GroupName = "Workflow"
                            };
            }
        }

        #endregion

        #region IDMSPlugin Members
        public string HostStartupPath { private get; set; }

        public string UniqueID
        {
            get
            {
                return "{6F90CA7B-960C-49EC-898B-D572CD030AE9}";
            }
        }

        /// <summary>
        /// Returns a new set on every read, covering the Enterprise, Desktop and LCE products.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                var products = new HashSet<ProductType> {ProductType.Enterprise, ProductType.Desktop, ProductType.LCE};
                return products;
            }
        }

        public DMSUIFunctionalities UISideFunctions { get; set; }
        #endregion

        /// <summary>
        /// The MDI is passed to the worker and echoed back as its Result. This lets the completed
        /// handler, which runs on the UI thread, add the toolbar button after the slow setup has
        /// finished.
        /// </summary>
        public void Integrate(IMDIWithToolStrip mdi)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += _integration_worker_DoWork;
            worker.RunWorkerCompleted += _integration_worker_RunWorkerCompleted;
            worker.RunWorkerAsync(mdi);
        }

        /// <summary>
        /// Keeps the ribbon MDI form and wires the same integration handlers as the toolstrip
        /// overload.
        /// </summary>
        public void Integrate(IMDIWithRibbon mdi)
        {
            MDI = (Form)mdi;
            var worker = new BackgroundWorker();
            worker.DoWork += _integration_worker_DoWork;
            worker.RunWorkerCompleted += _integration_worker_RunWorkerCompleted;
            worker.RunWorkerAsync(mdi);
        }

        #region IFormIntercepter Members

        /// <summary>
        /// A form can implement several interfaces, so every matching setup runs, in order: save,
        /// viewer, search, then search result.
        /// </summary>
        public void SetupForm(Form form)
        {
            var search = form as ISeachForm;
            var searchresult = form as ISearchResultForm;
            var document_viewer = form as IDocumentViewerForm;
            var save = form as ISaveForm;
            if (save != null) SetupSaveForm(form, save);
            if (document_viewer != null) SetupDocumentViewerForm(form, document_viewer);
            if (search != null) SetupSearchForm(form, search);
            if (searchresult != null) SetupSearchResultForm(form, searchresult);
        }

        #endregion

        #region Events
        /// <summary>
        /// Checks the document in for the current user. It adds a lock, replaces the document's
        /// workflow row with a CheckIn row at its current activity, and logs the event.
        /// Deleting first keeps one row per document ID.
        /// </summary>
        private void _check_in_Click(object sender, EventArgs e)
        {
            var _ = sender as Control;
            var axx = _.Tag as DocumentInfoHelper;
            var workflow = axx.Workflow as Workflow;

            new LockManager().Add(new Lock(axx.Workflow.Id, axx.Document.DocumentId, CoreSingletonManager.CoreGlobals.Current_User.ID,
                                           DateTime.Now));
            var dm = new DocumentManager();
            dm.Delete(axx.Document.DocumentId);
            dm.Add(new Document(workflow.Id, axx.Document.ActivityId, axx.Document.DocumentId, WorkflowState.CheckIn,
                                DateTime.Now));

            LogActivity(workflow.Id, axx.Document.ActivityId, axx.Document.DocumentId,
                        string.Format(CultureInfo.InvariantCulture, "Document Checked In By {0} At Approx {1:hh:mm:ss (dd/MM/yyyy)}",
                                      CoreSingletonManager.CoreGlobals.Current_User.Username, DateTime.Now), WorkflowState.CheckIn);

            // Every control in the panel is shown, including CHECK OUT and the notes, and then the
            // clicked CHECK IN button is hidden.
            foreach (Control control in _.Parent.Controls)
                control.Visible = true;
            _.Visible = false;
            // The action strip is created on the first check-in for a viewer that was set up
            // without a lock; after that, that viewer's strip is shown again.
            _actions = axx.Form.ToolStripX.Parent.Controls["_tsp_toolstrip"] as ToolStrip;
            if (_actions == null)
                CreateLockModeToolStrip(axx.Form, axx.Activity, axx.Workflow);
            else
                _actions.Visible = true;
        }

        /// <summary>
        /// Reverses a check-in. It removes the lock, replaces the workflow row with a CheckOut row
        /// at its current activity, and logs the event together with whatever the user
        /// typed in the notes box.
        /// </summary>
        private void _check_out_Click(object sender, EventArgs e)
        {
            var _ = sender as Control;
            var axx = _.Tag as DocumentInfoHelper;
            new LockManager().Delete(axx.Document.DocumentId);
            var workflow = axx.Workflow as Workflow;
            var dm = new DocumentManager();
            dm.Delete(axx.Document.DocumentId);
            dm.Add(new Document(
                                workflow.Id, axx.Document.ActivityId, axx.Document.DocumentId, WorkflowState.CheckOut,
                                DateTime.Now));
            var notes = string.Format(CultureInfo.InvariantCulture,
                                      "Document Checked Out By {0} At Approx {1:hh:mm:ss (dd/MM/yyyy)}\n\nADDITIONAL NOTES:\n-------------------\n\n{2}",
                                      CoreSingletonManager.CoreGlobals.Current_User.Username, DateTime.Now,
                                      _.Parent.Controls.OfType<KryptonTextBox>().First().Text);
            LogActivity(workflow.Id, axx.Document.ActivityId, axx.Document.DocumentId, notes, WorkflowState.CheckOut);

            _actions = axx.Form.ToolStripX.Parent.Controls["_tsp_toolstrip"] as ToolStrip;
            _actions.Visible = false;
            // Only the two buttons stay visible, and hiding the clicked CHECK OUT then leaves
            // CHECK IN alone. The notes label and box are hidden as well.
            foreach (Control control in _.Parent.Controls)
                control.Visible = control is KryptonButton;
            _.Visible = false;
        }

        /// <summary>
        /// Acts only when the save form closes with DialogResult.Yes. The form is found from the
        /// combo, not from the sender. The document is then entered in the selected workflow at its
        /// start activity in the Limbo state, and a submission log entry is written.
        /// </summary>
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            var form = sender as Form;
            if (form.DialogResult == DialogResult.Yes)
            {
                var cbo = _workflow_combo as ComboBox;
                if (cbo != null)
                {
                    var workflow = cbo.SelectedItem as Workflow;
                    // FindForm walks up from the combo, so the document ID comes from the form
                    // that hosts the combo.
                    var saveform = cbo.FindForm() as ISaveForm;
                    if (saveform != null && workflow != null)
                    {
                        var dm = new DocumentManager();
                        dm.Add(new Document(workflow.Id, workflow.StartActivityId, saveform.SlimDocument.ID, WorkflowState.Limbo,
                                            DateTime.Now));
                        LogActivity(workflow.Id, workflow.StartActivityId, saveform.SlimDocument.ID,
                                    "Document Submitted To Workflow",
                                    WorkflowState.Limbo);
                    }
                }
            }
        }

        private void SaveXButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepted and Rejected send the document along its activity's path: the path's first
        /// operand takes the action's name, and the document goes to ResultTargetId, unlocked and
        /// in Limbo for the owners of that activity. Neutral, or an activity with no path, leaves it.
        /// </summary>
        private void End_Action_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripItem;
            var document = new DocumentManager().Get(((SlimDocument)item.Tag).ID);
            var paths = new ActivityPathManager().Get(document.ActivityId);
            if (item.Text == Activity.EndOperationType.Neutral.ToString() || paths.Count == 0) return;
            paths[0].ActivityCondition.OperandA.Value = item.Text;
            var target = paths[0].ResultTargetId;
            new LockManager().Delete(document.DocumentId);
            var dm = new DocumentManager();
            dm.Delete(document.DocumentId);
            dm.Add(new Document(document.WorkflowId, target, document.DocumentId, WorkflowState.Limbo, DateTime.Now));
            LogActivity(document.WorkflowId, document.ActivityId, document.DocumentId,
                        string.Format(CultureInfo.InvariantCulture, "Document {0} By {1}", item.Text,
                                      CoreSingletonManager.CoreGlobals.Current_User.Username), WorkflowState.Limbo);
            item.Owner.Visible = false;
            _check_in.Parent.Visible = false;
        }

        private void History_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens MyWorkflow with the host's UI functions. When the button's owner is on a form,
        /// MyWorkflow becomes an MDI child of that form and is shown modelessly. Otherwise, it
        /// opens as a modal dialog.
        /// </summary>
        private void _tsb_workflow_button_Click(object sender, EventArgs e)
        {
            var tsb_workflow = sender as ToolStripItem;
            Form mdi = null;
            if (tsb_workflow.Owner != null) mdi = tsb_workflow.Owner.FindForm();
            var myflow = new MyWorkflow();
            var flows = myflow as IDMSUIFunctions;
            flows.UISideFunctions = UISideFunctions;
            myflow.MdiParent = mdi;
            myflow.StartPosition = FormStartPosition.CenterScreen;
            if (mdi == null)
                myflow.ShowDialog();
            else
                myflow.Show();
        }

        /// <summary>
        /// Runs on the UI thread after setup. The button is added only for toolstrip-based hosts,
        /// and only when CheckTables found the workflow tables.
        /// </summary>
        private void _integration_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed setup adds no button; reading Result would rethrow its error here.
            if (e.Error != null)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), e.Error, DateTime.Now);
                return;
            }
            var mdi = e.Result as IMDIWithToolStrip;
            var mdi2 = e.Result as IMDIWithRibbon;
            if (mdi != null && SystemSetup)
            {
                _workflow_menu = CreateWorkflowButton();
                mdi.ToolStrip.Items.Add(_workflow_menu);
            }
            if (mdi2 != null)
            {
            }
        }

        /// <summary>
        /// Runs on the worker thread. The managers must be resolved before the tables are checked,
        /// and the MDI argument is echoed back as the Result for the completed handler.
        /// </summary>
        private void _integration_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            InitializeManagers();
            CheckTables();
            e.Result = e.Argument;
        }

        private void _workflow_list_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void _workflow_list_worker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Stores the fetched data and shows the document count on the toolbar button; for example,
        /// five documents give "My Workflow [5]". A missing or wrongly typed result changes
        /// nothing.
        /// </summary>
        private void _workflow_list_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var data = e.Result as ProcessData;
            if (data != null)
            {
                CurrentWorkflowData = data;
                if (_workflow_menu != null)
                    _workflow_menu.Text = string.Format(CultureInfo.InvariantCulture, "My Workflow [{0}]",
                                                        data.AllDocuments.Count);
            }
        }
        #endregion
    }
}
