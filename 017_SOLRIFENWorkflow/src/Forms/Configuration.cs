/*
 * Drives a three-step wizard that builds a workflow definition in memory from form controls and
 * then saves it through the Utils managers. On load it asks the background manager whether the
 * workflow tables exist. If they do, it fills the operation and operand-type lists directly,
 * starts background workers for cabinets, groups and users, and lists the saved workflows; if not,
 * it shows the setup panel, whose button installs the tables. Activities typed on the first page
 * are the one source from which the start, target and later-page activity lists are rebuilt.
 * Owners gather in the owners tree and paths in the logic tree, each root node's Tag carrying the
 * object to save, and Finish walks both trees, saves workflow, paths and owners in that order,
 * then clears the form.
 */
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace SOLRIFEN.Workflow.Forms
{
    public partial class Configuration : SOLRIFEN.Components.Toolkit.KryptonForm, SOLRIFEN.Shared.IPlugin, SOLRIFEN.Shared.IPluginWithUI, SOLRIFEN.Shared.IDMSUIFunctions, SOLRIFEN.Shared.IRequierMainController
    {
        /// <summary>
        /// Selects which of the two stacked panels is in front, and the form size that goes with
        /// it; see SetView.
        /// </summary>
        enum ViewType
        {
            Configuration,
            Setup
        }
        
        private BackgroundWorker _worker;
        private ImageList _img_list;
        private IStateManager StateManager;
        /// <summary>
        /// Wizard header texts indexed by tab page: entry i is shown when tabControl1.SelectedIndex
        /// is i, so its order must match the tabs and its count must cover every tab page.
        /// </summary>
        private ArrayList _headers;
        /// <summary>
        /// Users from the user worker, keyed by Username; the first user seen for a name is kept
        /// and later duplicates are ignored. It includes the built-in administrator even when that
        /// user is hidden from the lists.
        /// </summary>
        private Hashtable _user_hash;

        private Color BridgeColor
        {
            get
            {
                return Color.Green;
            }
        }

        /// <summary>
        /// Cabinet picked in _cmb_cabinet, set by its SelectedIndexChanged handler and reset to
        /// null by ClearAll.
        /// </summary>
        private ICabinet CurrentCabinet { get; set; }
        /// <summary>
        /// Used only for the table check on load and the table install from the setup panel; saving
        /// goes through separate Utils managers.
        /// </summary>
        private Utils.WorkflowBackgroundManager WorkflowManager { get; set; }
        private DataHostAuthentication SelectedHost { get; set; }
        private IResourceManager ResourceManager { get; set; }
        /// <summary>
        /// Ordered copy of the first page's activities. SaveWorkflow stores this exact collection
        /// as the workflow's Activities, and FillList reads it to fill the activity lists on pages
        /// two and three.
        /// </summary>
        private Collection<Utils.Activity> CurrentActivities { get; set; }
        /// <summary>
        /// The same activities keyed by ActivityId, rebuilt together with them in LoadActivities;
        /// Hashtable.Add throws if two list items share an ActivityId.
        /// </summary>
        private Hashtable Activities { get; set; }

        public Configuration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both panels fill _pan_base, so z-order alone decides which one is visible; the form is
        /// resized to fit the chosen view.
        /// </summary>
        private void SetView(ViewType viewtype)
        {
            switch (viewtype)
            {
                case ViewType.Configuration:
                    this.Size = new System.Drawing.Size(782, 560);
                    this._pan_configuration.BringToFront();
                    break;
                case ViewType.Setup:
                    this.Size = new System.Drawing.Size(552, 484);
                    this._pan_setup.BringToFront();
                    break;
            }
        }

        private void Configuration_Load(object sender, EventArgs e)
        {
            // These containers are created in Load, not in the constructor, so nothing that
            // touches them may run before the Load event.
            _user_hash = new Hashtable();
            _headers = new ArrayList();
            Activities = new Hashtable();

            // Order matches the three tab pages: index 0 is naming and activities, 1 is owners, 2
            // is paths and save.
            _headers.Add("Name Your Workflow and List Possible Activities");
            _headers.Add("Assign Owners To Activities");
            _headers.Add("Assign Logic To Activities (Possible Paths) And Save");

            WorkflowManager = new Utils.WorkflowBackgroundManager();

            // The CheckTables result picks the view: true opens the wizard and starts loading
            // data, false shows the setup panel and loads nothing.
            if (WorkflowManager.CheckTables())
            {
                // CurrentActivities is created only on this branch, so every method that reads it
                // requires this branch to have run first.
                CurrentActivities = new Collection<Utils.Activity>();
                this.SetView(ViewType.Configuration);
                // Operations and operand types come straight from enum values. Cabinets, groups
                // and users load on background workers and fill their controls in
                // RunWorkerCompleted, so those lists can still be empty just after the form shows.
                LoadOperation();
                LoadOperandSource();
                LoadCabinets();
                LoadGroups();
                LoadUsers();
                LoadWorkflows();
            }
            else
            {
                this.SetView(ViewType.Setup);
            }

            // Managers are looked up with the interface's full type name as key; the 'as' cast
            // yields null if the stored object does not implement the interface.
            ResourceManager = UISideFunctions.Managers[typeof(IResourceManager).ToString()] as IResourceManager;
            StateManager = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;
            // The cabinet icon is added only when a resource manager is found; otherwise _img_list
            // stays null.
            if (ResourceManager != null)
            {
                this._img_list = new ImageList();
                _img_list.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__cabinet"].GetHicon()));
            }
            // Requires the host to have registered an IStateManager, since no null test guards
            // this call.
            StateManager.SetupHeaderPanel(null, this._hdp_header);
            this.Icon = Properties.Resources.workflow;
            this._hdp_header.Icon = Properties.Resources.workflow;
        }

        /// <summary>
        /// Rebuilds every activity-dependent list from _lst_activity_list_0 after each add or
        /// remove: the true, false and start combos, CurrentActivities and the Activities map.
        /// Clearing first keeps them in step with the list box, and clearing the combos also drops
        /// any choice made in them.
        /// </summary>
        private void LoadActivities()
        {
            _cmb_true_target_activity.Items.Clear();
            _cmb_false_target_activity.Items.Clear();
            _cmb_start_activity.Items.Clear();
            CurrentActivities.Clear();
            Activities.Clear();

            foreach (Utils.Activity act in _lst_activity_list_0.Items)
            {
                Activities.Add(act.ActivityId, act);
                _cmb_true_target_activity.Items.Add(act);
                _cmb_false_target_activity.Items.Add(act);
                _cmb_start_activity.Items.Add(act);
                CurrentActivities.Add(act);
            }
        }

        private void LoadOperation()
        {
            // Values are added in enum declaration order; _btn_assign_logic_Click later parses the
            // selected item's text back into an Operation.
            foreach (Utils.Operation op in Enum.GetValues(typeof(Utils.Operation)))
            {
                _cmb_operation.Items.Add(op);
            }
        }

        private void LoadOperandSource()
        {
            foreach (Utils.Operand.SourceType ost in Enum.GetValues(typeof(Utils.Operand.SourceType)))
            {
                _cmb_operand_type.Items.Add(ost);
            }
        }

        private void LoadCabinets()
        {
            // Fetches cabinets off the UI thread; the completed handler runs back on the UI thread
            // and filters them by permission.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_bgw_cabinet_worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgw_cabinet_worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        private void LoadGroups()
        {
            // A new worker is made on each call, so IsBusy is false at the check below and the run
            // always starts.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_bgw_group_worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgw_group_worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(this._bgw_group_worker_ProgressChanged);

            if (!worker.IsBusy)
                worker.RunWorkerAsync();
        }

        private void LoadUsers()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_bgw_user_worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgw_user_worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(this._bgw_user_worker_ProgressChanged);

            if (!worker.IsBusy)
                worker.RunWorkerAsync();
        }

        /// <summary>
        /// Resets the wizard inputs for a new workflow: texts, the page-one list, both assignment
        /// trees, the page-two and page-three lists, all user and group checks, and the cabinet.
        /// Setting SelectedIndex to -1 raises SelectedIndexChanged, whose handler sets
        /// CurrentCabinet to null and skips the field refresh, which is why the fields list is
        /// cleared here. The start and target combos and CurrentActivities stay as they are until
        /// the next add or remove calls LoadActivities.
        /// </summary>
        private void ClearAll()
        {
            this._txt_title.Clear();
            this._txt_activity_title.Clear();
            this._txt_activity_description.Clear();
            this._lst_activity_list_0.Items.Clear();
            this._lvw_cabinet_fields.Items.Clear();
            this._cmb_cabinet.SelectedIndex = -1;
            this._tvw_assigned_owners.Nodes.Clear();
            this._tvw_assigned_logic.Nodes.Clear();
            this._lst_activity_list_1.Items.Clear();
            this._lst_activity_list_2.Items.Clear();
            CheckUsers(false);
            CheckGroups(false);
            this.CurrentCabinet = null;
        }

        /// <summary>
        /// Lists every workflow returned for a query with no search parameters, showing its title,
        /// with the Workflow object kept in the item's Tag.
        /// </summary>
        private void LoadWorkflows()
        {
            this._lvw_workflows.Items.Clear();
            Utils.WorkflowManager wManager = new Utils.WorkflowManager();
            foreach (Utils.Workflow wf in wManager.Get(new Collection<SearchParameter>()))
            {
                ListViewItem _lvItem = new ListViewItem(wf.Title);
                _lvItem.Tag = wf;
                _lvw_workflows.Items.Add(_lvItem);
            }
        }

        /// <summary>
        /// Only page 1 has checks: a cabinet, a start activity and at least one activity must be
        /// present, and each failing control gets an error message and raises error_count. True
        /// when nothing failed.
        /// </summary>
        private bool ValidatePage(int page)
        {
            ErrorProvider _error_provider = new ErrorProvider();

            int error_count = 0;

            switch (page)
            {
                case 1:
                    if (this._cmb_cabinet.SelectedIndex == -1)
                    {
                        _error_provider.SetError(this._cmb_cabinet, "You must select a cabinet");
                        error_count++;
                    }
                    else
                        _error_provider.SetError(this._cmb_cabinet, "");

                    if (this._cmb_start_activity.SelectedIndex == -1)
                    {
                        _error_provider.SetError(this._cmb_start_activity, "You must select a starting activity");
                        error_count++;
                    }
                    else
                        _error_provider.SetError(this._cmb_start_activity, "");

                    if (this._lst_activity_list_0.Items.Count == 0)
                    {
                        _error_provider.SetError(this._lst_activity_list_0, "You must add activities");
                        error_count++;
                    }
                    else
                        _error_provider.SetError(this._lst_activity_list_0, "");
                    break;

                case 2:

                    break;
                case 3:

                    break;
                default:

                    break;
            }
            return error_count == 0;
        }

        /// <summary>
        /// Sets the check state of every group item; ClearAll and the assign handler pass false to
        /// reset the choices.
        /// </summary>
        private void CheckGroups(bool check)
        {
            for (int i = 0; i < _lst_groups.Items.Count; i++)
                _lst_groups.SetItemChecked(i, check);
        }

        private void CheckUsers(bool check)
        {
            for (int i = 0; i < _lst_users.Items.Count; i++)
                _lst_users.SetItemChecked(i, check);
        }

        /// <summary>
        /// Runs on the UI thread and shows only cabinets the current user may view, as judged by
        /// IsAuthorized with ViewCabinet. If DoWork threw, reading e.Result rethrows; the catch
        /// logs the error and the combo stays empty after the clear above.
        /// </summary>
        private void _bgw_cabinet_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _cmb_cabinet.Items.Clear();

                // A result of another type gives null and leaves the combo empty.
                Collection<ICabinet> cabinets = e.Result as Collection<ICabinet>;
                if (cabinets != null)
                {
                    foreach (ICabinet cab in cabinets)
                    {
                        if (!CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, cab.ID))
                            continue;

                        this._cmb_cabinet.Items.Add(cab);
                    }
                }
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }

        /// <summary>
        /// Runs on a pool thread, so it touches no controls and hands the cabinets back through
        /// e.Result.
        /// </summary>
        private void _bgw_cabinet_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            ICabinetManager cabinetManager = UISideFunctions.Managers[typeof(ICabinetManager).ToString()] as ICabinetManager;
            Collection<ICabinet> result = cabinetManager.GetAll(true);
            e.Result = result;
        }

        /// <summary>
        /// An exception thrown here is handed to RunWorkerCompleted as e.Error, where the list
        /// then shows its fallback message.
        /// </summary>
        private void _bgw_user_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = new UserManager().GetAll(true, true);
        }

        private void _bgw_group_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = new GroupManager().GetAll(true, true);
        }

        private void _bgw_user_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void _bgw_group_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Every user goes into _user_hash. When HideInbuiltUser is true, the user whose lowercased
        /// name equals the lowercased enum name is left out of both lists. Example:
        /// Administrator.ToString() gives "Administrator", so lnameAdmin is "administrator"; a user
        /// named "ADMINISTRATOR" is skipped, while "admin" is listed.
        /// </summary>
        private void _bgw_user_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && e.Result != null)
            {
                _lst_users.Items.Clear();

                string lnameAdmin = InbuiltAccess.Admin.ToString().ToLowerInvariant();

                Collection<IUser> users = (Collection<IUser>)e.Result;
                foreach (IUser user in users)
                {
                    string lname = user.Username.ToLowerInvariant();

                    if (!_user_hash.Contains(user.Username))
                        _user_hash.Add(user.Username, user);

                    if (ProductSettings.HideInbuiltUser == true)
                    {
                        if (lname == lnameAdmin)
                            continue;
                    }

                    _lst_users.Items.Add(user);
                    _cmb_users.Items.Add(user);
                }
            }
            else
                _lst_users.Items.Add("Unable to load users");
        }

        

        /// <summary>
        /// Unlike the user list, the administrator group is skipped whatever HideInbuiltUser says,
        /// using the same case-insensitive name test. The foreach casts each item to Core.Group, so
        /// an IGroup of any other type throws InvalidCastException.
        /// </summary>
        private void _bgw_group_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._lst_groups.Items.Clear();

            if (e.Error == null && e.Result != null)
            {
                var lnameAdmin = InbuiltAccess.Admin.ToString().ToLowerInvariant();

                Collection<IGroup> groups = (Collection<IGroup>)e.Result;
                foreach (Core.Group group in groups)
                {
                    if (group.Name.ToLowerInvariant() == lnameAdmin)
                        continue; // Skip admin group

                    this._lst_groups.Items.Add(group);
                }
            }
            else
                this._lst_groups.Items.Add("Error while loading groups! Please Re-Open this form");
        }

        #region IPlugin Members

        /// <summary>
        /// Returns a new descriptor on each read, with Version taken from the executing assembly's
        /// name.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                return new PluginProperties()
                {
                    Name = ProductSettings.ProductName + "Workflow ",
                    Description = "Workflow Configuration Wizard",
                    Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    Image = Properties.Resources.workflow,
                    Type = PluginType.Application,
                    HasUI = true,
                    MenuText = "Workflow",
                    PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "KEY_PLACEHOLDER"),
                    GroupID = "{69C41B46-014F-48AD-A3F2-4A1243B70F0A}",
                    GroupName = "Workflow"
                };
            }
        }

        /// <summary>
        /// Set from outside; the private getter means only this class can read it back.
        /// </summary>
        public string HostStartupPath
        {
            private get;
            set;
        }

        public string UniqueID
        {
            get
            {
                return "{95C7E90F-BE61-42BA-90F6-A01A7FEFC322}";
            }
        }

        /// <summary>
        /// Returns a new set on each read, holding the three Desktop product types.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                HashSet<ProductType> ht = new HashSet<ProductType>();
                ht.Add(ProductType.DesktopElite);
                ht.Add(ProductType.DesktopEnterprise);
                ht.Add(ProductType.DesktopUltimate);
                return ht;
            }
        }

        /// <summary>
        /// Must be set before Load, because Configuration_Load and the cabinet worker read managers
        /// from it by type name.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions
        {
            get;
            set;
        }


        /// <summary>
        /// Returns a new form rather than this instance, so its settable properties such as
        /// UISideFunctions start unset.
        /// </summary>
        public object CreateInstance()
        {
            return new Configuration();
        }
        #endregion

        /// <summary>
        /// Needs a cabinet and a start activity selected, since a null SelectedItem makes the .ID
        /// or .ActivityId access throw. The workflow is added first, then every path, then every
        /// owner, and ClearAll runs only if none of these throw.
        /// </summary>
        private void SaveWorkflow()
        {
            var wfuorkflow = new Utils.Workflow();

            wfuorkflow.Title = _txt_title.Text;
            wfuorkflow.CabinetId = ((ICabinet)this._cmb_cabinet.SelectedItem).ID;
            wfuorkflow.Activities = CurrentActivities;
            wfuorkflow.StartActivityId = ((Utils.Activity)this._cmb_start_activity.SelectedItem).ActivityId;

            Collection<Utils.ActivityPath> paths = new Collection<Utils.ActivityPath>();
            Collection<Utils.ActivityOwner> owners = new Collection<Utils.ActivityOwner>();

            // Only root nodes are walked. Their Tag is the Activity set by
            // _btn_assign_activity_Click, whose Owners already holds one ActivityOwner per checked
            // user and group.
            foreach (TreeNode tn in _tvw_assigned_owners.Nodes)
            {
                foreach (var owner in ((Utils.Activity)tn.Tag).Owners)
                {
                    owners.Add(owner);
                }
            }

            // Each root's Tag is the ActivityPath built in _btn_assign_logic_Click; the child
            // nodes are display text only.
            foreach (TreeNode tn in _tvw_assigned_logic.Nodes)
            {
                paths.Add((Utils.ActivityPath)tn.Tag);
            }

            Utils.WorkflowManager wmanager = new Utils.WorkflowManager();
            wmanager.Add(wfuorkflow);

            Utils.ActivityPathManager pmanager = new Utils.ActivityPathManager();
            foreach (var path in paths)
            {
                pmanager.Add(path);
            }
            Utils.ActivityOwnerManager aoManager = new Utils.ActivityOwnerManager();
            foreach (var owner in owners)
            {
                aoManager.Add(owner);
            }

            ClearAll();
        }

        /// <summary>
        /// Fills the page-two and page-three lists only while they are empty, so going back and
        /// forward keeps assignments already made. Once every activity has been assigned, the
        /// page-two list stays empty.
        /// </summary>
        private void LoadActivitesInList()
        {
            if (_lst_activity_list_1.Items.Count == 0 && _tvw_assigned_owners.Nodes.Count == 0)
                FillList(_lst_activity_list_1);

            if (this._lst_activity_list_2.Items.Count == 0)
                FillList(_lst_activity_list_2);
        }

        private void FillList(SOLRIFEN.Components.Toolkit.KryptonListBox listbox)
        {
            foreach (Utils.Activity activity in CurrentActivities)
            {
                listbox.Items.Add(activity);
            }
        }

        /// <summary>
        /// Copies the page-one list into CurrentActivities in display order; it runs when leaving
        /// page 0 so the later pages and SaveWorkflow see the latest list.
        /// </summary>
        private void LoadCurrentActivities()
        {
            CurrentActivities.Clear();
            foreach (Utils.Activity activity in _lst_activity_list_0.Items)
            {
                CurrentActivities.Add(activity);
            }
        }

        /// <summary>
        /// Steps back one tab, disables Back on the first page and resets the Next text, since only
        /// the last page shows Finish. Example: from index 2 (Finish), Back moves to 1, shows
        /// "Next" and header 1.
        /// </summary>
        private void _btn_prev_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex > 0)
                tabControl1.SelectedIndex--;

            if (tabControl1.SelectedIndex == 0)
                _btn_prev.Enabled = false;
            else
            {
                _btn_prev.Enabled = true;
            }

            _btn_next.Text = "Next";
            _lbl_wizard_header.Text = _headers[tabControl1.SelectedIndex].ToString();
        }

        private void _btn_new_workflow_Click(object sender, EventArgs e)
        {
            ClearAll();
        }

        /// <summary>
        /// The button text holds the wizard state: "Finish" means the last page is showing, so the
        /// click saves and returns to page 0. Otherwise it advances one page, and leaving page 0
        /// first snapshots the activities and fills the later lists. Example with three tabs: from
        /// index 1 it moves to 2, which equals Count - 1, so the text becomes "Finish".
        /// </summary>
        private void _btn_next_Click(object sender, EventArgs e)
        {
            if (_btn_next.Text == "Finish")
            {
                //Save the current workflow once page one is complete; else page one shows what it lacks
                if (ValidatePage(1))
                    SaveWorkflow();
                tabControl1.SelectedIndex = 0;
                _btn_next.Text = "Next";
                _btn_prev.Enabled = false;
            }
            else
            {
                _btn_prev.Enabled = true;

                if (tabControl1.SelectedIndex == 0)
                {
                    LoadCurrentActivities();
                    LoadActivitesInList();
                }

                tabControl1.SelectedIndex++;

                if (tabControl1.SelectedIndex == tabControl1.TabPages.Count - 1)
                    _btn_next.Text = "Finish";

                _lbl_wizard_header.Text = _headers[tabControl1.SelectedIndex].ToString();
            }
        }

        /// <summary>
        /// Builds the activity from the two text boxes as they are, clears them for the next entry
        /// and rebuilds the dependent lists, which also resets the start and target choices.
        /// </summary>
        private void _btn_add_activity_Click(object sender, EventArgs e)
        {
            Utils.Activity act = new Utils.Activity(_txt_activity_title.Text, _txt_activity_description.Text);
            _lst_activity_list_0.Items.Add(act);
            _txt_activity_title.Clear();
            _txt_activity_description.Clear();

            this.LoadActivities();
        }

        /// <summary>
        /// Builds one ActivityPath. The first operand takes its source type from _cmb_operand_type
        /// and the second is the StaticValue typed in the Value box, joined by the selected
        /// Operation. Enum values are recovered by case-insensitive parsing of the combo items'
        /// text. An operand type, an operation and both targets must be chosen, or the dereferences
        /// throw.
        /// </summary>
        private void _btn_assign_logic_Click(object sender, EventArgs e)
        {
            var source1 = new SOLRIFEN.Workflow.Utils.Operand("", (SOLRIFEN.Workflow.Utils.Operand.SourceType)Enum.Parse(typeof(Utils.Operand.SourceType), _cmb_operand_type.SelectedItem.ToString(), true));
            var source2 = new SOLRIFEN.Workflow.Utils.Operand(kryptonTextBox1.Text, SOLRIFEN.Workflow.Utils.Operand.SourceType.StaticValue);

            var op = (SOLRIFEN.Workflow.Utils.Operation)Enum.Parse(typeof(Utils.Operation), _cmb_operation.SelectedItem.ToString(), true);

            var conditions = new Utils.Condition(source1, source2, op);

            var current_activity = _lst_activity_list_2.SelectedItem as Utils.Activity;
            var true_activity = _cmb_true_target_activity.SelectedItem as Utils.Activity;
            var false_activity = _cmb_false_target_activity.SelectedItem as Utils.Activity;

            // With no activity selected on page three, the accept target also serves as the path's
            // source.
            if (current_activity == null) //It becomes a starting activity
                current_activity = true_activity;

            var actpath = new SOLRIFEN.Workflow.Utils.ActivityPath(0, current_activity.ActivityId, conditions, true_activity.ActivityId, false_activity.ActivityId);

            // Labels come from the invariant culture. Example: with an accept target titled
            // "Review", the first child reads "TRUE => Review".
            var mainText = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", source1.Source, op, source2.Source);
            var trueText = string.Format(CultureInfo.InvariantCulture, "TRUE => {0}", true_activity.Title);
            var falseText = string.Format(CultureInfo.InvariantCulture, "FALSE => {0}", false_activity.Title);

            // The root node's Tag carries the path, which SaveWorkflow reads back.
            var tvcondition = new TreeNode(mainText);
            tvcondition.Tag = actpath;
            tvcondition.Nodes.Add(trueText);
            tvcondition.Nodes.Add(falseText);
            this._tvw_assigned_logic.Nodes.Add(tvcondition);
        }

        /// <summary>
        /// Needs an activity selected in the page-two list. It makes one ActivityOwner per checked
        /// user and group, tags each on its own node, and replaces the activity's Owners with them.
        /// Counts go on the branch labels, so three checked users give "Users[3]" and none gives
        /// "Users[0]". The activity then leaves the list, so it is not offered again until its
        /// assignment is removed, and all checks are cleared.
        /// </summary>
        private void _btn_assign_activity_Click(object sender, EventArgs e)
        {
            var currentActivity = _lst_activity_list_1.SelectedItem as Utils.Activity;

            TreeNode _tn = new TreeNode(currentActivity.Title);

            TreeNode users = new TreeNode("Users");
            TreeNode groups = new TreeNode("Groups");

            Collection<Utils.ActivityOwner> owners = new Collection<Utils.ActivityOwner>();

            // The foreach casts each checked item to Core.User, so an item of any other type
            // throws.
            foreach (Core.User user in _lst_users.CheckedItems)
            {
                var owner = new Utils.ActivityOwner(0, currentActivity.ActivityId, user.ID, Utils.ActivityOwner.OwnerType.User);
                owners.Add(owner);

                var tcNode = new TreeNode(user.Username);
                tcNode.Tag = owner;
                users.Nodes.Add(tcNode);
            }
            users.Text += string.Format(CultureInfo.InvariantCulture, "[{0}]", users.Nodes.Count);

            foreach (Core.Group group in _lst_groups.CheckedItems)
            {
                var owner = new Utils.ActivityOwner(0, currentActivity.ActivityId, group.ID, Utils.ActivityOwner.OwnerType.Group);
                owners.Add(owner);

                var tcNode = new TreeNode(group.Name);
                tcNode.Tag = owner;
                groups.Nodes.Add(tcNode);
            }
            groups.Text += string.Format(CultureInfo.InvariantCulture, "[{0}]", groups.Nodes.Count);


            currentActivity.Owners = owners;
            _tn.Tag = currentActivity;
            _tn.Nodes.AddRange(new TreeNode[] { groups, users });
            _tn.ExpandAll();
            this._tvw_assigned_owners.Nodes.Add(_tn);
            _lst_activity_list_1.Items.Remove(_lst_activity_list_1.SelectedItem);
            CheckUsers(false);
            CheckGroups(false);
        }

        /// <summary>
        /// Returns the selected node's activity to the page-two list and drops its node (the root
        /// above a selected Users, Groups or owner node); the activity's Owners stay as they were
        /// until its next assignment replaces them.
        /// </summary>
        private void _btn_remove_assignment_Click(object sender, EventArgs e)
        {
            if (_tvw_assigned_owners.SelectedNode != null)
            {
                TreeNode root = _tvw_assigned_owners.SelectedNode;
                while (root.Parent != null)
                    root = root.Parent;
                var currentActivity = root.Tag as Utils.Activity;
                this._lst_activity_list_1.Items.Add(currentActivity);
                root.Remove();
            }
        }

        /// <summary>
        /// Installs the tables, then checks them again; only when both succeed does it load the
        /// wizard as Configuration_Load does and confirm.
        /// </summary>
        private void _btn_setup_workflow_Click(object sender, EventArgs e)
        {
            if (WorkflowManager.InstallSystemTables())
            {
                if (WorkflowManager.CheckTables())
                {
                    Configuration_Load(this, EventArgs.Empty);
                    SOLRIFENMessage.ShowMessage("Installation Successful!", "WKF08", "Success", MessageResponseType.Information, false);
                }
            }
        }

        /// <summary>
        /// Rebuilds the dependent lists even when nothing was removed, which also clears the start
        /// and target choices.
        /// </summary>
        private void _btn_remove_activity_Click(object sender, EventArgs e)
        {
            if (this._lst_activity_list_0.SelectedItem != null)
                this._lst_activity_list_0.Items.Remove(this._lst_activity_list_0.SelectedItem);

            this.LoadActivities();
        }

        /// <summary>
        /// Shows the chosen cabinet's in-use flag, its description ("NONE" when null or empty) and
        /// one row per field with display name and data-type code name. When the selection is
        /// cleared, CurrentCabinet becomes null and the labels and field list are left as they
        /// were.
        /// </summary>
        private void _cmb_cabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CurrentCabinet = _cmb_cabinet.SelectedItem as ICabinet;
            if (this.CurrentCabinet != null)
            {
                this._lbl_cabinet_inuse.Text = this.CurrentCabinet.IsUsed ? "YES" : "NO";
                this._lbl_cabinet_description.Text = (string.IsNullOrEmpty(this.CurrentCabinet.Description)) ? "NONE" : this.CurrentCabinet.Description;
                this._lvw_cabinet_fields.Items.Clear();
                foreach (IField field in this.CurrentCabinet.Fields)
                {
                    var lvi = new ListViewItem(new string[] { field.DisplayName, field.DataType.CodeName.ToString() });
                    lvi.Tag = field;
                    this._lvw_cabinet_fields.Items.Add(lvi);
                }
                this._lvw_cabinet_fields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        private void _cmb_operand_source_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in the title box acts as the Add button; PerformClick raises its Click event just
        /// as a mouse press would.
        /// </summary>
        private void _txt_activity_title_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    this._btn_add_activity.PerformClick();
                    break;
            }
        }

        #region IRequierMainController Members

        public IMainController MainController
        {
            get;
            set;
        }

        #endregion
    }
}
