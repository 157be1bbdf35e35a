/*
 * Runs a three-step wizard that copies chosen records from an older store into the current host.
 * Step 0 picks the source type and host, and step 1 tests the connection and fills a checkbox tree
 * from LegacyMigrate.GetMigrationList. Step 2 packs the ticked items into a Hashtable and hands it
 * to a BackgroundWorker. The worker runs the migration on a separate thread, and the migrator's
 * events are routed back through ReportProgress so that status text, the progress bar and
 * cabinet-created notices are applied on the UI thread. The wizard step, the migrator instance and
 * the connection details are form fields that these handlers share.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.IO.Compression;
using SOLRIFEN.Core;
using System.Threading;
using SOLRIFEN.Shared;
using SOLRIFEN.Components;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using SOLRIFEN.Components.Toolkit;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Globalization;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Legacy
{
    /// <summary>
    /// Wizard form that implements IDMSUIFunctions; it must be shown as an MDI child because
    /// MigrateManager_Load walks MdiParent.MdiChildren.
    /// </summary>
    public class MigrateManager : KryptonForm, IDMSUIFunctions
    {
        #region ==================================================  DECLARATIONS  =================================================

            /// <summary>
            /// Connection details built by TestConnection and passed to LegacyMigrate.Initialize in
            /// ReadCabinets, so a connection test must precede the item read.
            /// </summary>
            private DataHostAuthentication _authentication = null;
            /// <summary>
            /// UniqueID of the selected host plugin, set by TestConnection and used both to load
            /// the migrate host and to initialize the migrator.
            /// </summary>
            private string _manager_id;
            private DataHostType _host_type;

            /// <summary>
            /// Source format chosen by the radio buttons; it selects MigrateData4 or MigrateData in
            /// the worker and is passed to Initialize when the tree is read.
            /// </summary>
            private ImportType _importtype = ImportType.SOLRIFEN4;
            /// <summary>
            /// Migrator instance; ReadCabinets creates one to list items and DoWork replaces it
            /// with a fresh one, whose CancelImport and HasErrors flags are later read on the UI
            /// thread.
            /// </summary>
            private LegacyMigrate _migrate = null;
            /// <summary>
            /// Tested in ReadCabinets to skip a reread and returned as the worker's Result.
            /// </summary>
            private Collection<ICabinet> _cabinets = null;
            private Collection<IUser> _users = null;
            private DMSUIFunctionalities __solrifenFunctions = null;

            public event SOLRIFENStatusEventHandler StatusChanged;
            /// <summary>
            /// Raised on the UI thread from _data_packer_ProgressChanged whenever the migrator
            /// reports a created cabinet.
            /// </summary>
            public event CabinetManagementEventHandler CabinetCreated;
            private DateTime _start_time;
        
        
            public DMSUIFunctionalities UISideFunctions
            {
                get { return __solrifenFunctions; }
                set { __solrifenFunctions = value; }
            }

        #endregion --------------------------------------------- DECLARATIONS --------------------------------------------


        #region ==================================================  WINDOWS STUFF  ================================================

            public MigrateManager()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Order matters: the host list, image list and worker must all exist before the user
            /// can press Next or Cancel, since those handlers use them.
            /// </summary>
            private void MigrateManager_Load(object sender, EventArgs e)
            {
                _hdp_header.SubTitle = string.Format(CultureInfo.InvariantCulture, "Migrate your data from one data source to another");
                // The header icon is made from a bitmap handle taken from the shared resource
                // manager, and the same icon is reused for the window.
                _hdp_header.Icon = System.Drawing.Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__migrate"].GetHicon());
                this.Icon = _hdp_header.Icon;

                _lbl_current_host_type.Text = CoreSingletonManager.CoreGlobals.Current_Host_Plugin.PluginProperties.Name;
                _lbl_current_host_description.Text = CoreSingletonManager.CoreGlobals.Current_Host_Plugin.PluginProperties.Description;

                // _pan_data_source and _pan_list both fill _pan_mainer, so z-order decides which
                // wizard page is visible; bringing the source page forward shows step 0.
                _pan_data_source.BringToFront();

                LoadDataHostManager();

                // Image order sets the indices tree nodes can use: 0 cabinet, 1 user, 2 group, 3
                // folder, 4 reminder.
                _iml_cabinet_16 = new ImageList();
                _iml_cabinet_16.Images.Add(Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet"].GetHicon()));
                _iml_cabinet_16.Images.Add(Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__user"].GetHicon()));
                _iml_cabinet_16.Images.Add(Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__group"].GetHicon()));
                _iml_cabinet_16.Images.Add(Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__folder"].GetHicon()));
                _iml_cabinet_16.Images.Add(Icon.FromHandle(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__reminder"].GetHicon()));
                _trv_treeview.ImageList = _iml_cabinet_16;

                InitializeWorkers();

                // Sets every MDI sibling to Normal state; if the form has no MdiParent this line
                // throws and the rest of the load has already run.
                foreach (var frm in this.MdiParent.MdiChildren) frm.WindowState = FormWindowState.Normal;
            }

        #endregion ------------------------------------------- WINDOWS STUFF  -------------------------------------------


        #region ==================================================  WORKERS  ====================================================

            /// <summary>
            /// Runs on the UI thread after DoWork returns. A cancel, whether from the worker or
            /// from the migrator's CancelImport flag, and an error-free run both show a message and
            /// close the form. When HasErrors is true the form stays open, with the timer stopped
            /// and Cancel re-enabled so the user can leave.
            /// </summary>
            private void _data_packer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                try
                {
                    if (e.Cancelled || _migrate.CancelImport)
                    {
                        SOLRIFENMessage.ShowMessage("The Migration process has been cancelled!", ProductSettings.ProductName, "Migration Cancelled", MessageResponseType.OK);
                        this.Close();
                    }
                    else
                    {
                        if (_migrate.HasErrors == false)
                        {
                            DialogResult dialog_response = SOLRIFENMessage.ShowMessage("Import Process Has Completed.", ProductSettings.ProductName, "Import Completed", MessageResponseType.OK);
                            this.Close();
                        }
                    }

                    _tmr_elapsed.Stop();
                    _btn_close.Enabled = true;
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }
        
        
            /// <summary>
            /// UserState carries either a StatusEventArgs from _migrater_StatusChanged or a
            /// CabinetManagementEventArgs from _migrater_CabinetCreated; the cast that fails yields
            /// null, and that picks the branch.
            /// </summary>
            private void _data_packer_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                try
                {
                    StatusEventArgs item = e.UserState as StatusEventArgs;
                    CabinetManagementEventArgs cabinet_event_args = e.UserState as CabinetManagementEventArgs;

                    if (item != null)
                    {
                        // Value -1 with Data -1 is the cancel signal, so the worker is asked to
                        // stop and the status bar is left unchanged. Data must be a boxed int, or
                        // the cast throws and the exception is logged.
                        if (item.Value == -1 && (int)item.Data == -1)
                        {
                            _data_packer.CancelAsync();
                            return;
                        }

                        #region Update Status Bar

                        _lbl_staus.Text = item != null ? item.Text : "";

                        // Maximum is set before Value so the value is checked against the new
                        // range; for example Data 10 and Value 4 gives a bar at 4 of 10. A Value
                        // above Data throws, and the exception is logged.
                        _tsp_progress.Maximum = (int)item.Data;
                        _tsp_progress.Value = item.Value;
                        _tsp_progress.ToolTipText = string.Format(CultureInfo.InvariantCulture, "Importing Data Into {0}...", ProductSettings.ProductName, _tsp_progress.Value, _tsp_progress.Maximum);
                        _tsl_status.Text = _tsp_progress.ToolTipText;

                        #endregion
                    }
                    else if (cabinet_event_args != null)
                    {
                        #region Create New Cabinet

                        // Forwards to this form's own subscribers; nothing is raised when there
                        // are none.
                        if (CabinetCreated != null)
                            CabinetCreated(cabinet_event_args);

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }
        
        
            /// <summary>
            /// Runs on the worker thread with the Hashtable that PackNodes built on the UI thread.
            /// Handlers are attached before the migration starts so every status and cabinet event
            /// is routed through ReportProgress. Exceptions are logged and not rethrown; they mark
            /// the run cancelled, so RunWorkerCompleted reports it as such.
            /// </summary>
            private void _data_packer_DoWork(object sender, DoWorkEventArgs e)
            {
                try
                {
                    Hashtable node_records = (Hashtable)e.Argument;
                    _migrate = new LegacyMigrate();

                    #region Attach Event Handlers

                    _migrate.CabinetCreated += new CabinetManagementEventHandler(_migrater_CabinetCreated);
                    _migrate.StatusChanged += new SOLRIFENStatusEventHandler(_migrater_StatusChanged);

                    #endregion

                    // SOLRIFEN4 uses MigrateData4; every other ImportType value, SOLRIFEN5 included, uses
                    // MigrateData.
                    if (_importtype == ImportType.SOLRIFEN4) _migrate.MigrateData4(node_records);
                    else  _migrate.MigrateData(node_records);

                    e.Result = _cabinets;
                }
                catch (Exception ex)
                {
                    // A failed run ends as a cancelled one, not as a completed import.
                    e.Cancel = true;
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }
       
        
        #endregion ------------------------------------------- WORKERS  -------------------------------------------


        #region ==================================================  METHODS  ====================================================

            #region Initialize Workers and Events

            /// <summary>
            /// Both flags are required: ReportProgress throws when WorkerReportsProgress is false,
            /// and CancelAsync throws when WorkerSupportsCancellation is false.
            /// </summary>
            private void InitializeWorkers()
            {
                try
                {
                    _data_packer = new BackgroundWorker();
                    _data_packer.DoWork += _data_packer_DoWork;
                    _data_packer.ProgressChanged += new ProgressChangedEventHandler(_data_packer_ProgressChanged);
                    _data_packer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_data_packer_RunWorkerCompleted);
                    _data_packer.WorkerReportsProgress = true;
                    _data_packer.WorkerSupportsCancellation = true;
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }


            /// <summary>
            /// Marks the host combo through the error provider when the placeholder or a non-host
            /// item is selected and clears the mark otherwise; it returns true only when
            /// error_count stays at 0.
            /// </summary>
            private bool IsValid()
            {
                int error_count = 0;

                if (_cmb_host.SelectedItem as IDataHost == null)
                {
                    _erp_error.SetError(_cmb_host, "Please Select a Host Manager");
                    error_count++;
                }
                else
                    _erp_error.SetError(_cmb_host, "");

                return !Convert.ToBoolean(error_count) ? true : false;
            }

            #endregion

            #region Data Reading

            /// <summary>
            /// Index 0 is a plain string, not an IDataHost, so selecting it makes every "as
            /// IDataHost" cast in this form yield null, which hides the host panels and makes
            /// TestConnection return false.
            /// </summary>
            private void LoadDataHostManager()
            {
                _cmb_host.Items.Clear();
                _cmb_host.Items.Add("Please Select Host...");

                foreach (IDataHost data_host in CoreSingletonManager.CoreGlobals.LoadAllDataHost(Application.StartupPath))
                    _cmb_host.Items.Add(data_host);

                _cmb_host.SelectedIndex = 0;
            }

            /// <summary>
            /// _count is the wizard step, kept in 0..2 by the Back and Next handlers. Step 1 is
            /// entered only after a successful connection test; on failure _count drops back to 0
            /// so the next click retries the test. Step 2 starts the migration.
            /// </summary>
            private void Navigate()
            { 
                switch (_count)
                {
                    case 0:
                        // Sending the item list back reveals the data source page beneath it in
                        // _pan_mainer.
                        _pan_list.SendToBack();
                        _btn_back.Enabled = false;
                        _btn_next.Text = "Next";
                        break;

                    case 1:
                        if (TestConnection(true))
                        {
                            // While _cabinets is null the guard in ReadCabinets never returns
                            // early, so the tree is rebuilt from the source each time step 1 is
                            // entered.
                            ReadCabinets(_reload);
                            _pan_data_source.SendToBack();
                            _btn_back.Enabled = true;
                            _btn_next.Enabled = true;
                            _btn_next.Text = "Start";
                        }
                        else
                            _count--;

                        break;

                    case 2:

                        #region Initialize Migration Process

                        StartMigration();

                        #endregion
                        break;
                }
            }

            /// <summary>
            /// Back and Next are disabled first so _count cannot change while the worker runs. The
            /// tree is expanded so the nodes PackNodes marks red are visible, and PackNodes runs
            /// here on the UI thread because it reads TreeView nodes.
            /// </summary>
            private void StartMigration()
            {
                _btn_next.Enabled = false;
                _btn_back.Enabled = false;
                _tsp_progress.Visible = true;
                _tsp_progress.Style = ProgressBarStyle.Marquee;
                _trv_treeview.Height = 350;
                _trv_treeview.ExpandAll();
                _data_packer.RunWorkerAsync(PackNodes());
            }

            /// <summary>
            /// Walks only two levels: each top-level category node and its direct children. The key
            /// is the first word of the parent's text in lower case, so "Users (3)" gives "users".
            /// A category appears in the table only when at least one child is ticked, and unknown
            /// keys are skipped. Each child's Tag must be the matching interface, or the cast
            /// throws on the UI thread before the worker starts.
            /// </summary>
            private Hashtable PackNodes()
            {
                Hashtable node_records = new Hashtable();

                foreach (TreeNode parent_node in _trv_treeview.Nodes)
                {
                    foreach (TreeNode node in parent_node.Nodes)
                    {
                        if (node.Checked)
                        {
                            string key = node.Parent.Text.ToLowerInvariant().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0];
                            // Ticked items are painted red to show what is being migrated.
                            node.ForeColor = Color.Red;

                            switch (key)
                            {
                                case "cabinets":
                                    if (!node_records.Contains("cabinets")) node_records.Add("cabinets", new Collection<ICabinet>());
                                    ((Collection<ICabinet>)node_records["cabinets"]).Add((ICabinet)node.Tag);
                                    break;

                                case "users":
                                    if (!node_records.Contains("users")) node_records.Add("users", new Collection<IUser>());
                                    ((Collection<IUser>)node_records["users"]).Add((IUser)node.Tag);
                                    break;

                                case "groups":
                                    if (!node_records.Contains("groups")) node_records.Add("groups", new Collection<IGroup>());
                                    ((Collection<IGroup>)node_records["groups"]).Add((IGroup)node.Tag);
                                    break;

                                case "reminders":
                                    if (!node_records.Contains("reminders")) node_records.Add("reminders", new Collection<IReminder>());
                                    ((Collection<IReminder>)node_records["reminders"]).Add((IReminder)node.Tag);
                                    break;

                                case "sets":
                                    if (!node_records.Contains("sets")) node_records.Add("sets", new Collection<ISet>());
                                    ((Collection<ISet>)node_records["sets"]).Add((ISet)node.Tag);
                                    break;
                            }
                        }
                    }
                }

                return node_records;
            }
        
        #endregion

            #region Cabinets

            /// <summary>
            /// Raised by the migrator on the worker thread; ReportProgress carries the args to
            /// _data_packer_ProgressChanged on the UI thread, with e.Value as the percentage. The
            /// IsBusy check drops reports when the worker is not running.
            /// </summary>
            private void _migrater_StatusChanged(object sender, StatusEventArgs e)
            {
                try
                {
                    if (_data_packer.IsBusy)
                    {
                        _data_packer.ReportProgress(e.Value, e);
                    }
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }
        
            /// <summary>
            /// Cabinet notices always report 0 percent, because only the UserState type matters to
            /// the progress handler.
            /// </summary>
            private void _migrater_CabinetCreated(CabinetManagementEventArgs e)
            {
                _data_packer.ReportProgress(0, e);
            }

            
            /// <summary>
            /// Passed to ReadCabinets as its reread flag; nothing in this form sets it to true.
            /// </summary>
            bool _reload = false;
            private int _count = 0;
            /// <summary>
            /// Requires TestConnection to have run so that _authentication and _manager_id are set.
            /// The tree is cleared before the migrator is created, so a failure in Initialize or
            /// GetMigrationList is logged and leaves the tree empty or partly filled.
            /// </summary>
            private void ReadCabinets(bool reread)
            {
                if (_cabinets != null && reread == false) return;

                try
                { 
                    _trv_treeview.Nodes.Clear();

                     _migrate = new LegacyMigrate();
                    _migrate.Initialize(_importtype,_authentication, _manager_id);

                    foreach (TreeNode node in _migrate.GetMigrationList())
                            _trv_treeview.Nodes.Add(node);
                }
                catch (Exception ex)
                {
                    FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
                }
            }


            #endregion

        #endregion ------------------------------------------- METHODS ------------------------------------------


        #region ==================================================  CONTROLS EVENTS  ================================================

            #region Buttons

            /// <summary>
            /// Clamps the step at 0, so Back on the first page just re-shows it.
            /// </summary>
            private void _btn_back_Click(object sender, EventArgs e)
            {
                if (_count > 0) _count--;
                Navigate();
            }
        
            /// <summary>
            /// Clamps the step at 2; Navigate decides whether the step is kept.
            /// </summary>
            private void _btn_next_Click(object sender, EventArgs e)
            {
                if (_count < 2) _count++;
                Navigate();
            }
        
            private void _btn_test_connection_Click(object sender, EventArgs e)
            {
                TestConnection(false);
            }

            /// <summary>
            /// The combo item is cast to both IDataHost and IPlugin, and the plugin is used
            /// whenever the host is non-null, so host entries must implement both. Server hosts
            /// take credentials from the text boxes, while other hosts use the chosen database file
            /// path as both Host and Database. The loaded host replaces the global
            /// Current_Migrate_Host. A silent test still reports a failure, but it suppresses the
            /// success message.
            /// </summary>
            private bool TestConnection(bool silentonconnect)
            {
                IDataHost _data_host = _cmb_host.SelectedItem as IDataHost;
                IPlugin _data_host_plugin = _cmb_host.SelectedItem as IPlugin;

                if (_data_host != null)
                {
                    _manager_id = _data_host_plugin.UniqueID;
                    _authentication = new DataHostAuthentication();
                   
                    if(_data_host.DataHostType == DataHostType.Server)
                    {
                        _authentication.Username = _txt_username.Text;
                        _authentication.Password = _txt_password.Text;
                        _authentication.Host = _txt_host.Text;
                        _authentication.Database = _txt_database.Text;
                        _authentication.Port = _txt_port.Text;
                    }
                    else
                    {
                         // Non-server hosts get fixed credentials instead of the username and
                         // password boxes.
                         _authentication.Username = "Admin";
                        _authentication.Password = "<LEGACY_DATABASE_PASSWORD>";
                        _authentication.Host = _txt_database_file.Text;
                        _authentication.Database = _txt_database_file.Text;
                    }

                    CoreSingletonManager.CoreGlobals.Current_Migrate_Host = CoreSingletonManager.CoreGlobals.LoadDataHost(Application.StartupPath, _manager_id, _authentication);

                    // Only a Success result counts as connected; any other result falls through to
                    // the failure message.
                    if (CoreSingletonManager.CoreGlobals.Current_Migrate_Host.TestConnection().Result == SOLRIFEN.Shared.ResultType.Success)
                    {
                        if (!silentonconnect)
                            SOLRIFENMessage.ShowMessage("A connection has been successfully established with the host.", "", "Connection Successful", MessageResponseType.OK);

                        return true;
                    }

                    SOLRIFENMessage.ShowMessage("Unable to established connection with the host.", "", "Connection Failed", MessageResponseType.OK);
                }

                // Also reached when the placeholder is selected, and then no message is shown.
                return false;
            }

            /// <summary>
            /// A new dialog is created on each click, so cancelling leaves FileName empty and
            /// clears the text box. The filter is description and pattern pairs separated by '|'.
            /// </summary>
            private void _bsa_config_file_Click(object sender, EventArgs e)
            {
                using (OpenFileDialog _ofd_file_opener = new OpenFileDialog())
                {
                    _ofd_file_opener.Filter = "Configuation File (*.CFG)|*.CFG| All Files (*.*)| *.*";
                    _ofd_file_opener.ShowDialog();
                    _txt_config_file.Text = _ofd_file_opener.FileName;
                    _ofd_file_opener.Dispose();
                }
            }

            private void _bsa_open_database_file_Click(object sender, EventArgs e)
            {
                using (OpenFileDialog _ofd_file_opener = new OpenFileDialog())
                {
                    _ofd_file_opener.Filter = "Database File (*.DAT)|*.DAT| All Files (*.*)| *.*";
                    _ofd_file_opener.ShowDialog();
                    _txt_database_file.Text = _ofd_file_opener.FileName;
                    _ofd_file_opener.Dispose();
                }
            }

            /// <summary>
            /// Writes the chosen folder into the text control that owns the clicked button spec;
            /// the sender must be a ButtonSpecAny whose Owner implements IContainedInputControl.
            /// Cancelling leaves the path as it was.
            /// </summary>
            private void _bsa_browse_Click(object sender, EventArgs e)
            {
                ButtonSpecAny buttonspec = sender as ButtonSpecAny;
                Application.DoEvents();

                using (FolderBrowserDialog _fbd_folder_chooser = new FolderBrowserDialog())
                {
                    _fbd_folder_chooser.ShowNewFolderButton = true;
                    if (_fbd_folder_chooser.ShowDialog() != DialogResult.OK)
                        return;

                    IContainedInputControl cic = buttonspec.Owner as IContainedInputControl;
                    cic.ContainedControl.Text = _fbd_folder_chooser.SelectedPath;
                }
            }

            #endregion

       
            #region RadioButton

            /// <summary>
            /// Both radio buttons share this handler and parse the sender's Tag ("SOLRIFEN4" or "SOLRIFEN5")
            /// case-insensitively into ImportType. Enabling _grp_source, which starts disabled,
            /// means a host can only be chosen after a source type has been picked.
            /// </summary>
            private void _rad_SOLRIFEN5_CheckedChanged(object sender, EventArgs e)
            {
                _importtype = (ImportType)Enum.Parse(typeof(ImportType), ((KryptonRadioButton)sender).Tag.ToString(), true);
                _grp_source.Enabled = true;
            }

            #endregion


            #region Treeview

            /// <summary>
            /// Only cabinet, user and group tags are shown in the property grid; category nodes,
            /// reminders and sets clear it.
            /// </summary>
            private void _trv_treeview_AfterSelect(object sender, TreeViewEventArgs e)
            {
                ICabinet _cabinet = e.Node.Tag as ICabinet;
                IUser _user = e.Node.Tag as IUser;
                IGroup _group = e.Node.Tag as IGroup;

                if (_cabinet != null)
                    _prg_properties.SelectedObject = _cabinet;
                else if (_user != null)
                    _prg_properties.SelectedObject = _user;
                else if (_group != null)
                    _prg_properties.SelectedObject = _group;
                else
                    _prg_properties.SelectedObject = null;
            }

            /// <summary>
            /// Setting a child's Checked raises AfterCheck again, so a tick cascades down the whole
            /// subtree; ticking a category ticks every item under it.
            /// </summary>
            private void _trv_treeview_AfterCheck(object sender, TreeViewEventArgs e)
            {
                foreach (TreeNode node in e.Node.Nodes)
                    node.Checked = e.Node.Checked;
            }

            /// <summary>
            /// Ticks or unticks the top-level category nodes, and AfterCheck carries the change
            /// down to every item.
            /// </summary>
            private void _chk_select_all_cabinets_CheckedChanged(object sender, EventArgs e)
            {
                foreach (TreeNode node in _trv_treeview.Nodes)
                    node.Checked = _chk_select_all_cabinets.Checked;
            }

            #endregion

            #region ComboBox

            /// <summary>
            /// The server and file input panels overlap inside _pan_server, so BringToFront picks
            /// which one is visible for the host type. The unauthenticated host is stored globally
            /// until TestConnection replaces it with a loaded one.
            /// </summary>
            private void _cmb_host_SelectedIndexChanged(object sender, EventArgs e)
            {
                IDataHost _data_host = _cmb_host.SelectedItem as IDataHost;

                if (_data_host != null)
                {
                    _pan_server.Visible = true;
                    _lbl_host_type.Text = _data_host.DataHostType.ToString();

                    IPlugin _plugin = _data_host as IPlugin;
                    if (_plugin != null) _lbl_description.Text = _plugin.PluginProperties.Description;

                    CoreSingletonManager.CoreGlobals.Current_Migrate_Host = _data_host;

                    if (_data_host.DataHostType == DataHostType.Server)
                    {
                        _pan_server_info.BringToFront();
                    }
                    else
                    {
                        _pan_file_info.BringToFront();
                    }

                    _pan_description.Visible = true;
                }
                else
                {
                    _pan_description.Visible = false;
                    _lbl_description.Text = _lbl_host_type.Text = "";
                    _pan_server.Visible = false;
                }
            }

            /// <summary>
            /// While the worker runs, the user must confirm; then both the migrator's CancelImport
            /// flag and the worker's cancel request are set before the form closes, since either
            /// one makes RunWorkerCompleted take the cancelled path.
            /// </summary>
            private void _btn_close_Click(object sender, EventArgs e)
            {
                if (_data_packer.IsBusy)
                {
                    if (SOLRIFENMessage.ShowMessage("A migration process is currently running!\nClosing the form will terminate the process.\nDo you wish to close the form and terminate the process?", "MIM01", "Close Form", MessageResponseType.YesNo) == DialogResult.No) return;
                    _migrate.CancelImport = true;
                    _data_packer.CancelAsync();
                }

                this.Close();
            }

            #endregion

            #region Link Label

            /// <summary>
            /// The designer text "[ Expand All ]" contains "expand" once lowered, so the first
            /// click expands the tree and relabels the link "Collapse All".
            /// </summary>
            private void _lnk_expand_collpase_LinkClicked(object sender, EventArgs e)
            {
                if (_lnk_expand_collpase.Text.ToLowerInvariant().Contains("expand"))
                {
                    _trv_treeview.ExpandAll();
                    _lnk_expand_collpase.Text = "Collapse All";
                }
                else
                {
                    _trv_treeview.CollapseAll();
                    _lnk_expand_collpase.Text = "Expand All";
                }
            }
            #endregion

        #endregion ------------------------------------------- CONTROLS EVENTS ------------------------------------------

        private void _grb_import_cabinets_Enter(object sender, EventArgs e)
        {

        }


        #region ==================================================  DESIGNER  ===================================================

            /// <summary>
            /// Owns the error provider, timer, header and tooltip created with it, and is disposed
            /// in Dispose.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            private ImageList _iml_cabinet_16;
            private BackgroundWorker _data_packer;
            private HeaderPanel _hdp_header;
            private GroupBox _grp_source;
            private KryptonButton _btn_close;
            private Panel _pan_standalone_server;
            private Panel _pan_description;
            private KryptonLabel kryptonLabel17;
            private KryptonLabel _lbl_description;
            private KryptonLabel kryptonLabel19;
            private KryptonLabel _lbl_host_type;
            private Panel _pan_server;
            private KryptonButton _btn_test_connection;
            private KryptonLabel _lbl_db;
            private KryptonTextBox _txt_database_file;
            private KryptonLabel kryptonLabel11;
            private KryptonLabel kryptonLabel13;
            private KryptonTextBox _txt_password;
            private KryptonTextBox _txt_username;
            private KryptonTextBox _txt_host;
            private KryptonLabel kryptonLabel16;
            private KryptonComboBox _cmb_host;
            private KryptonLabel kryptonLabel21;
            private KryptonLabel kryptonLabel3;
            private KryptonLabel _lbl_current_host_description;
            private KryptonLabel kryptonLabel5;
            private KryptonLabel _lbl_current_host_type;
            private Panel _pan_data_source;
            private Panel _pan_cabinets;
            private Panel _pan_status;
            private KryptonCheckBox _chk_select_all_cabinets;
            private ErrorProvider _erp_error;
            private ButtonSpecAny _bsa_open_database_file;
            private Panel _pan_server_info;
            private Panel _pan_file_info;
            private KryptonLabel kryptonLabel4;
            private KryptonTextBox _txt_database;
            private KryptonButton _btn_next;
            private KryptonButton _btn_back;
            private KryptonLabel kryptonLabel6;
            private TreeView _trv_treeview;
            private Panel panel1;
            private Panel panel3;
            private Panel _pan_mainer;
            private Panel _pan_list;
            private KryptonTextBox _txt_port;
            private KryptonLabel kryptonLabel1;
            private KryptonTextBox _txt_config_file;
            private ButtonSpecAny _bsa_config_file;
            private KryptonLabel kryptonLabel2;
            private PropertyGrid _prg_properties;
            private StatusStrip statusStrip1;
            private ToolStripStatusLabel toolStripStatusLabel3;
            private ToolStripStatusLabel _tsl_status;
            private ToolStripProgressBar _tsp_progress;
            private ToolStripStatusLabel _tsl_elapsed;
            private Label _lbl_staus;
            private System.Windows.Forms.Timer _tmr_elapsed;
            private Panel panel4;
            private KryptonLinkLabel _lnk_expand_collpase;
            private KryptonCheckBox _chk_keep_legacy_intact;
            private ToolTip toolTip1;
            private KryptonLabel kryptonLabel8;
            private KryptonRadioButton _rad_SOLRIFEN4;
            private KryptonRadioButton _rad_SOLRIFEN5;
            private EtchedLine etchedLine1;
            private KryptonLabel kryptonLabel7;
            private EtchedLine etchedLine3;
            private EtchedLine etchedLine2;
            private Panel _pan_item_list;
            private KryptonLabel kryptonLabel9;
            private Panel _pan_item_list_base;

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds the control tree. _pan_data_source and _pan_list both fill _pan_mainer as the
            /// two wizard pages, _grp_source starts disabled, and _pan_server and _pan_description
            /// start hidden. Both source-type radio buttons are wired to the same CheckedChanged
            /// handler.
            /// </summary>
            private void InitializeComponent()
            {
                components = new System.ComponentModel.Container();
                kryptonLabel3 = new KryptonLabel();
                _lbl_current_host_description = new KryptonLabel();
                kryptonLabel5 = new KryptonLabel();
                _lbl_current_host_type = new KryptonLabel();
                _grp_source = new GroupBox();
                _pan_standalone_server = new Panel();
                kryptonLabel6 = new KryptonLabel();
                _pan_description = new Panel();
                kryptonLabel17 = new KryptonLabel();
                _lbl_description = new KryptonLabel();
                kryptonLabel19 = new KryptonLabel();
                _lbl_host_type = new KryptonLabel();
                _cmb_host = new KryptonComboBox();
                kryptonLabel21 = new KryptonLabel();
                _pan_server = new Panel();
                _btn_test_connection = new KryptonButton();
                _pan_server_info = new Panel();
                _txt_config_file = new KryptonTextBox();
                _bsa_config_file = new ButtonSpecAny();
                kryptonLabel2 = new KryptonLabel();
                _txt_port = new KryptonTextBox();
                kryptonLabel1 = new KryptonLabel();
                _txt_database = new KryptonTextBox();
                kryptonLabel4 = new KryptonLabel();
                _txt_host = new KryptonTextBox();
                kryptonLabel16 = new KryptonLabel();
                _txt_username = new KryptonTextBox();
                _txt_password = new KryptonTextBox();
                kryptonLabel11 = new KryptonLabel();
                kryptonLabel13 = new KryptonLabel();
                _pan_file_info = new Panel();
                _txt_database_file = new KryptonTextBox();
                _bsa_open_database_file = new ButtonSpecAny();
                _lbl_db = new KryptonLabel();
                panel1 = new Panel();
                _btn_close = new KryptonButton();
                _pan_data_source = new Panel();
                etchedLine3 = new EtchedLine();
                etchedLine2 = new EtchedLine();
                kryptonLabel8 = new KryptonLabel();
                _rad_SOLRIFEN4 = new KryptonRadioButton();
                _rad_SOLRIFEN5 = new KryptonRadioButton();
                etchedLine1 = new EtchedLine();
                kryptonLabel7 = new KryptonLabel();
                _pan_cabinets = new Panel();
                _trv_treeview = new TreeView();
                _prg_properties = new PropertyGrid();
                panel4 = new Panel();
                _lnk_expand_collpase = new KryptonLinkLabel();
                _chk_keep_legacy_intact = new KryptonCheckBox();
                _chk_select_all_cabinets = new KryptonCheckBox();
                _pan_status = new Panel();
                _lbl_staus = new Label();
                _erp_error = new ErrorProvider(components);
                _btn_back = new KryptonButton();
                _btn_next = new KryptonButton();
                panel3 = new Panel();
                _pan_mainer = new Panel();
                _pan_list = new Panel();
                kryptonLabel9 = new KryptonLabel();
                _pan_item_list_base = new Panel();
                _pan_item_list = new Panel();
                statusStrip1 = new StatusStrip();
                toolStripStatusLabel3 = new ToolStripStatusLabel();
                _tsl_status = new ToolStripStatusLabel();
                _tsp_progress = new ToolStripProgressBar();
                _tsl_elapsed = new ToolStripStatusLabel();
                _tmr_elapsed = new System.Windows.Forms.Timer(components);
                _hdp_header = new HeaderPanel(components);
                toolTip1 = new ToolTip(components);
                _grp_source.SuspendLayout();
                _pan_standalone_server.SuspendLayout();
                _pan_description.SuspendLayout();
                _pan_server.SuspendLayout();
                _pan_server_info.SuspendLayout();
                _pan_file_info.SuspendLayout();
                _pan_data_source.SuspendLayout();
                panel4.SuspendLayout();
                _pan_status.SuspendLayout();
                ((ISupportInitialize)_erp_error).BeginInit();
                panel3.SuspendLayout();
                _pan_mainer.SuspendLayout();
                _pan_list.SuspendLayout();
                _pan_item_list_base.SuspendLayout();
                _pan_item_list.SuspendLayout();
                statusStrip1.SuspendLayout();
                this.SuspendLayout();
                // 
                // kryptonLabel3
                // 
                kryptonLabel3.Location = new Point(40, 26);
                kryptonLabel3.Name = "kryptonLabel3";
                kryptonLabel3.Size = new Size(37, 20);
                kryptonLabel3.TabIndex = 39;
                kryptonLabel3.Values.Text = "Type";
                // 
                // _lbl_current_host_description
                // 
                _lbl_current_host_description.AutoSize = false;
                _lbl_current_host_description.Location = new Point(121, 49);
                _lbl_current_host_description.Name = "_lbl_current_host_description";
                _lbl_current_host_description.Size = new Size(358, 20);
                _lbl_current_host_description.TabIndex = 38;
                _lbl_current_host_description.Values.Text = "";
                // 
                // kryptonLabel5
                // 
                kryptonLabel5.Location = new Point(38, 49);
                kryptonLabel5.Name = "kryptonLabel5";
                kryptonLabel5.Size = new Size(73, 20);
                kryptonLabel5.TabIndex = 37;
                kryptonLabel5.Values.Text = "Description";
                // 
                // _lbl_current_host_type
                // 
                _lbl_current_host_type.AutoSize = false;
                _lbl_current_host_type.Location = new Point(121, 26);
                _lbl_current_host_type.Name = "_lbl_current_host_type";
                _lbl_current_host_type.Size = new Size(359, 20);
                _lbl_current_host_type.TabIndex = 36;
                _lbl_current_host_type.Values.Text = "";
                // 
                // _grp_source
                // 
                _grp_source.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _grp_source.Controls.Add(_pan_standalone_server);
                _grp_source.Enabled = false;
                _grp_source.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                _grp_source.ForeColor = Color.Navy;
                _grp_source.Location = new Point(11, 101);
                _grp_source.Name = "_grp_source";
                _grp_source.Size = new Size(463, 302);
                _grp_source.TabIndex = 15;
                _grp_source.TabStop = false;
                _grp_source.Text = "Select Source Manager && Host";
                // 
                // _pan_standalone_server
                // 
                _pan_standalone_server.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _pan_standalone_server.Controls.Add(kryptonLabel6);
                _pan_standalone_server.Controls.Add(_pan_description);
                _pan_standalone_server.Controls.Add(_cmb_host);
                _pan_standalone_server.Controls.Add(kryptonLabel21);
                _pan_standalone_server.Controls.Add(_pan_server);
                _pan_standalone_server.Controls.Add(panel1);
                _pan_standalone_server.Location = new Point(12, 16);
                _pan_standalone_server.Name = "_pan_standalone_server";
                _pan_standalone_server.Size = new Size(443, 280);
                _pan_standalone_server.TabIndex = 19;
                // 
                // kryptonLabel6
                // 
                kryptonLabel6.Location = new Point(5, 7);
                kryptonLabel6.Name = "kryptonLabel6";
                kryptonLabel6.Size = new Size(390, 20);
                kryptonLabel6.TabIndex = 39;
                kryptonLabel6.Values.Text = "Please select the Host Manager to use to access the Migration Source";
                // 
                // _pan_description
                // 
                _pan_description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _pan_description.Controls.Add(kryptonLabel17);
                _pan_description.Controls.Add(_lbl_description);
                _pan_description.Controls.Add(kryptonLabel19);
                _pan_description.Controls.Add(_lbl_host_type);
                _pan_description.Location = new Point(3, 59);
                _pan_description.Name = "_pan_description";
                _pan_description.Size = new Size(437, 52);
                _pan_description.TabIndex = 37;
                _pan_description.Visible = false;
                // 
                // kryptonLabel17
                // 
                kryptonLabel17.Location = new Point(3, 6);
                kryptonLabel17.Name = "kryptonLabel17";
                kryptonLabel17.Size = new Size(37, 20);
                kryptonLabel17.TabIndex = 35;
                kryptonLabel17.Values.Text = "Type";
                // 
                // _lbl_description
                // 
                _lbl_description.AutoSize = false;
                _lbl_description.Location = new Point(85, 28);
                _lbl_description.Name = "_lbl_description";
                _lbl_description.Size = new Size(335, 20);
                _lbl_description.TabIndex = 31;
                _lbl_description.Values.Text = "";
                // 
                // kryptonLabel19
                // 
                kryptonLabel19.Location = new Point(2, 28);
                kryptonLabel19.Name = "kryptonLabel19";
                kryptonLabel19.Size = new Size(73, 20);
                kryptonLabel19.TabIndex = 30;
                kryptonLabel19.Values.Text = "Description";
                // 
                // _lbl_host_type
                // 
                _lbl_host_type.AutoSize = false;
                _lbl_host_type.Location = new Point(85, 5);
                _lbl_host_type.Name = "_lbl_host_type";
                _lbl_host_type.Size = new Size(335, 20);
                _lbl_host_type.TabIndex = 29;
                _lbl_host_type.Values.Text = "";
                // 
                // _cmb_host
                // 
                _cmb_host.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _cmb_host.DropDownStyle = ComboBoxStyle.DropDownList;
                _cmb_host.DropDownWidth = 335;
                _cmb_host.Location = new Point(95, 30);
                _cmb_host.Name = "_cmb_host";
                _cmb_host.Size = new Size(344, 21);
                _cmb_host.TabIndex = 34;
                _cmb_host.SelectedIndexChanged += new EventHandler(_cmb_host_SelectedIndexChanged);
                // 
                // kryptonLabel21
                // 
                kryptonLabel21.Location = new Point(5, 33);
                kryptonLabel21.Name = "kryptonLabel21";
                kryptonLabel21.Size = new Size(88, 20);
                kryptonLabel21.TabIndex = 28;
                kryptonLabel21.Values.Text = "Host Manager";
                // 
                // _pan_server
                // 
                _pan_server.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _pan_server.Controls.Add(_btn_test_connection);
                _pan_server.Controls.Add(_pan_server_info);
                _pan_server.Controls.Add(_pan_file_info);
                _pan_server.Location = new Point(2, 118);
                _pan_server.Name = "_pan_server";
                _pan_server.Size = new Size(438, 170);
                _pan_server.TabIndex = 36;
                _pan_server.Visible = false;
                // 
                // _btn_test_connection
                // 
                _btn_test_connection.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _btn_test_connection.Location = new Point(294, 0);
                _btn_test_connection.Name = "_btn_test_connection";
                _btn_test_connection.Size = new Size(141, 128);
                _btn_test_connection.TabIndex = 32;
                _btn_test_connection.Values.Text = "TEST CONNECTION";
                _btn_test_connection.Click += new EventHandler(_btn_test_connection_Click);
                // 
                // _pan_server_info
                // 
                _pan_server_info.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _pan_server_info.Controls.Add(_txt_config_file);
                _pan_server_info.Controls.Add(kryptonLabel2);
                _pan_server_info.Controls.Add(_txt_port);
                _pan_server_info.Controls.Add(kryptonLabel1);
                _pan_server_info.Controls.Add(_txt_database);
                _pan_server_info.Controls.Add(kryptonLabel4);
                _pan_server_info.Controls.Add(_txt_host);
                _pan_server_info.Controls.Add(kryptonLabel16);
                _pan_server_info.Controls.Add(_txt_username);
                _pan_server_info.Controls.Add(_txt_password);
                _pan_server_info.Controls.Add(kryptonLabel11);
                _pan_server_info.Controls.Add(kryptonLabel13);
                _pan_server_info.Location = new Point(4, 4);
                _pan_server_info.Name = "_pan_server_info";
                _pan_server_info.Size = new Size(283, 166);
                _pan_server_info.TabIndex = 33;
                // 
                // _txt_config_file
                // 
                _txt_config_file.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _txt_config_file.ButtonSpecs.AddRange(new ButtonSpecAny[] { _bsa_config_file });
                _txt_config_file.Location = new Point(88, 132);
                _txt_config_file.Name = "_txt_config_file";
                _txt_config_file.Size = new Size(191, 21);
                _txt_config_file.TabIndex = 32;
                _txt_config_file.Visible = false;
                // 
                // _bsa_config_file
                // 
                _bsa_config_file.Style = PaletteButtonStyle.Standalone;
                _bsa_config_file.ToolTipStyle = LabelStyle.ToolTip;
                _bsa_config_file.Type = PaletteButtonSpecStyle.ArrowDown;
                _bsa_config_file.UniqueName = "DCEF45CF9F3A458EDCEF45CF9F3A458E";
                _bsa_config_file.Click += new EventHandler(_bsa_config_file_Click);
                // 
                // kryptonLabel2
                // 
                kryptonLabel2.Location = new Point(2, 134);
                kryptonLabel2.Name = "kryptonLabel2";
                kryptonLabel2.Size = new Size(68, 20);
                kryptonLabel2.TabIndex = 33;
                kryptonLabel2.Values.Text = "Config File";
                kryptonLabel2.Visible = false;
                // 
                // _txt_port
                // 
                _txt_port.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _txt_port.Location = new Point(88, 106);
                _txt_port.Name = "_txt_port";
                _txt_port.Size = new Size(192, 20);
                _txt_port.TabIndex = 30;
                // 
                // kryptonLabel1
                // 
                kryptonLabel1.Location = new Point(0, 108);
                kryptonLabel1.Name = "kryptonLabel1";
                kryptonLabel1.Size = new Size(33, 20);
                kryptonLabel1.TabIndex = 31;
                kryptonLabel1.Values.Text = "Port";
                // 
                // _txt_database
                // 
                _txt_database.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _txt_database.Location = new Point(89, 80);
                _txt_database.Name = "_txt_database";
                _txt_database.Size = new Size(192, 20);
                _txt_database.TabIndex = 28;
                // 
                // kryptonLabel4
                // 
                kryptonLabel4.Location = new Point(1, 82);
                kryptonLabel4.Name = "kryptonLabel4";
                kryptonLabel4.Size = new Size(61, 20);
                kryptonLabel4.TabIndex = 29;
                kryptonLabel4.Values.Text = "Database";
                // 
                // _txt_host
                // 
                _txt_host.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _txt_host.Location = new Point(88, 3);
                _txt_host.Name = "_txt_host";
                _txt_host.Size = new Size(192, 20);
                _txt_host.TabIndex = 20;
                // 
                // kryptonLabel16
                // 
                kryptonLabel16.Location = new Point(-1, 5);
                kryptonLabel16.Name = "kryptonLabel16";
                kryptonLabel16.Size = new Size(72, 20);
                kryptonLabel16.TabIndex = 23;
                kryptonLabel16.Values.Text = "Host Name";
                // 
                // _txt_username
                // 
                _txt_username.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _txt_username.Location = new Point(88, 29);
                _txt_username.Name = "_txt_username";
                _txt_username.Size = new Size(192, 20);
                _txt_username.TabIndex = 21;
                // 
                // _txt_password
                // 
                _txt_password.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _txt_password.Location = new Point(88, 55);
                _txt_password.Name = "_txt_password";
                _txt_password.PasswordChar = '*';
                _txt_password.Size = new Size(192, 20);
                _txt_password.TabIndex = 22;
                // 
                // kryptonLabel11
                // 
                kryptonLabel11.Location = new Point(-1, 56);
                kryptonLabel11.Name = "kryptonLabel11";
                kryptonLabel11.Size = new Size(62, 20);
                kryptonLabel11.TabIndex = 25;
                kryptonLabel11.Values.Text = "Password";
                // 
                // kryptonLabel13
                // 
                kryptonLabel13.Location = new Point(0, 30);
                kryptonLabel13.Name = "kryptonLabel13";
                kryptonLabel13.Size = new Size(65, 20);
                kryptonLabel13.TabIndex = 24;
                kryptonLabel13.Values.Text = "Username";
                // 
                // _pan_file_info
                // 
                _pan_file_info.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _pan_file_info.Controls.Add(_txt_database_file);
                _pan_file_info.Controls.Add(_lbl_db);
                _pan_file_info.Location = new Point(4, 3);
                _pan_file_info.Name = "_pan_file_info";
                _pan_file_info.Size = new Size(282, 155);
                _pan_file_info.TabIndex = 34;
                // 
                // _txt_database_file
                // 
                _txt_database_file.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                _txt_database_file.ButtonSpecs.AddRange(new ButtonSpecAny[] { _bsa_open_database_file });
                _txt_database_file.Location = new Point(91, 2);
                _txt_database_file.Name = "_txt_database_file";
                _txt_database_file.Size = new Size(189, 21);
                _txt_database_file.TabIndex = 26;
                // 
                // _bsa_open_database_file
                // 
                _bsa_open_database_file.Style = PaletteButtonStyle.Standalone;
                _bsa_open_database_file.ToolTipStyle = LabelStyle.ToolTip;
                _bsa_open_database_file.Type = PaletteButtonSpecStyle.ArrowDown;
                _bsa_open_database_file.UniqueName = "DCEF45CF9F3A458EDCEF45CF9F3A458E";
                _bsa_open_database_file.Click += new EventHandler(_bsa_open_database_file_Click);
                // 
                // _lbl_db
                // 
                _lbl_db.Location = new Point(3, 4);
                _lbl_db.Name = "_lbl_db";
                _lbl_db.Size = new Size(83, 20);
                _lbl_db.TabIndex = 27;
                _lbl_db.Values.Text = "Database File";
                // 
                // panel1
                // 
                panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panel1.Location = new Point(2, 114);
                panel1.Name = "panel1";
                panel1.Size = new Size(437, 174);
                panel1.TabIndex = 38;
                panel1.Visible = false;
                // 
                // _btn_close
                // 
                _btn_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                _btn_close.Location = new Point(367, 9);
                _btn_close.Name = "_btn_close";
                _btn_close.Size = new Size(106, 37);
                _btn_close.TabIndex = 17;
                _btn_close.Values.Text = "Cancel";
                _btn_close.Click += new EventHandler(_btn_close_Click);
                // 
                // _pan_data_source
                // 
                _pan_data_source.Controls.Add(etchedLine3);
                _pan_data_source.Controls.Add(etchedLine2);
                _pan_data_source.Controls.Add(kryptonLabel8);
                _pan_data_source.Controls.Add(_rad_SOLRIFEN4);
                _pan_data_source.Controls.Add(_rad_SOLRIFEN5);
                _pan_data_source.Controls.Add(etchedLine1);
                _pan_data_source.Controls.Add(kryptonLabel7);
                _pan_data_source.Controls.Add(kryptonLabel3);
                _pan_data_source.Controls.Add(_lbl_current_host_description);
                _pan_data_source.Controls.Add(kryptonLabel5);
                _pan_data_source.Controls.Add(_lbl_current_host_type);
                _pan_data_source.Controls.Add(_grp_source);
                _pan_data_source.Dock = DockStyle.Fill;
                _pan_data_source.Location = new Point(0, 0);
                _pan_data_source.Name = "_pan_data_source";
                _pan_data_source.Size = new Size(483, 409);
                _pan_data_source.TabIndex = 18;
                // 
                // etchedLine3
                // 
                etchedLine3.Location = new Point(7, 67);
                etchedLine3.Name = "etchedLine3";
                etchedLine3.Size = new Size(467, 10);
                etchedLine3.TabIndex = 91;
                // 
                // etchedLine2
                // 
                etchedLine2.Location = new Point(8, 91);
                etchedLine2.Name = "etchedLine2";
                etchedLine2.Size = new Size(467, 10);
                etchedLine2.TabIndex = 90;
                // 
                // kryptonLabel8
                // 
                kryptonLabel8.Location = new Point(11, 75);
                kryptonLabel8.Name = "kryptonLabel8";
                kryptonLabel8.Size = new Size(113, 20);
                kryptonLabel8.TabIndex = 89;
                kryptonLabel8.Values.Text = "Select Source Type";
                // 
                // _rad_SOLRIFEN4
                // 
                _rad_SOLRIFEN4.Location = new Point(311, 75);
                _rad_SOLRIFEN4.Name = "_rad_SOLRIFEN4";
                _rad_SOLRIFEN4.Size = new Size(108, 20);
                _rad_SOLRIFEN4.TabIndex = 23;
                _rad_SOLRIFEN4.Tag = "SOLRIFEN4";
                _rad_SOLRIFEN4.Values.Text = "SOLRIFEN 4 && Below";
                _rad_SOLRIFEN4.CheckedChanged += new EventHandler(_rad_SOLRIFEN5_CheckedChanged);
                // 
                // _rad_SOLRIFEN5
                // 
                _rad_SOLRIFEN5.Location = new Point(150, 75);
                _rad_SOLRIFEN5.Name = "_rad_SOLRIFEN5";
                _rad_SOLRIFEN5.Size = new Size(110, 20);
                _rad_SOLRIFEN5.TabIndex = 24;
                _rad_SOLRIFEN5.Tag = "SOLRIFEN5";
                _rad_SOLRIFEN5.Values.Text = "SOLRIFEN 5 && Above";
                _rad_SOLRIFEN5.CheckedChanged += new EventHandler(_rad_SOLRIFEN5_CheckedChanged);
                // 
                // etchedLine1
                // 
                etchedLine1.Location = new Point(220, 12);
                etchedLine1.Name = "etchedLine1";
                etchedLine1.Size = new Size(252, 10);
                etchedLine1.TabIndex = 88;
                // 
                // kryptonLabel7
                // 
                kryptonLabel7.Location = new Point(11, 8);
                kryptonLabel7.Name = "kryptonLabel7";
                kryptonLabel7.Size = new Size(205, 20);
                kryptonLabel7.TabIndex = 87;
                kryptonLabel7.Values.Text = "Current Host Manager (Destination)";
                // 
                // _pan_cabinets
                // 
                _pan_cabinets.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _pan_cabinets.Location = new Point(22, 52);
                _pan_cabinets.Name = "_pan_cabinets";
                _pan_cabinets.Size = new Size(483, 397);
                _pan_cabinets.TabIndex = 19;
                // 
                // _trv_treeview
                // 
                _trv_treeview.CheckBoxes = true;
                _trv_treeview.Dock = DockStyle.Fill;
                _trv_treeview.Location = new Point(0, 30);
                _trv_treeview.Name = "_trv_treeview";
                _trv_treeview.Size = new Size(466, 174);
                _trv_treeview.TabIndex = 117;
                _trv_treeview.AfterCheck += new TreeViewEventHandler(_trv_treeview_AfterCheck);
                _trv_treeview.AfterSelect += new TreeViewEventHandler(_trv_treeview_AfterSelect);
                // 
                // _prg_properties
                // 
                _prg_properties.Dock = DockStyle.Bottom;
                _prg_properties.HelpVisible = false;
                _prg_properties.Location = new Point(0, 204);
                _prg_properties.Name = "_prg_properties";
                _prg_properties.PropertySort = PropertySort.NoSort;
                _prg_properties.Size = new Size(466, 139);
                _prg_properties.TabIndex = 118;
                _prg_properties.ToolbarVisible = false;
                _prg_properties.ViewBackColor = Color.FromArgb(192, 255, 192);
                // 
                // panel4
                // 
                panel4.BackColor = Color.White;
                panel4.BorderStyle = BorderStyle.FixedSingle;
                panel4.Controls.Add(_lnk_expand_collpase);
                panel4.Controls.Add(_chk_keep_legacy_intact);
                panel4.Controls.Add(_chk_select_all_cabinets);
                panel4.Dock = DockStyle.Top;
                panel4.Location = new Point(0, 0);
                panel4.Name = "panel4";
                panel4.Size = new Size(466, 30);
                panel4.TabIndex = 119;
                // 
                // _lnk_expand_collpase
                // 
                _lnk_expand_collpase.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
                _lnk_expand_collpase.Location = new Point(100, 3);
                _lnk_expand_collpase.Name = "_lnk_expand_collpase";
                _lnk_expand_collpase.Size = new Size(82, 20);
                _lnk_expand_collpase.TabIndex = 3;
                _lnk_expand_collpase.Values.Text = "[ Expand All ]";
                _lnk_expand_collpase.LinkClicked += new EventHandler(_lnk_expand_collpase_LinkClicked);
                // 
                // _chk_keep_legacy_intact
                // 
                _chk_keep_legacy_intact.Location = new Point(293, 5);
                _chk_keep_legacy_intact.Name = "_chk_keep_legacy_intact";
                _chk_keep_legacy_intact.Size = new Size(145, 20);
                _chk_keep_legacy_intact.TabIndex = 120;
                toolTip1.SetToolTip(_chk_keep_legacy_intact, "Select this to keep the files where they are. This speeds up the migration process.\\nHowever, you cannot modify the images with annotations as\\nthey will not be saved. ");
                _chk_keep_legacy_intact.Values.Text = "Keep Legacy Sturcture ";
                // 
                // _chk_select_all_cabinets
                // 
                _chk_select_all_cabinets.Location = new Point(6, 3);
                _chk_select_all_cabinets.Name = "_chk_select_all_cabinets";
                _chk_select_all_cabinets.Size = new Size(73, 20);
                _chk_select_all_cabinets.TabIndex = 2;
                _chk_select_all_cabinets.Values.Text = "Select All";
                _chk_select_all_cabinets.CheckedChanged += new EventHandler(_chk_select_all_cabinets_CheckedChanged);
                // 
                // _pan_status
                // 
                _pan_status.Controls.Add(_lbl_staus);
                _pan_status.Dock = DockStyle.Bottom;
                _pan_status.Location = new Point(0, 343);
                _pan_status.Name = "_pan_status";
                _pan_status.Size = new Size(466, 33);
                _pan_status.TabIndex = 116;
                // 
                // _lbl_staus
                // 
                _lbl_staus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _lbl_staus.Location = new Point(1, -2);
                _lbl_staus.Name = "_lbl_staus";
                _lbl_staus.Size = new Size(469, 35);
                _lbl_staus.TabIndex = 87;
                _lbl_staus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // _erp_error
                // 
                _erp_error.ContainerControl = this;
                // 
                // _btn_back
                // 
                _btn_back.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                _btn_back.Enabled = false;
                _btn_back.Location = new Point(129, 9);
                _btn_back.Name = "_btn_back";
                _btn_back.Size = new Size(113, 37);
                _btn_back.TabIndex = 38;
                _btn_back.Values.Text = "Back";
                _btn_back.Click += new EventHandler(_btn_back_Click);
                // 
                // _btn_next
                // 
                _btn_next.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                _btn_next.Location = new Point(248, 9);
                _btn_next.Name = "_btn_next";
                _btn_next.Size = new Size(113, 37);
                _btn_next.TabIndex = 39;
                _btn_next.Values.Text = "Next";
                _btn_next.Click += new EventHandler(_btn_next_Click);
                // 
                // panel3
                // 
                panel3.Controls.Add(_btn_next);
                panel3.Controls.Add(_btn_back);
                panel3.Controls.Add(_btn_close);
                panel3.Dock = DockStyle.Bottom;
                panel3.Location = new Point(0, 461);
                panel3.Name = "panel3";
                panel3.Size = new Size(483, 53);
                panel3.TabIndex = 40;
                // 
                // _pan_mainer
                // 
                _pan_mainer.Controls.Add(_pan_data_source);
                _pan_mainer.Controls.Add(_pan_list);
                _pan_mainer.Dock = DockStyle.Fill;
                _pan_mainer.Location = new Point(0, 52);
                _pan_mainer.Name = "_pan_mainer";
                _pan_mainer.Size = new Size(483, 409);
                _pan_mainer.TabIndex = 41;
                // 
                // _pan_list
                // 
                _pan_list.Controls.Add(kryptonLabel9);
                _pan_list.Controls.Add(_pan_item_list_base);
                _pan_list.Dock = DockStyle.Fill;
                _pan_list.Location = new Point(0, 0);
                _pan_list.Name = "_pan_list";
                _pan_list.Size = new Size(483, 409);
                _pan_list.TabIndex = 21;
                // 
                // kryptonLabel9
                // 
                kryptonLabel9.Location = new Point(5, 3);
                kryptonLabel9.Name = "kryptonLabel9";
                kryptonLabel9.Size = new Size(209, 20);
                kryptonLabel9.TabIndex = 122;
                kryptonLabel9.Values.Text = "List of Items In Selected Data Source";
                // 
                // _pan_item_list_base
                // 
                _pan_item_list_base.Controls.Add(_pan_item_list);
                _pan_item_list_base.Controls.Add(_prg_properties);
                _pan_item_list_base.Controls.Add(_pan_status);
                _pan_item_list_base.Location = new Point(8, 26);
                _pan_item_list_base.Name = "_pan_item_list_base";
                _pan_item_list_base.Size = new Size(466, 376);
                _pan_item_list_base.TabIndex = 121;
                // 
                // _pan_item_list
                // 
                _pan_item_list.Controls.Add(_trv_treeview);
                _pan_item_list.Controls.Add(panel4);
                _pan_item_list.Dock = DockStyle.Fill;
                _pan_item_list.Location = new Point(0, 0);
                _pan_item_list.Name = "_pan_item_list";
                _pan_item_list.Size = new Size(466, 204);
                _pan_item_list.TabIndex = 120;
                // 
                // statusStrip1
                // 
                statusStrip1.Font = new Font("Segoe UI", 9F);
                statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel3, _tsl_status, _tsp_progress, _tsl_elapsed });
                statusStrip1.Location = new Point(0, 514);
                statusStrip1.Name = "statusStrip1";
                statusStrip1.RenderMode = ToolStripRenderMode.ManagerRenderMode;
                statusStrip1.Size = new Size(483, 25);
                statusStrip1.TabIndex = 89;
                statusStrip1.Text = "statusStrip1";
                // 
                // toolStripStatusLabel3
                // 
                toolStripStatusLabel3.BackColor = Color.Transparent;
                toolStripStatusLabel3.Name = "toolStripStatusLabel3";
                toolStripStatusLabel3.Size = new Size(0, 20);
                // 
                // _tsl_status
                // 
                _tsl_status.AutoSize = false;
                _tsl_status.Name = "_tsl_status";
                _tsl_status.Size = new Size(200, 20);
                _tsl_status.Text = "Ready...";
                _tsl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // _tsp_progress
                // 
                _tsp_progress.Name = "_tsp_progress";
                _tsp_progress.Size = new Size(100, 19);
                _tsp_progress.Style = ProgressBarStyle.Continuous;
                _tsp_progress.ToolTipText = "Import Progress";
                _tsp_progress.Visible = false;
                // 
                // _tsl_elapsed
                // 
                _tsl_elapsed.Name = "_tsl_elapsed";
                _tsl_elapsed.Size = new Size(135, 20);
                _tsl_elapsed.Spring = true;
                _tsl_elapsed.Text = "00:00:00";
                _tsl_elapsed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // _tmr_elapsed
                // 
                _tmr_elapsed.Interval = 1000;
                // 
                // _hdp_header
                // 
                _hdp_header.BackColor = Color.Green;
                _hdp_header.Dock = DockStyle.Top;
                _hdp_header.ForeColor = Color.White;
                _hdp_header.GradientColorOne = Color.Green;
                _hdp_header.GradientColorTwo = Color.FromArgb(174, 187, 222);
                _hdp_header.Location = new Point(0, 0);
                _hdp_header.Name = "_hdp_header";
                _hdp_header.Size = new Size(483, 52);
                _hdp_header.SubTitle = "";
                _hdp_header.TabIndex = 13;
                _hdp_header.Title = "System Migration Wizard";
                // 
                // MigrateManager
                // 
                this.AutoScaleDimensions = new SizeF(96F, 96F);
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.BackColor = Color.FromArgb(192, 255, 192);
                this.ClientSize = new Size(483, 539);
                this.Controls.Add(_pan_mainer);
                this.Controls.Add(panel3);
                this.Controls.Add(_pan_cabinets);
                this.Controls.Add(_hdp_header);
                this.Controls.Add(statusStrip1);
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "MigrateManager";
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Text = "Migration Manager";
                this.Load += new EventHandler(MigrateManager_Load);
                _grp_source.ResumeLayout(false);
                _pan_standalone_server.ResumeLayout(false);
                _pan_standalone_server.PerformLayout();
                _pan_description.ResumeLayout(false);
                _pan_description.PerformLayout();
                _pan_server.ResumeLayout(false);
                _pan_server_info.ResumeLayout(false);
                _pan_server_info.PerformLayout();
                _pan_file_info.ResumeLayout(false);
                _pan_file_info.PerformLayout();
                _pan_data_source.ResumeLayout(false);
                _pan_data_source.PerformLayout();
                panel4.ResumeLayout(false);
                panel4.PerformLayout();
                _pan_status.ResumeLayout(false);
                ((ISupportInitialize)_erp_error).EndInit();
                panel3.ResumeLayout(false);
                _pan_mainer.ResumeLayout(false);
                _pan_list.ResumeLayout(false);
                _pan_list.PerformLayout();
                _pan_item_list_base.ResumeLayout(false);
                _pan_item_list.ResumeLayout(false);
                statusStrip1.ResumeLayout(false);
                statusStrip1.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }

        #endregion ------------------------------------------- DESIGNER ------------------------------------------
    }
}
