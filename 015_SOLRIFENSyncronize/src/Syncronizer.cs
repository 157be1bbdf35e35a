/*
 * Runs a form that either creates an offline data store or copies cabinet records, document files
 * and attachments between the online and offline data hosts. On load, InitializeSystem asks
 * SynBackgroundService whether setup is done; if not, the setup panel drives IsValid,
 * TestConnection, CreateDatabase and InstallSyncTables, and if so the service supplies the hosts,
 * sources and mode. _btn_step1_Click leads to PrepareCabinetAndData, which builds helper or
 * cabinet collections and starts a BackgroundWorker that reads a DataTable per cabinet and passes
 * it to SaveRecords. The service's Mode sets the direction: Online copies into the offline host,
 * Offline copies into the online host.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using SOLRIFEN.Core;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Components;
using SOLRIFEN.Components.Toolkit;
using static SOLRIFEN.Components.ViewSwitch;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;
using CabinetFields = SOLRIFEN.Shared.IField;

namespace SOLRIFEN.Syncronize
{
    public partial class Syncronizer : KryptonForm, IPlugin, IPluginWithUI, IDMSUIFunctions
    {
        #region Fields
        /// <summary>
        /// Each worker is created on demand by its own Initialize method, which wires DoWork,
        /// ProgressChanged and RunWorkerCompleted once. _save_worker takes a collection of
        /// SyncSaveHelper, _save_direct_worker takes whole cabinets, and _switch_worker returns the
        /// bool from the service's switch to offline mode. Their ProgressChanged handlers update
        /// the status label and progress bar from the ProcessStatus or SwitchStatus passed to
        /// ReportProgress, which BackgroundWorker delivers on the thread that started the run.
        /// </summary>
        private BackgroundWorker
            _save_worker,
            _save_direct_worker,
            _switch_worker, 
            _select_worker;

        private System.Collections.Hashtable CabinetMap;
        private Form _status;
        /// <summary>
        /// Guards the send-and-receive chain in _save_worker_RunWorkerCompleted. While false, a
        /// finished offline run sets Mode to Online and starts a second run on NewOline; the flag
        /// is set true at that point so the completion handler does not start that second run
        /// again.
        /// </summary>
        bool _temp_switch = false;
        /// <summary>
        /// Chooses which branch PrepareCabinetAndData takes. It starts as OpenedTabs and is
        /// reassigned by _btn_step1_Click from the service mode each time the sync button is
        /// pressed.
        /// </summary>
        SyncDataSource _sync_process_data_source = SyncDataSource.OpenedTabs;
        /// <summary>
        /// Its CustomHost is set to OfflineDataHost at the end of Syncronizer_Load. SaveRecords
        /// adds one DocumentMap with the document ID and Stamp for every record it writes into the
        /// offline host while the mode is Online.
        /// </summary>
        DocumentMapManager DMapManager = new DocumentMapManager();
        #endregion

        #region Properties
        /// <summary>
        /// Online-side helpers returned by the Statistics dialog in the WorkedOnly branch, held
        /// until _save_worker_RunWorkerCompleted passes them to the second, online-to-offline run
        /// of a send-and-receive.
        /// </summary>
        Collection<SyncSaveHelper> NewOline { get; set; }
        /// <summary>
        /// Looked up by type name in UISideFunctions.Managers during load;
        /// _btn_search_documents_Click uses it to read search parameters and build record pages.
        /// </summary>
        IFormSetupManager FormManager;
        /// <summary>
        /// Taken from the background service when setup exists. SaveRecords, CreateOrGetCabinet and
        /// the attachment fetchers point their managers at it.
        /// </summary>
        IDataHost OnlineDataHost { get; set; }
        /// <summary>
        /// Comes from the background service once setup exists, but on the setup screen it is
        /// replaced by whatever host _cmb_host_SelectedIndexChanged receives. TestConnection,
        /// CreateDatabase and InstallSyncTables all act on this host, so a host must be selected
        /// before any of them runs.
        /// </summary>
        IDataHost OfflineDataHost { get; set; }
        /// <summary>
        /// Its Path is the root for offline file paths in GetFilePath and CreateOrGetCabinet;
        /// CreateDatabase replaces it with the newly created source.
        /// </summary>
        DataSource OfflineDataSource { get; set; }
        DataSource OnlineDataSource { get; set; }
        IResourceManager ResourceManager { get; set; }
        IDataSourceSettingManager DataSourceSettingManager { get; set; }
        IStateManager StateManager { get; set; }
        /// <summary>
        /// Holds the current SyncMode, the cabinet map and the online and offline hosts; nearly
        /// every method reads its Mode to decide which host is the source and which is the target.
        /// </summary>
        SynBackgroundService _BackgroundService;
        /// <summary>
        /// Read once on load and passed to CreateDatabaseAndAddDataSource, so the new offline
        /// source is written to this configuration location.
        /// </summary>
        string DataSourceConfigurationPath {  get; set; }
        /// <summary>
        /// Fields for the search panel: ItemChecked fills it with the common fields of all checked
        /// cabinets, ItemSelectionChanged with the selected cabinet's own fields, and SetupFields
        /// reads whichever was set last.
        /// </summary>
        Collection<CabinetFields> Fields { get; set; }
        Collection<KryptonPageEx> RecordsPages { get; set; }
        /// <summary>
        /// Built from the root of the drive the host application started from. For example, a
        /// startup path on drive C gives C:\ joined with the product name plus " Syncronization
        /// Data".
        /// </summary>
        string DefaultDataFolderPath { get; set; }
        /// <summary>
        /// Mirrors _BackgroundService.Mode; it is set in InitializeSystem and SetSyncStatus and is
        /// used for the upper-cased status texts.
        /// </summary>
        public SyncMode Mode { get; set; }
        #endregion

        #region Constructors
        public Syncronizer()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        #region Syncronizer_Load
        /// <summary>
        /// Order matters here: the managers must exist before SetupHeaderPanel, and the alias and
        /// folder defaults are filled before InitializeSystem so the setup screen opens with them.
        /// </summary>
        private void Syncronizer_Load(object sender, EventArgs e)
        {
            // set the images
            Icon = Properties.Resources.syncro;
            _hdp_header.Icon = Properties.Resources.syncro;
            _tsb_syncronize.Image = Properties.Resources.syncronize;
            // The settings icon comes from the shared resource manager's bitmap table under the
            // "__tools" key rather than from this plugin's own resources.
            _tsb_settings.Image = CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__tools"];

            // get the managers
            FormManager = (IFormSetupManager)UISideFunctions.Managers[typeof(IFormSetupManager).ToString()];
            // Both managers are found by the full type name string of their interface; the direct
            // cast throws if the stored entry is of another type.
            StateManager = (IStateManager)UISideFunctions.Managers[typeof(IStateManager).ToString()];
            ResourceManager = CoreSingletonManager.CoreGlobals.Current_Resource_Manager;

            // setup the header
            StateManager.SetupHeaderPanel(null, _hdp_header);

            // get the paths
            DataSourceConfigurationPath = DataSourceManager.GetDataSourceConfigurationPath();
            // Only the root of the startup directory is kept, so the data folder always sits at
            // the top level of that drive.
            DefaultDataFolderPath = Path.Combine(new DirectoryInfo(Application.StartupPath).Root.Name, ProductSettings.ProductName + " Syncronization Data");

            // set the defaults
            _txt_alias.Text = ALIAS;
            _txt_path_server.Text = DefaultDataFolderPath;
            CabinetMap = new System.Collections.Hashtable();

            // Applied before InitializeSystem so that SetToSyncView, which runs there when setup
            // exists, overrides the fixed setup size with a resizable 998 by 669 window.
            SetDefaultStyles();
            // Decides between the setup screen and the sync screen, and assigns the host fields
            // the next line depends on.
            InitializeSystem();

            // Runs after InitializeSystem because OfflineDataHost is only assigned there, either
            // from the service or through the host combo selection that SetDefaultHost triggers.
            DMapManager.CustomHost = OfflineDataHost;
        }
        #endregion

        #region SetDefaultStyles
        /// <summary>
        /// Sets the 500 by 669 fixed window used by the setup screen; _lnk_view_LinkClicked
        /// switches between this width and 998.
        /// </summary>
        private void SetDefaultStyles()
        {
            // Width 500 matches the small-picture layout, in which _pan_setup_content sits at x 0
            // over the information picture.
            Size = new Size(500, 669);
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        }
        #endregion

        #region InitializeSystem
        private void InitializeSystem()
        {
            // create the background service
            _BackgroundService = new SynBackgroundService();
            // UISideFunctions and HostStartupPath are handed over before Initialize is called, so
            // the service has them from its first call.
            _BackgroundService.UISideFunctions = UISideFunctions;
            _BackgroundService.HostStartupPath = HostStartupPath;

            // check if the syncronizer has been setup
            if (!_BackgroundService.Initialize())
            {
                // Setup path: the host list is filled, then SetDefaultHost selects the default
                // host, which through _cmb_host_SelectedIndexChanged sets OfflineDataHost.
                LoadDataHostManagers();
                SetDefaultHost();
                _pan_setup.BringToFront();
                _tsl_current_state.Visible = false;
            }
            else
            {
                // The form's Mode copy is taken from the service before SetToSyncView and
                // SetSyncStatus use it.
                Mode = _BackgroundService.Mode;
                SetToSyncView();

                // hide the settings while online
                if (_BackgroundService.Mode == SyncMode.Online)
                {
                    _tsb_settings.Visible = false;
                    toolStripSeparator3.Visible = false;
                }

                // Initialize is called a second time before the hosts and sources are read, so the
                // values copied below are those present after this call.
                _BackgroundService.Initialize();

                // get the hosts and sources
                OnlineDataHost = _BackgroundService.OnlineDataHost;
                // All four host and source fields must be filled before FetchCabinets, which picks
                // its host from them by mode.
                OnlineDataSource = _BackgroundService.OnlineDataSource;
                OfflineDataHost = _BackgroundService.OfflineDataHost;
                OfflineDataSource = _BackgroundService.OfflineDataSource;

                // SetSyncStatus runs before FetchCabinets so the mode labels and the toggle button
                // match the mode the cabinet list is loaded for.
                SetSyncStatus();
                FetchCabinets();
            }
        }
        #endregion

        #region _btn_open_database_file_Click
        private void _bsa_open_database_file_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Ms Access File (*.MDB)|*.MDB| All Files (*.*)| *.*";
                openFileDialog.ShowDialog();
                openFileDialog.Dispose();
            }
        }
        #endregion

        #region _bsa_delete_existing_config_Click
        /// <summary>
        /// Removes only the combo entry; no stored configuration is touched by this method.
        /// </summary>
        private void _bsa_delete_existing_config_Click(object sender, EventArgs e)
        {
            // ask the user and delete the configuration
            if (SOLRIFENMessage.ShowMessage("Delete Selected Configuration", "DAS01", "Delete Connection",
                MessageResponseType.YesCancel, SOLRIFENMessageBoxIcon.Question, false) != DialogResult.Yes) return;
            // Removing the selected entry and then setting index 0 raises SelectedIndexChanged,
            // which for index 0 hides the delete button and clears the connection fields.
            _cmb_existing_configs.Items.Remove(_cmb_existing_configs.SelectedItem);  
            // select the last item if data me configurations exist
            if (_cmb_existing_configs.Items.Count > 0) _cmb_existing_configs.SelectedIndex = 0;    
        }
        #endregion

        #region _bsa_browse_Click
        /// <summary>
        /// Select a location for the database
        /// </summary>
        private void _bsa_browse_Click(object sender, EventArgs e)
        {
            // The button's Owner must be an IContainedInputControl (in the designer this is
            // _txt_path_server); its contained control receives the chosen folder.
            ButtonSpecAny button = sender as ButtonSpecAny;

            // not refresh the form
            Application.DoEvents();

            // The dialog is disposed in the finally block whether or not the body throws.
            FolderBrowserDialog folder = new FolderBrowserDialog();

            // When the folder holds a file named "DataSource" plus
            // ProductSettings.GeneralExtension, the host's current data source is located in, or
            // added to, the configuration combo.
            try
            {
                // get the new folder button
                folder.ShowNewFolderButton = true;

                // show the dialog; a cancelled choice leaves the path as it was
                if (folder.ShowDialog() != DialogResult.OK)
                    return;

                // set the path
                IContainedInputControl control = button.Owner as IContainedInputControl;

                // set the selected folder
                control.ContainedControl.Text = folder.SelectedPath;

                // build the datasource file path
                string filepath = Path.Combine(control.ContainedControl.Text, "DataSource" + ProductSettings.GeneralExtension);
                
                // check if the file path exist
                if (File.Exists(filepath))
                {
                    // check if this data source exist within the combobox
                    DataSource datasource = UISideFunctions.CurrentDataSource;

                    // What is matched is UISideFunctions.CurrentDataSource, not the contents of
                    // the file that was found.
                    if (datasource != null)
                    {
                        // Configurations are matched by DataSource.Equals; the first equal entry
                        // is selected and the scan stops.
                        bool found = false;

                        // search for the configuration within the configuration combo box
                        foreach (var item in _cmb_existing_configs.Items)
                        {
                            DataSource exconfig = item as DataSource;

                            if (exconfig != null)
                            {
                                if (exconfig.Equals(datasource))
                                {
                                    // select this item
                                    _cmb_existing_configs.SelectedItem = item;
                                    found = true;
                                    break;
                                }
                            }
                        }

                        // add the configuration to the combobox if not found
                        if (!found)
                        {
                            // A source with no equal entry is appended and selected as the last
                            // item, which raises _cmb_existing_configs_SelectedIndexChanged and
                            // fills the fields from it.
                            _cmb_existing_configs.Items.Add(datasource);
                            _cmb_existing_configs.SelectedIndex = _cmb_existing_configs.Items.Count - 1;
                        }
                    }
                }
            }
            finally
            {
                // tidy this in any case
                if (folder != null) folder.Dispose();
            }
        }
        #endregion

        #region _rad_go_local_CheckedChanged
        private void _rad_go_local_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region _rad_simple_CheckedChanged
        /// <summary>
        /// Choosing default settings resets the host to ProductSettings.DefaultDataHostID;
        /// SetDefaultHost also disables the advanced panel.
        /// </summary>
        private void _rad_simple_CheckedChanged(object sender, EventArgs e)
        {
            if (_rad_simple.Checked)
            {
                SetDefaultHost();
            }
        }
        #endregion

        #region _rad_advanced_CheckedChanged
        private void _rad_advanced_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables the panel; switching back to default settings disables it again through
            // SetDefaultHost.
            if (_rad_advanced.Checked) _pan_advanced.Enabled = true;
        }
        #endregion

        #region _btn_cancel_Click
        private void _btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region _btn_check_selected_Click
        private void _btn_check_selected_Click(object sender, EventArgs e)
        {
            // calculate the number of selected items
            CalculateSelectedItems();
        }
        #endregion

        #region _btn_save_Click
        /// <summary>
        /// IsValid must pass first, and it also guarantees _cmb_host holds an IDataHost, so the
        /// cast in the host type test cannot fail. An MsAccess host is connection-tested before the
        /// store is created. On success the form closes, because the setup-or-sync decision in
        /// InitializeSystem only runs when the form loads.
        /// </summary>
        private void _btn_save_Click(object sender, EventArgs e)
        {
            // check it the form is valid
            if (IsValid())
            {
                // testconnection 
                if (((IDataHost)_cmb_host.SelectedItem).DataHostType == DataHostType.Server)
                {
                    // test the connection
                    if (!TestConnection())
                    {
                        // show ta message
                        SOLRIFENMessage.ShowMessage("Unable to established connection with the host.", "", "Connection Failed");

                        // return
                        return;
                    }
                }

                // create the datasource
                if (CreateSyncDataStore())
                {
                    // show ta message
                    SOLRIFENMessage.ShowMessage("Offline Database created. Please re-launch Syncronizer to effect changes.", "", "Relaunch");

                    // close the form
                    Close();
                }
            }
        }
        #endregion

        #region _btn_test_connection_Click
        private void _btn_test_connection_Click(object sender, EventArgs e)
        {
            // Uses the credentials currently typed in and initializes OfflineDataHost with them as
            // a side effect of the test.
            if (TestConnection()) SOLRIFENMessage.ShowMessage("A connection has been successfully established with the host.", "", "Connection Successful");
            else SOLRIFENMessage.ShowMessage("Unable to established connection with the host.", "", "Connection Failed");
        }
        #endregion

        #region _btn_cancel_search_documents_Click
        private void _btn_cancel_search_documents_Click(object sender, EventArgs e)
        {
            try
            {
                // Every uncheck raises ItemChecked, which recomputes the common fields and may
                // rebuild the search panel; the panel is cleared afterwards so it always ends
                // empty.
                foreach (ListViewItem item in _cal_cabinets.ListView.CheckedItems)
                {
                    // uncheck this item
                    item.Checked = false;
                }

                // clear the collections
                _pan_controls.Controls.Clear();
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }
        #endregion

        #region _btn_search_documents_Click
        /// <summary>
        /// Wired in SetupFields to both the form manager's Search and Refresh buttons, so the
        /// branch is chosen by the button text. The cabinet is the first selected item in the
        /// cabinet list, and the parameters are read from the first control in _pan_controls, the
        /// panel SetupFields put there. A "Visible" equals true parameter is added, an existing tab
        /// with the same page name is removed so a repeat search replaces it, and check boxes
        /// appear only in Online mode because PrepareFromPages takes every row in Offline mode. Any
        /// failure, such as no selected cabinet, is logged.
        /// </summary>
        private void _btn_search_documents_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be a KryptonButton; its Text, compared
                // case-insensitively, picks the search branch.
                KryptonButton button = sender as KryptonButton;

                // check the text
                if (button.Text.ToLowerInvariant() == "search") // search
                {
                    // get the cabinet
                    ICabinet cabinet = _cal_cabinets.ListView.SelectedItems[0].Tag as ICabinet;

                    // read the serach parameters
                    Collection<SearchParameter> parameters = FormManager.ReadSearchParams(_pan_controls.Controls[0], cabinet.Fields, FormType.Edit);

                    // add visible as one of the realtime parameters
                    parameters.Add(new SearchParameter("Visible", true, ComparismType.Equal));

                    // create the records page
                    KryptonPageEx page = FormManager.CreateRecordPageAndFillData(new Collection<ICabinet> { cabinet }, new Hashtable { { cabinet.ID, parameters } })[0];

                    // suspend the control
                    _nav_main.SuspendLayout();

                    // remove any previous page
                    if (_nav_main.Pages[page.Name] != null) _nav_main.Pages.Remove(_nav_main.Pages[page.Name]);

                    // get the list view
                    ListView listview = page.Viewer as ListView;

                    // show checkboxes
                    listview.CheckBoxes = _BackgroundService.Mode == SyncMode.Offline ? false : true;

                    // modify the contect menu of the listview
                    ModifyContextMenu(listview.ContextMenuStrip, listview);

                    // modify the toolstrip menu of the listview
                    ModifyToolStripMenu(page.ToolStrip, listview);

                    // add the page
                    _nav_main.Pages.Add(page);

                    // resume the control
                    _nav_main.ResumeLayout(true);

                    // select the page
                    _nav_main.SelectedPage = page;
                }
                else if (button.Text.ToLowerInvariant() == "update")
                {
                }
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }
        #endregion

        #region _btn_setup_syncronizer_Click
        private void _btn_setup_syncronizer_Click(object sender, EventArgs e)
        {
            // Reveals the data source panel and swaps the setup button for the save button.
            _pan_datasource.Visible = true;
            _btn_setup_syncronizer.Visible = false;
            _btn_save.Visible = true;
        }
        #endregion

        #region _btn_step1_Click
        private void _btn_step1_Click(object sender, EventArgs e)
        {
            // Sender is the Syncronize toolbar button, whose designer Tag is "0".
            ToolStripItem tsi = sender as ToolStripItem;
            if (tsi != null)
            {
                // Tag "0" chooses the data source from the mode; any other tag keeps the previous
                // choice.
                switch (tsi.Tag.ToString())
                {
                    case "0": if (_BackgroundService.Mode == SyncMode.Offline)
                        {
                            // Offline uses the Statistics dialog path (WorkedOnly); Online syncs
                            // the records on the open record tabs.
                            _sync_process_data_source = SyncDataSource.WorkedOnly;
                        }
                        else { _sync_process_data_source = SyncDataSource.OpenedTabs; }
                        break;
                    default:
                        break;
                }
                // initialize the workers
                PrepareCabinetAndData();
            }
        }
        #endregion

        #region _btn_step2_Click
        private void _btn_step2_Click(object sender, EventArgs e)
        {
            // The switch is delegated straight to the service; the toolbar text and image are
            // refreshed only by SetSyncStatus.
            switch (_BackgroundService.Mode)
            {
                case SyncMode.Offline:
                    {
                        _BackgroundService.SwitchToOnineMode();
                        break;
                    }
                case SyncMode.Online:
                    {
                        _BackgroundService.SwitchToOfflineMode();
                        break;
                    }
            }
        }
        #endregion

        #region _cmb_host_SelectedIndexChanged
        /// <summary>
        /// Selecting a host makes it OfflineDataHost, the host TestConnection, IsValid and
        /// CreateDatabase act on. A non-host entry such as the "Please Select Host..." prompt hides
        /// and clears the description, alias and server fields.
        /// </summary>
        private void _cmb_host_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDataHost host = _cmb_host.SelectedItem as IDataHost;
            
            if (host != null)
            {
                // offline data host
                OfflineDataHost = host;

                // set the iformation
                _lbl_host_type.Text = host.DataHostType.ToString();
                _lbl_alias.Visible = true;
                _txt_alias.Visible = true;
                // A host that is not also an IPlugin keeps the previous description text.
                IPlugin plugin = host as IPlugin;
                if (plugin != null) _lbl_description.Text = plugin.PluginProperties.Description;

                // if local database then show ODBC
                if (host.DataHostType == DataHostType.Server) _pan_server.Visible = true;
                else _pan_server.Visible = false;

                // Server fields (host, user, password, database, port) are shown only for the
                // MsAccess host type.
                _pan_description.Visible = true;
            }
            else
            {
                // Reached for the prompt string or a cleared selection, where the as-cast yields
                // null.
                _pan_description.Visible = false;

                // clear
                _lbl_description.Text = "";
                _lbl_host_type.Text = "";
                _pan_server.Visible = false;
                _txt_alias.Visible = false;
                _lbl_alias.Visible = false;
            }

            // clear the password
            ClearPasses();
        }
        #endregion

        #region _cmb_existing_configs_SelectedIndexChanged
        /// <summary>
        /// Index 0 is treated as the blank slot: its delete button is hidden and the connection
        /// fields are cleared. For a DataSource entry, the host whose plugin UniqueID equals the
        /// source's UniqueID is selected first, and only then are the fields filled, because
        /// selecting a host clears the username and password through ClearPasses.
        /// </summary>
        private void _cmb_existing_configs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cmb_existing_configs.SelectedIndex == 0)
            {
                _bsa_delete_existing_config.Visible = false;

                // clear the text boxes
                _txt_database.Clear();
                _txt_host.Clear();
                _txt_datahost_port.Clear();
                _txt_password.Clear();
                _txt_username.Clear();
            }
            else _bsa_delete_existing_config.Visible = true;

            // get the Selected configuration
            DataSource exconfig = _cmb_existing_configs.SelectedItem as DataSource;

            // fill the config
            if (exconfig != null)
            {
                // select the data host
                DataHostType ExDataType = DataHostType.File;
                // ExDataType starts as HostManager, so when no host matches only the storage path
                // is filled.
                foreach (var item in _cmb_host.Items)
                {
                    // get the item
                    IDataHost host = item as IDataHost;
                    IPlugin plugin = item as IPlugin;

                    // check if this is the right item
                    if (host != null && plugin.UniqueID == exconfig.UniqueID)
                    {
                        // select this item
                        _cmb_host.SelectedItem = item;
                        // Kept so credentials below are filled only for an MsAccess host.
                        ExDataType = host.DataHostType;
                        break;
                    }
                }

                // fill the text boxes
                _txt_path_server.Text = exconfig.Path;

                if (ExDataType == DataHostType.Server)
                {
                    _txt_database.Text = exconfig.Database;
                    _txt_host.Text = exconfig.Host;

                    _txt_alias.Text = exconfig.Alias;

                    _txt_username.Text = exconfig.Username;
                    // A null port becomes an empty string so the text box never receives null.
                    _txt_datahost_port.Text = exconfig.Port != null ? exconfig.Port : "";
                    // The stored password is decrypted the way the data host reads it, with the
                    // key CreateDatabase encrypts with (DataHostAuthentication's).
                    _txt_password.Text = new DataHostAuthentication(exconfig).Password;
                }
            }
            else
            {
                // select the last item if data me configurations exist
                if (_cmb_host.Items.Count > 0) _cmb_host.SelectedIndex = 0;
                else _cmb_host.SelectedIndex = -1;
            }
        }
        #endregion

        #region _lvw_cabinet_list_ItemChecked
        /// <summary>
        /// Runs for every check change, including the unchecks made by the cancel handler, and
        /// rebuilds the search panel from the fields shared by all currently checked cabinets. With
        /// no shared fields the panel is cleared and nothing is built.
        /// </summary>
        private void _lvw_cabinet_list_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                Collection<ICabinet> cabinets = new Collection<ICabinet>();

                // get the checked items
                foreach (ListViewItem item in _cal_cabinets.ListView.CheckedItems)
                {
                    // A Tag that is not an ICabinet adds null to the collection.
                    cabinets.Add(item.Tag as ICabinet);
                }

                // now get all unique fields
                Fields = FormManager.GetCommonFields(cabinets);

                // check if there are any fields to show
                if (Fields.Count <= 0)
                {
                    _pan_controls.Controls.Clear();
                    return;
                }

                // setup fields
                SetupFields();
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }
        #endregion

        #region _lnk_view_LinkClicked
        /// <summary>
        /// The view toggle is kept in _lnk_view.Tag: the designer sets the string "1" and this
        /// method stores the ints 0 and 1, and comparing Tag.ToString() with "1" works for both.
        /// The big view widens the form to 998 and moves the setup content to x 490 so the
        /// information picture is visible beside it; the small view returns to 500 and x 0.
        /// </summary>
        private void _lnk_view_LinkClicked(object sender, EventArgs e)
        {
            Visible = true;

            // small picture
            if (_lnk_view.Tag.ToString() == "1")
            {
                // set the parent form
                Size = new Size(998, 669);

                // set the header
                _lbl_header.Text = "DATA SYNCRONIZATION MANAGEMENT - WORK BOTH ONLINE AND OFFLINE WHILE MAINTAINING DATA CONSISTENCY  -   (SETUP)";

                // set the content panel location
                _pan_setup_content.Location = new Point(490, 33);

                // set the tag 
                _lnk_view.Tag = 0;

                // set the tex
                _lnk_view.Text = "[VIEW THE SMALLER PICTURE]";
            }
            else
            {
                // set the parent form
                Size = new Size(500, 669);

                // set the header
                _lbl_header.Text = "DATA SYNCRONIZATION MANAGEMENT - (SETUP)";

                // set the content panel location
                _pan_setup_content.Location = new Point(0, 33);

                // set the tag 
                _lnk_view.Tag = 1;

                // set the tex
                _lnk_view.Text = "[VIEW THE BIGGER PICTURE]";
            }

            // CHANGE THE LOCATNO
            StartPosition = FormStartPosition.CenterScreen;
            Visible = true;
            // Centres the form in the primary working area, 40 pixels above centre, with integer
            // division. For a 1920 by 1040 area and a 998 by 669 form: x = 960 - 499 = 461 and y =
            // 520 - 334 - 40 = 146.
            Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2), (Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2) - 40);
        }
        #endregion

        #region ListView_ItemSelectionChanged
        /// <summary>
        /// Only a newly selected item is handled. The cabinet is read again through the lister's
        /// CabinetManager, whose host follows the mode, and its fields replace any common fields
        /// set by ItemChecked.
        /// </summary>
        private void ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // check if it is selected
            if (e.IsSelected)
            {
                // get the cabinet
                ICabinet cabinet = e.Item.Tag as ICabinet;

                // get the cabinet
                cabinet = _cal_cabinets.CabinetManager.Get(cabinet.ID, true);

                // set the fields
                Fields = cabinet.Fields;

                // setup fields
                SetupFields();
            }
        }
        #endregion

        #region _save_worker_DoWork
        /// <summary>
        /// Runs one cabinet per SyncSaveHelper. For each it makes sure the cabinet exists on the
        /// target host, refreshes the service's cabinet maps, reads a DataTable from the source
        /// host (online host in Online mode, offline host otherwise) and hands it to SaveRecords. A
        /// null argument ends the run after the first Starting report, and RunWorkerCompleted still
        /// fires.
        /// </summary>
        void _save_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            CabinetDynamicManager manager = new CabinetDynamicManager();
            // manager reads from the online host and manager2 from the offline host; the mode
            // chooses which one queries.
            manager.CustomDataHost = OnlineDataHost;

            CabinetDynamicManager manager2 = new CabinetDynamicManager();
            manager2.CustomDataHost = OfflineDataHost;

            // First report has total 0, so the progress handler sets Maximum and Value to 0.
            _save_worker.ReportProgress(0,
                new ProcessStatus(null, 0, 0, ProcessStatus.Status.Starting));

            Collection<SyncSaveHelper> helpers = e.Argument as Collection<SyncSaveHelper>;

            if (helpers == null) return;

            // The cabinet returned by CreateOrGetCabinet is not used here; SaveRecords receives
            // syncSaveHelper.Cabinet.
            foreach (SyncSaveHelper syncSaveHelper in helpers)
            {
                // cretae the cabinet
                ICabinet cabinet = CreateOrGetCabinet(syncSaveHelper.Cabinet);

                // get the maps of the cabinets
                _BackgroundService.GetCabinetMaps();

                // cabinet name
                string cabinetName = syncSaveHelper.Cabinet.Name;                    

                // The per-cabinet start report always carries Current 0 against the helper count.
                _save_worker.ReportProgress(0,
                    new ProcessStatus(new ProcessedItem(syncSaveHelper.Page, syncSaveHelper.ListView, "", 0), 0, helpers.Count, ProcessStatus.Status.Starting_Cabninet));

                // get the table               
                System.Data.DataTable table = new System.Data.DataTable(cabinetName);

                // check if it has complex
                if (syncSaveHelper.HasComplexData)
                {
                    // cycle through the complex search parameters
                    foreach (var item in syncSaveHelper.ComplexSearchParameters)
                    {
                        // get the table
                        System.Data.DataTable newtable = _BackgroundService.Mode == SyncMode.Online ? manager.Get(cabinetName, item, SearchUsing.OR) :
                            manager2.Get(cabinetName, item, SearchUsing.OR);

                        // merge the tables
                        table.Merge(newtable);
                    }
                }
                else
                {
                    // Plain helpers run one query with all their __DMSID parameters; complex
                    // helpers run one query per parameter set and merge the results into the table
                    // named after the cabinet.
                    table = _BackgroundService.Mode == SyncMode.Online ? manager.Get(cabinetName, syncSaveHelper.SearchParameters, SearchUsing.OR) :
                                                        manager2.Get(cabinetName, syncSaveHelper.SearchParameters, SearchUsing.OR);
                }

                // save records
                SaveRecords(_save_worker, table, syncSaveHelper.Cabinet);

                // Reports 10 of 10 so the bar shows full at the end of each cabinet, whatever the
                // row count was.
                _save_worker.ReportProgress(0,
                    new ProcessStatus(new ProcessedItem(syncSaveHelper.Page, syncSaveHelper.ListView, "", 0), 10, 10, ProcessStatus.Status.Completed_Cabinet));
            }

            // Final report uses the helper count for both values, so the bar ends full.
            _save_worker.ReportProgress(0,
                new ProcessStatus(new ProcessedItem(null, null, "", 0), helpers.Count, helpers.Count, ProcessStatus.Status.Completed));
        }
        #endregion

        #region _save_worker_RunWorkerCompleted
        /// <summary>
        /// The last sync date is saved first on every completion without an error. In Offline mode with Send and
        /// Receive checked and _temp_switch false, the first run has just copied offline records
        /// into the online host; the mode is then set to Online and a second run copies NewOline
        /// from online to offline, and the method returns so the form stays busy; its completion
        /// sets the mode back to Offline. The closing message names the mode opposite the current
        /// one: with Mode Online it says to switch to Offline mode.
        /// </summary>
        void _save_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // a failed run saves no sync date and returns to the offline mode if it was switched
            if (e.Error != null)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), e.Error, DateTime.Now);
                if (_temp_switch)
                {
                    _BackgroundService.Mode = SyncMode.Offline;
                    _temp_switch = false;
                }
                PrepareFormForIdle();
                SOLRIFENMessage.ShowMessage("Syncronization Process Failed! Some records were not syncronized.", "", "Process Failed");
                return;
            }

            // save the last synchronized date
            _BackgroundService.SaveLastSyncDate();

            // if it is offline mode, or the second run of a send and receive
            if (_BackgroundService.Mode == SyncMode.Offline || _temp_switch)
            {
                // Checked if sending and receiving                   
                if (_tsm_send_and_receive.Checked)
                {
                    // return if we were here
                    if (!_temp_switch)
                    {
                        // change the mode
                        _BackgroundService.Mode = SyncMode.Online;

                        // start the service
                        _save_worker.RunWorkerAsync(NewOline);

                        // just in case we were here, dont run this over and over again
                        _temp_switch = true;

                        // Returning here skips PrepareFormForIdle and the message until the second
                        // run completes.
                        return;
                    }
                    else
                    {
                        // change the mode
                        _BackgroundService.Mode = SyncMode.Offline;
                        // Restores the offline mode and clears the flag for the next
                        // send-and-receive.
                        _temp_switch = false;
                    }
                }
            }           

            // Re-enables the toolbar buttons and hides the progress bar before the message is
            // shown.
            PrepareFormForIdle();

            // notify any ways
            SOLRIFENMessage.ShowMessage(
                string.Format(CultureInfo.InvariantCulture,
                                "Syncronization Process Completed! Please switch to {0} mode to work with {0} data", _BackgroundService.Mode == SyncMode.Online ? "Offline" : "Online"),
                "SNC79", "Process Complete");
        }
        #endregion

        #region _save_worker_ProgressChanged
        void _save_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is always a ProcessStatus in this worker; StatusText is read from it.
            ProcessStatus status = e.UserState as ProcessStatus;

            // Pass the progress to AsyncCompletedEventArgs.  
            _tsl_status.Text = status.StatusText;
            // Maximum is set before Value so a Current up to the new Total is accepted by the
            // progress bar.
            _tsp_progress.Maximum = status.Total;
            _tsp_progress.Value = status.Current;            
        }
       
        #endregion

        #region _save_direct_worker_DoWork
        /// <summary>
        /// Copies every record of each cabinet: an empty parameter collection asks
        /// CabinetDynamicManager.Get for the whole cabinet. The cabinet is first created on the
        /// target host if missing, then its table goes to SaveRecords, as in the helper-based
        /// worker.
        /// </summary>
        void _save_direct_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            CabinetDynamicManager manager = new CabinetDynamicManager();
            manager.CustomDataHost = OnlineDataHost;

            CabinetDynamicManager manager2 = new CabinetDynamicManager();
            manager2.CustomDataHost = OfflineDataHost;

            _save_direct_worker.ReportProgress(0,
                new ProcessStatus(null, 0, 0, ProcessStatus.Status.Starting));

            // The argument is the collection built by PrepareFromList.
            Collection<Core.Cabinet> helpers = e.Argument as Collection<Core.Cabinet>;

            // starte the counter
            int counter = 1;

            foreach (Core.Cabinet syncSaveHelper in helpers)
            {
                // cretae the cabinet
                ICabinet cabinet = syncSaveHelper;

                cabinet = CreateOrGetCabinet(cabinet);

                // cabinet name
                string cabinetName = syncSaveHelper.Name;

                // counter is post-incremented, so the first cabinet reports 1 of N, the second 2
                // of N.
                _save_direct_worker.ReportProgress(0,
                    new ProcessStatus(null, counter++, helpers.Count, ProcessStatus.Status.Starting_Cabninet));

                // get the table               
                System.Data.DataTable table = new System.Data.DataTable(cabinetName);

                // get the table
                table = _BackgroundService.Mode == SyncMode.Online ? manager.Get(cabinetName, new Collection<SearchParameter>(), SearchUsing.OR) :
                    manager2.Get(cabinetName, new Collection<SearchParameter>(), SearchUsing.OR);

                // save records
                SaveRecords(_save_direct_worker, table, cabinet);

                _save_direct_worker.ReportProgress(0,
                    new ProcessStatus(null, counter, 10, ProcessStatus.Status.Completed_Cabinet));
            }

            // Ends with N of N so the bar shows full.
            _save_direct_worker.ReportProgress(0,
                new ProcessStatus(null, helpers.Count, helpers.Count, ProcessStatus.Status.Completed));
        }
        #endregion

        #region _save_direct_worker_RunWorkerCompleted
        void _save_direct_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _tsb_syncronize.Enabled = true;
            _tsb_go_on_off.Enabled = true;
            _tsp_progress.Visible = false;
            // The extra format argument is unused; the label simply reads "Ready...".
            _tsl_status.Text = string.Format(CultureInfo.InvariantCulture, "Ready...", "");
        }
        #endregion

        #region _save_direct_worker_ProgressChanged
        void _save_direct_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProcessStatus status = e.UserState as ProcessStatus;

            // Pass the progress to AsyncCompletedEventArgs.  
            _tsl_status.Text = status.StatusText;
            _tsp_progress.Maximum = status.Total;
            _tsp_progress.Value = status.Current;
        }

        #endregion

        #region _switch_worker_DoWork
        void _switch_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The bool returned by the service becomes e.Result for the completion handler.
            e.Result = _BackgroundService.SwitchToOfflineMode();
        }
        #endregion

        #region _switch_worker_RunWorkerCompleted
        /// <summary>
        /// Re-enables the toolbar and hides progress, then acts on the switch result. Reading
        /// e.Result rethrows the exception if DoWork failed, as BackgroundWorker does.
        /// </summary>
        void _switch_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // enable controls
            _tsb_syncronize.Enabled = true;
            _tsb_go_on_off.Enabled = true;
            _tsp_progress.Visible = false;

            // close status
            if (_status != null) _status.Close();

            // clear the text
            _tsl_status.Text = string.Format(CultureInfo.InvariantCulture, "Ready...", "");

            // True means the switch succeeded; the user may then restart the application.
            if ((bool)e.Result)
            {
                DialogResult result = SOLRIFENMessage.ShowMessage(
                string.Format(CultureInfo.InvariantCulture,
                                "You Have Been Switched To Offline Mode.\nPlease restart {0} now.", ProductSettings.ProductName),
                "SNC035", "Please Restart", MessageResponseType.YesCancel, false, "Restart", "Cancel", "", "");

                // The current user is logged out of the database before Application.Restart, so
                // the restarted session starts from a fresh login.
                if (result == DialogResult.Yes)
                {
                    // log out of the database
                    StateManager.LogOutOfDB(UISideFunctions.CurrentUser.ID);

                    // restart the explorer
                    Application.Restart();
                }
            }
            else SOLRIFENMessage.ShowMessage("Could not switch Offline Mode.\nPlease re-launch Syncronizer to rectify the problem",
                "SNC037", "Please Re-Launch");
        }
        #endregion

        #region _switch_worker_ProgressChanged
        void _switch_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState here is a SwitchStatus forwarded by
            // _BackgroundService_SwitchStatusChanged.
            SwitchStatus status = e.UserState as SwitchStatus;

            // A Maximum of 0 means no known total, so the bar shows a marquee instead of a fill.
            if (status.Maximum == 0) _tsp_progress.Style = ProgressBarStyle.Marquee;
            else _tsp_progress.Style = ProgressBarStyle.Continuous;

            // Pass the progress to AsyncCompletedEventArgs.  
            _tsp_progress.Maximum = status.Maximum;
            _tsp_progress.Value = status.Value;
            _tsl_status.Text = status.Text;
        }

        #endregion

        #region _select_worker_DoWork
        void _select_worker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        #endregion

        #region _select_worker_RunWorkerCompleted
        void _select_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #region _select_worker_ProgressChanged
        void _select_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion
        #endregion

        #region  InitializeWorkers
        /// <summary>
        /// Creates the save, switch and select workers; the direct-save worker has its own
        /// initializer.
        /// </summary>
        private void InitializeWorkers()
        {
            InitializeSaveWorker();
            InitializeSwitchWorker();
            InitializeSelectWorker();
        }
        #endregion

        #region  InitializeSwitchWorker
        private void InitializeSwitchWorker()
        {
            // The null check makes each worker get its handlers once; subscribing again would run
            // DoWork and the other handlers twice per run.
            if (_switch_worker == null)
            {
                _switch_worker = new BackgroundWorker();

                // add the event handlers
                _switch_worker.ProgressChanged += new ProgressChangedEventHandler(_switch_worker_ProgressChanged);
                _switch_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_switch_worker_RunWorkerCompleted);
                _switch_worker.DoWork += new DoWorkEventHandler(_switch_worker_DoWork);

                // call for progress
                _switch_worker.WorkerReportsProgress = true;
                // Cancellation is enabled, but no handler in this form checks CancellationPending.
                _switch_worker.WorkerSupportsCancellation = true;
            }
        }
        #endregion

        #region  _InitializeSaveWorker
        private void InitializeSaveWorker()
        {
            // PrepareCabinetAndData calls this before each save run; the guard keeps the one
            // instance and its single set of handlers.
            if (_save_worker == null)
            {
                _save_worker = new BackgroundWorker();

                // add the event handlers
                _save_worker.ProgressChanged += new ProgressChangedEventHandler(_save_worker_ProgressChanged);
                _save_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_save_worker_RunWorkerCompleted);
                _save_worker.DoWork += new DoWorkEventHandler(_save_worker_DoWork);

                // call for progress
                _save_worker.WorkerReportsProgress = true;
                _save_worker.WorkerSupportsCancellation = true;
            }
        }
        #endregion

        #region InitializeSaveDirectWorker
        private void InitializeSaveDirectWorker()
        {
            // Same create-once rule as the save worker.
            if (_save_direct_worker == null)
            {
                _save_direct_worker = new BackgroundWorker();

                // add the event handlers
                _save_direct_worker.ProgressChanged += new ProgressChangedEventHandler(_save_direct_worker_ProgressChanged);
                _save_direct_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_save_direct_worker_RunWorkerCompleted);
                _save_direct_worker.DoWork += new DoWorkEventHandler(_save_direct_worker_DoWork);

                // call for progress
                _save_direct_worker.WorkerReportsProgress = true;
                _save_direct_worker.WorkerSupportsCancellation = true;
            }
        }
        #endregion

        #region  InitializeSelectWorker
        private void InitializeSelectWorker()
        {
            // No null check here, so every call replaces _select_worker with a new, newly wired
            // instance.
            _select_worker = new BackgroundWorker();

            // add the event handlers
            _select_worker.ProgressChanged += new ProgressChangedEventHandler(_select_worker_ProgressChanged);
            _select_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_select_worker_RunWorkerCompleted);
            _select_worker.DoWork += new DoWorkEventHandler(_select_worker_DoWork);

            // call for progress
            _select_worker.WorkerReportsProgress = true;
            _select_worker.WorkerSupportsCancellation = true;
        }
        #endregion

        #region CreateOrGetCabinet
        /// <summary>
        /// The cabinet is read by name, with the true flag, from the source host (online in Online
        /// mode, offline otherwise). If the target host has no cabinet of that name, it is added
        /// there with a folder under the target source's data path, and the ref call may replace
        /// the returned cabinet. The cabinet is returned either way.
        /// </summary>
        private ICabinet CreateOrGetCabinet(ICabinet _cabinet)
        {
            // get the cabins
            ICabinet cabinet;

            // get the managers
            CabinetManager manager = new CabinetManager();
            manager.CustomDataHost = OnlineDataHost;

            CabinetManager manager2 = new CabinetManager();
            manager2.CustomDataHost = OfflineDataHost;

            // create the folder location for the cabinet
            string OKHUb = _BackgroundService.Mode == SyncMode.Online ? OfflineDataSource.Path : OnlineDataSource.Path;
            // The folder root is the target data source: the offline path in Online mode, the
            // online path in Offline mode. For a target path D:\Sync and cabinet Invoices this
            // gives D:\Sync, then the DatabaseFolder name, the IndexedFolder name and Invoices.
            string NewFolder = Path.Combine(Path.Combine(OKHUb, GlobalPaths.FolderNames.DatabaseFolder.ToString()), GlobalPaths.FolderNames.IndexedFolder.ToString());
            string CabinetFolderPath = Path.Combine(NewFolder, _cabinet.Name);

            // get the cabinet
            if (_BackgroundService.Mode == SyncMode.Online) cabinet = manager.Get(_cabinet.Name, true);
            else cabinet = manager2.Get(_cabinet.Name, true);

            // ensure that the cabinet is in the database in which we are switching too
            if (_BackgroundService.Mode == SyncMode.Online)
            {
                // Exist is checked by name, so a cabinet already present under that name on the
                // target is left as it is.
                if (!manager2.Exist(_cabinet.Name)) manager2.Add(ref cabinet, CabinetFolderPath);
            }
            else
            {
                if (!manager.Exist(_cabinet.Name)) manager.Add(ref cabinet, CabinetFolderPath);
            }

            return cabinet;
        }
        #endregion

        #region PrepareCabinetAndData
        /// <summary>
        /// The status dialog is shown and hidden at once, shown again only on the OpenedTabs path,
        /// and closed at the end. Because RunWorkerAsync returns at once, it closes as soon as work
        /// has started, and later progress appears only in the status strip. Every branch that
        /// starts no worker calls PrepareFormForIdle so the toolbar is not left disabled.
        /// </summary>
        private void PrepareCabinetAndData()
        {
            // show status
            Form StatusDialog = StateManager.ShowStatus("Preparing Data For Syncronization, Please wait...", this);

            // hide the status
            StatusDialog.Hide();

            // prepare the parent from for sync
            PrepareFormForSync();

            //first get the cabinets to save
            Collection<SyncSaveHelper> helpers = new Collection<SyncSaveHelper>();

            // get the cabinets
            Collection<Core.Cabinet> cabinets = new Collection<Core.Cabinet>();

            // depending on the process requested for
            switch (_sync_process_data_source)
            {
                case SyncDataSource.WorkedOnly:
                    InitializeSaveWorker();
                    // The Statistics dialog gets both hosts and returns two lists: offline-side
                    // helpers for this run and online-side helpers for the send-and-receive second
                    // run.
                    Statistics stats = new Statistics(OnlineDataHost, OfflineDataHost);
                    stats.StartPosition = FormStartPosition.CenterScreen;
                    stats.ShowDialog();

                    helpers = stats.SyncOfflineData;
                    NewOline = stats.SyncOnlineData;

                    // Only a Yes result starts the run; any other result returns the form to idle.
                    if (stats.DialogResult == DialogResult.Yes)
                        _save_worker.RunWorkerAsync(helpers);
                    else
                        PrepareFormForIdle();
                    break;
                case SyncDataSource.OpenedTabs:
                    bool proceed = true;

                    // show status
                    StatusDialog.Show();

                    // create the sync workers
                    InitializeSaveWorker();

                    // A helper is produced for every record tab, so a count of zero means no
                    // record tabs are open.
                    helpers = PrepareFromPages();

                    // make checks
                    if (helpers == null) proceed = false;
                    if (helpers.Count <= 0) proceed = false;

                    // check if to proceed
                    if (proceed) _save_worker.RunWorkerAsync(helpers);
                    else
                    {
                        SOLRIFENMessage.ShowMessage("Could not find records to syncronize. Please select cabinet(s) and/or record(s) to syncronize.", "SNC78", "No Records Selected");
                        PrepareFormForIdle();
                    }
                    break;
                case SyncDataSource.SelectedList:
                    // These two branches copy whole cabinets: the checked ones or every listed
                    // one. They run on _save_direct_worker.
                    cabinets = PrepareFromList(true);
                    _save_direct_worker.RunWorkerAsync(cabinets);
                    break;
                case SyncDataSource.AllList:
                    cabinets = PrepareFromList(false);
                    _save_direct_worker.RunWorkerAsync(cabinets);
                    break;
                default:
                    break;
            }

            // colse the status
            StateManager.CloseStatus(StatusDialog);
        }
        #endregion

        #region PrepareFormForSync
        private void PrepareFormForSync()
        {
            // disable controls
            _tsb_syncronize.Enabled = false;
            _tsb_go_on_off.Enabled = false;
            // Shows the progress bar, and disables the sync and mode buttons so no second run or
            // mode switch starts while a worker is busy.
            _tsp_progress.Visible = true;

            // set the text
            _tsl_status.Text = string.Format(CultureInfo.InvariantCulture, "Preparing For Syncronization...", "");
        }
        #endregion

        #region PrepareFormForIdle
        private void PrepareFormForIdle()
        {
            // enable controls
            _tsb_syncronize.Enabled = true;
            _tsb_go_on_off.Enabled = true;
            // Reverses PrepareFormForSync; it runs after a save run or when no run is started.
            _tsp_progress.Visible = false;

            // clear the text
            _tsl_status.Text = string.Format(CultureInfo.InvariantCulture, "Ready...", "");
        }
        #endregion

        #region PrepareFromPages
        /// <summary>
        /// Builds one SyncSaveHelper per record tab whose viewer is a ListView. The cabinet is
        /// re-read by the tab cabinet's name from the source host, and each row adds an __DMSID
        /// equals parameter and a mapping from document ID to row index. In Online mode only
        /// checked rows are taken, while in Offline mode every row is taken, matching the check
        /// boxes being hidden offline.
        /// </summary>
        private Collection<SyncSaveHelper> PrepareFromPages()
        {
            // cabinet managers
            CabinetManager online_cab_manager = new CabinetManager();
            online_cab_manager.CustomDataHost = OnlineDataHost;

            CabinetManager offline_cab_manager = new CabinetManager();
            offline_cab_manager.CustomDataHost = OfflineDataHost;

            // return value
            Collection<SyncSaveHelper> value = new Collection<SyncSaveHelper>();

            // go through the tabs
            foreach (KryptonPageEx page in _nav_main.Pages)
            {
                // get the list view
                ListView listview = page.Viewer as ListView;

                // make checks
                if (listview != null)
                {
                    // get the page cabinet
                    ICabinet pagecabinet = page.Tag as ICabinet;

                    // get the true cabinet
                    ICabinet cabinet = null;

                    if (_BackgroundService.Mode == SyncMode.Online) cabinet = online_cab_manager.Get(pagecabinet.Name, true);
                    else cabinet = offline_cab_manager.Get(pagecabinet.Name, true);

                    // The helper is added even when no row is checked, and its empty
                    // SearchParameters is passed on to CabinetDynamicManager.Get as it is.
                    SyncSaveHelper helper = new SyncSaveHelper();

                    if (_BackgroundService.Mode == SyncMode.Online)
                    {
                        // go through the selected items of the list view
                        foreach (ListViewItem item in listview.CheckedItems)
                        {
                            // get the document
                            SlimDocument document = item.Tag as SlimDocument;

                            // add the isd as a search parameter
                            helper.SearchParameters.Add(new SearchParameter("__DMSID", document.ID, ComparismType.Equal));

                            // add the document to the doc mapping
                            helper.DocumentMapping.Add(document.ID, item.Index);
                        }
                    }
                    else
                    {
                        // go through the selected items of the list view
                        foreach (ListViewItem item in listview.Items)
                        {
                            // get the document
                            SlimDocument document = item.Tag as SlimDocument;

                            // add the isd as a search parameter
                            helper.SearchParameters.Add(new SearchParameter("__DMSID", document.ID, ComparismType.Equal));

                            // add the document to the doc mapping
                            helper.DocumentMapping.Add(document.ID, item.Index);    
                        }
                    }

                    // add the cabinet
                    helper.Cabinet = cabinet;

                    // add the page
                    helper.Page = page;

                    // add the listview
                    helper.ListView = listview;
                    
                    // add to the collection
                    value.Add(helper);
                }
            }

            // Never null, so the null check in PrepareCabinetAndData only sees an empty or filled
            // collection.
            return value;
        }
        #endregion

        #region PrepareFromList
        private Collection<Core.Cabinet> PrepareFromList(bool selected)
        {
            Collection<Core.Cabinet> Cabinets = new Collection<Core.Cabinet>();

            // true takes only the checked cabinets, false every listed cabinet; each Tag must be a
            // Core.Cabinet or the cast throws InvalidCastException.
            if (selected)
            {
                // get the cabinets from the checked items
                foreach (ListViewItem item in _cal_cabinets.ListView.CheckedItems)
                {
                    // collect cabinet 
                    Core.Cabinet cabinet = (Core.Cabinet)item.Tag;

                    // add it
                    Cabinets.Add(cabinet);
                }
            }
            else
            {
                // get the cabinets from all items
                foreach (ListViewItem item in _cal_cabinets.ListView.Items)
                {
                    // collect cabinet 
                    Core.Cabinet cabinet = (Core.Cabinet)item.Tag;

                    // add it
                    Cabinets.Add(cabinet);
                }
            }

            // retirn
            return Cabinets;
        }
        #endregion

        #region SaveRecords
        /// <summary>
        /// Writes each row of the table into the target host as a document. The source is the
        /// offline host in Offline mode and the online host in Online mode, and the target is the
        /// other one. Row values become DataParameters (__DMSID first, then every cabinet field,
        /// DBNull as ""), and an existing document on the target has its data edited and its file
        /// and attachments copied over. A missing one is added with its source and target file
        /// paths. Each row sends three progress reports, so for 3 rows the counter runs 1 of 3, 2
        /// of 3, 3 of 3.
        /// </summary>
        void SaveRecords(BackgroundWorker _worker, System.Data.DataTable table, ICabinet cabinet)
        {
            // show the status
            Form status = StateManager.ShowStatus(string.Format(CultureInfo.InvariantCulture,
                "Syncronizing Data In Cabinet {0}, Please wait...", cabinet.DisplayName), this);

            try
            {

            // check if there are any records at all
            if (table.Rows.Count > 0)
            {
                // start the coutner
                int counter = 0;

                // An empty table skips the loop; the status form is only shown and closed.
                foreach (DataRow row in table.Rows)
                {
                    // set the arguments
                    Collection<DataParameter> data = new Collection<DataParameter>();

                    // count the record
                    counter++;

                    // get the document id
                    string DMSID = row["__DMSID"].ToString();

                    // Reports start with the row counter and the table's row count.
                    _worker.ReportProgress(0,
                        new ProcessStatus(new ProcessedItem(null, null, DMSID, 0), counter, table.Rows.Count, ProcessStatus.Status.Starting_Document));

                    // add __isd
                    data.Add(new DataParameter("__DMSID", DMSID));

                    // now cycle through the fields
                    foreach (CabinetFields field in cabinet.Fields)
                    {
                        // The row must have a column for every cabinet field; a missing column
                        // makes the indexer throw.
                        string name = field.Name;
                        string value;

                        // attempt to get this field
                        if (row[name] == DBNull.Value) value = "";
                        else value = row[name].ToString();

                        // add the parameter
                        data.Add(new DataParameter(name, value));
                    }

                    // now get the paths
                    _worker.ReportProgress(0,
                        new ProcessStatus(new ProcessedItem(null, null, DMSID, 0), counter, table.Rows.Count, ProcessStatus.Status.Processing_Document));

                    // document_path is the file on the source side and document_path2 the file on
                    // the target side. In Offline mode, cabinet Invoices and ID A1, the first is
                    // the offline data path\Database\Indexed\Invoices\A1 and the second its online
                    // counterpart.
                    string document_path = GetFilePath(cabinet, DMSID, _BackgroundService.Mode == SyncMode.Offline ? SyncMode.Offline : SyncMode.Online);
                    string document_path2 = GetFilePath(cabinet, DMSID, _BackgroundService.Mode == SyncMode.Offline ? SyncMode.Online : SyncMode.Offline);

                    // create the document
                    IDocument document = new SOLRIFEN.Core.Document();
                    document.ID = DMSID;
                    // The service's CabinetMap turns the source cabinet's ID into the target
                    // host's cabinet ID; the unboxing cast needs an int entry for this ID.
                    document.CabinetID = (int)_BackgroundService.CabinetMap[cabinet.ID];
                    // IsPrivate, OriginalDate, Stamp, UserID, Type and PageCount are the source
                    // host's document record (the cabinet's rows hold only the field values).
                    IDocument source = new DocumentManager { CustomDataHost = _BackgroundService.Mode == SyncMode.Offline ? OfflineDataHost : OnlineDataHost }.Get(DMSID);
                    document.IsPrivate = source.IsPrivate;
                    document.OriginalDate = source.OriginalDate;
                    document.Stamp = source.Stamp;
                    document.UserID = source.UserID;
                    document.Type = source.Type;
                    document.PageCount = source.PageCount;
                    document.Visible = true;
                    // Tag carries the source file path along with the document.
                    document.Tag = document_path;
                    // Attachments come from the source host and are matched by BatchID equal to
                    // the DMSID.
                    document.Attachments = _BackgroundService.Mode == SyncMode.Offline ? FetchOfflineDocumentAttachment(DMSID) :
                        FetchOnlineDocumentAttachment(DMSID);
                    document.DataItems = data;

                    // get the managers
                    CabinetDynamicManager DataManager = new CabinetDynamicManager();
                    DocumentManager SOLRIFENManager = new DocumentManager();
                    AttachmentManager AttachManager = new AttachmentManager();

                    // search parameters to locate the exact document
                    Collection<SearchParameter> sp = new Collection<SearchParameter>();
                    // Edits are limited to the single row whose __DMSID equals this document's ID.
                    sp.Add(new SearchParameter("__DMSID", DMSID, ComparismType.Equal));

                    // when online the records go to the offline database
                    if (_BackgroundService.Mode == SyncMode.Online)
                    {
                        // change the custom of the manager to the offline data host
                        SOLRIFENManager.CustomDataHost = OfflineDataHost;
                        // All three managers point at the offline host, the target when the mode
                        // is Online.
                        DataManager.CustomDataHost = OfflineDataHost;
                        AttachManager.CustomDataHost = OfflineDataHost;

                        // determine if we are editing or adding
                        IDocument doc = SOLRIFENManager.Get(DMSID);

                        // A document the target host already holds is edited; otherwise it is
                        // added with both file paths.
                        if (doc != null)
                        {
                            // edit
                            DataManager.Edit(cabinet.Name, data, sp);

                            // save the document 
                            try
                            {
                                // Overwrites the target file; a failed copy is ignored and the
                                // attachments are still processed.
                                File.Copy(document_path, document_path2, true);
                            }
                            catch (Exception ex)
                            {
                            }

                            // copy all the attachments
                            foreach (var item in document.Attachments)
                            {
                                IAttachment attchment = item as IAttachment;

                                // Attachment files sit beside the document file and are named by
                                // the attachment ID.
                                string path1 = Path.Combine(Path.GetDirectoryName(document_path), attchment.ID);
                                string path2 = Path.Combine(Path.GetDirectoryName(document_path2), attchment.ID);

                                attchment.Tag = path1;

                                // An attachment the target lacks is added with source and target
                                // paths; an existing one is edited and its file copied with
                                // File.Copy without overwrite.
                                if (AttachManager.Get(attchment.ID) == null) AttachManager.Add(ref attchment, path1, path2);
                                else
                                {
                                    AttachManager.Edit(ref attchment);
                                    File.Copy(path1, path2, true);
                                }
                            }

                        }
                        else 
                            SOLRIFENManager.Add(ref document, document_path, document_path2);

                        // add the document to the doc map
                        DMapManager.Add(new DocumentMap(document.ID, document.Stamp));
                    }
                    else
                    {
                        // change the custom of the manager to the online data host
                        SOLRIFENManager.CustomDataHost = OnlineDataHost;
                        // All three managers point at the online host, the target when the mode is
                        // Offline.
                        DataManager.CustomDataHost = OnlineDataHost;
                        AttachManager.CustomDataHost = OnlineDataHost;

                        // determine if we are editing or adding
                        IDocument doc = SOLRIFENManager.Get(DMSID);

                        if (doc != null)
                        {
                            // edit
                            DataManager.Edit(cabinet.Name, data, sp);
                            
                            // save the document 
                            try
                            {
                                // Overwrites the target file; a failed copy is ignored and the
                                // attachments are still processed.
                                File.Copy(document_path, document_path2, true);
                            }
                            catch (Exception ex)
                            {
                            }

                            // copy all the attachments
                            foreach (var item in document.Attachments)
                            {
                                IAttachment attchment = item as IAttachment;

                                string path1 = Path.Combine(Path.GetDirectoryName(document_path), attchment.ID);
                                string path2 = Path.Combine(Path.GetDirectoryName(document_path2), attchment.ID);

                                attchment.Tag = path1;

                                if (AttachManager.Get(attchment.ID) == null) AttachManager.Add(ref attchment, path1, path2);
                                else
                                {
                                    AttachManager.Edit(ref attchment);
                                    // The attachment copy here sits in a try block, so a failed
                                    // copy skips only that file.
                                    try
                                    {
                                        File.Copy(path1, path2, true);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else 
                            SOLRIFENManager.Add(ref document, document_path, document_path2);
                    }

                    // Completion report for this row, with the same counter and total.
                    _worker.ReportProgress(0,
                        new ProcessStatus(new ProcessedItem(null, null, DMSID, 0), counter, table.Rows.Count, ProcessStatus.Status.Completed_Document));
                }
            }
            }
            finally
            {
                // close the status
                StateManager.CloseStatus(status);
            }
        }
        #endregion

        #region GetFilePath
        /// <summary>
        /// Returns the file path of a document in the chosen side's data folder, with no extension
        /// added. Both sides use the GlobalPaths folder names under their data path. For ID A1 in
        /// Invoices, offline gives the offline data path followed by
        /// DatabaseFolder\IndexedFolder\Invoices\A1.
        /// </summary>
        string GetFilePath(ICabinet cabinet, string _dmsid, SyncMode mode)
        {
            string path = "";
            // file path for offline mode
            switch (mode)
            {
                case SyncMode.Offline:
                    path = Path.Combine(OfflineDataSource.Path, GlobalPaths.FolderNames.DatabaseFolder.ToString());
                    path = Path.Combine(path, GlobalPaths.FolderNames.IndexedFolder.ToString());
                    path = Path.Combine(Path.Combine(path, cabinet.Name), _dmsid);
                    break;
                case SyncMode.Online:
                    path = Path.Combine(OnlineDataSource.Path, GlobalPaths.FolderNames.DatabaseFolder.ToString());
                    path = Path.Combine(path, GlobalPaths.FolderNames.IndexedFolder.ToString());
                    path = Path.Combine(Path.Combine(path, cabinet.Name), _dmsid);
                    break;
            }
            
            return path;
        }
        #endregion
            
        #region FetchDocumentAttachment
        /// <summary>
        /// Attachments belong to a document when their BatchID equals its DMSID; this version reads
        /// the online host.
        /// </summary>
        Collection<IAttachment> FetchOnlineDocumentAttachment(string _dmsid)
        {
            AttachmentManager manager = new AttachmentManager();
            manager.CustomDataHost = OnlineDataHost;

            // search parameters
            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            parameters.Add(new SearchParameter("BatchID", _dmsid, ComparismType.Equal));

            // get the attachments
            Collection<IAttachment> attachments = manager.Get(parameters);

            return attachments;
        }
        #endregion

        #region FetchDocumentAttachment
        /// <summary>
        /// Same lookup as the online version, run against the offline host.
        /// </summary>
        Collection<IAttachment> FetchOfflineDocumentAttachment(string _dmsid)
        {
            AttachmentManager manager = new AttachmentManager();
            manager.CustomDataHost = OfflineDataHost;

            // search parameters
            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            parameters.Add(new SearchParameter("BatchID", _dmsid, ComparismType.Equal));

            // get the attachments
            Collection<IAttachment> attachments = manager.Get(parameters);

            return attachments;
        }
        #endregion

        #region _BackgroundService_SwitchStatusChanged
        void _BackgroundService_SwitchStatusChanged(object sender, SwitchStatus e)
        {
            // Forwards service switch events through ReportProgress so
            // _switch_worker_ProgressChanged updates the strip on the UI thread; this needs
            // _switch_worker created with WorkerReportsProgress set.
            _switch_worker.ReportProgress(0, e);
        }
        #endregion

        #region CalculateSelectedItems
        /// <summary>
        /// Rebuilds the statistics list: one row per record tab with its checked count, then a bold
        /// TOTAL row. With two tabs holding 3 and 5 checked rows the list reads 3, 5 and TOTAL 8.
        /// </summary>
        private void CalculateSelectedItems()
        {
            // clear the list
            _lvw_statistics.Items.Clear();

            // the number of checkd items
            int totalNumber = 0;

            // go through the pages
            foreach (KryptonPageEx page in _nav_main.Pages)
            {
                // get the list view
                ListView listview = page.Viewer as ListView;

                if (listview != null)
                {
                    int number = listview.CheckedItems != null ? listview.CheckedItems.Count : 0;

                    // add the number
                    totalNumber += number;

                    // add the information to the listview
                    ListViewItem item = new ListViewItem();
                    item.Text = page.Text;
                    // The tab's Tag is copied, so each row carries the same object as its record
                    // tab.
                    item.Tag = page.Tag;
                    item.SubItems.Add(listview.CheckedItems != null ? listview.CheckedItems.Count.ToString() : "0");

                    _lvw_statistics.Items.Add(item);
                }
            }

            // add the information to the listview
            ListViewItem itemtotal = new ListViewItem();
            itemtotal.Text = "TOTAL";
            itemtotal.Font = new System.Drawing.Font(itemtotal.Font.FontFamily, itemtotal.Font.Size, System.Drawing.FontStyle.Bold);
            itemtotal.UseItemStyleForSubItems = true;
            itemtotal.SubItems.Add(totalNumber.ToString());

            _lvw_statistics.Items.Add(itemtotal);
        }
        #endregion

        #region CreateSyncDataStore
        /// <summary>
        /// Create the a Data Storage
        /// </summary>
        /// <returns></returns>
        private bool CreateSyncDataStore()
        {
            // Short-circuit &&: the sync tables are installed only after CreateDatabase returns
            // true, and CreateDatabase returns false only when the folder cannot be created.
            return CreateDatabase() && InstallSyncTables();
        }
        #endregion

        #region CreateDatabase
        /// <summary>
        /// Creates the folder if needed, then builds a DataSource from the form. A HostManager host
        /// gets an Admin login with the encrypted SUPER_PASSWORD, and host and database both set to
        /// Database\Localhost under the folder. Other hosts use the typed username, password, host,
        /// database and port. The source is added to the existing configurations through
        /// CreateDatabaseAndAddDataSource and becomes OfflineDataSource.
        /// </summary>
        private bool CreateDatabase()
        {
            DataSource dataSource = new DataSource();

            // create the folder if not exist
            if (!Directory.Exists(_txt_path_server.Text))
            {
                // try to create the directory
                try
                {
                    System.IO.Directory.CreateDirectory(_txt_path_server.Text);
                }
                catch
                {
                    // A folder that cannot be created stops the setup here with a message, before
                    // any database work.
                    SOLRIFENMessage.ShowMessage("Folder Path Is Not Valid. Please Check And Try Again!", ProductSettings.ProductName, "Invalid Path");
                    return false;
                }
            }

            // create the data source  and password
            if (OfflineDataHost.DataHostType == DataHostType.File)
            {
                // build the path
                string path = Path.Combine(_txt_path_server.Text, @"Database\Localhost");

                // generate the database
                string SuperPassword = DataHostAuthentication.EncryptPassword(SUPER_PASSWORD);
                // Host and database are the same path under the chosen folder, and Path keeps the
                // folder itself.
                dataSource = new DataSource("Admin", SuperPassword, path, path);
                dataSource.Port = "";
                dataSource.Path = _txt_path_server.Text;
            }
            else
            {
                // create the password
                string password = DataHostAuthentication.EncryptPassword(_txt_password.Text);

                // create the datasource
                dataSource = new DataSource(_txt_username.Text, password, _txt_host.Text, _txt_database.Text);
                dataSource.Port = _txt_datahost_port.Text;
                dataSource.Path = _txt_path_server.Text;
            }

            // change the data source
            dataSource.SourceType = OfflineDataHost.DataHostType;
            // The UniqueID links the source to its host plugin;
            // _cmb_existing_configs_SelectedIndexChanged uses it to reselect that host.
            dataSource.UniqueID = ((IPlugin)(object)OfflineDataHost).UniqueID;
            dataSource.Alias = _txt_alias.Text.Trim();

            // get the configurations
            var configurations = DataSourceManager.GetDataSourceConfigurations();

            // create the database
            DataSourceManager.CreateDatabaseAndAddDataSource(
                dataSource, OfflineDataHost, configurations, DataSourceConfigurationPath, false
                );

            // change the current data source
            OfflineDataSource = dataSource;

            return true;
        }
        #endregion

        #region InstallSyncTables
        /// <summary>
        /// Sets up the program's system tables on the offline host, then creates two tables there,
        /// each with two non-null columns and invariant locale: __SNC_Cabinet with DMSID text and an
        /// Int32 Action, and __SNC_Document with DMSID text and a DateTime OriginalStamp. Any
        /// exception is logged and false is returned, which makes CreateSyncDataStore report
        /// failure.
        /// </summary>
        private bool InstallSyncTables()
        {
            // install all the tables
            try
            {
                // create the variables
                DataTable Atable = new DataTable("__SNC_Cabinet");
                Atable.Locale = CultureInfo.InvariantCulture;

                DataColumn column;
                column = new DataColumn();
                column.AllowDBNull = false;
                column.AutoIncrement = false;
                column.Caption = "DMSID";
                column.ColumnName = "DMSID";
                column.DataType = typeof(string);
                Atable.Columns.Add(column);

                column = new DataColumn();
                column.AllowDBNull = false;
                column.AutoIncrement = false;
                column.Caption = "Action";
                column.ColumnName = "Action";
                column.DataType = typeof(Int32);
                Atable.Columns.Add(column);

                // create the variables
                DataTable Btable = new DataTable("__SNC_Document");
                Btable.Locale = CultureInfo.InvariantCulture;

                DataColumn column2;
                column2 = new DataColumn();
                column2.AllowDBNull = false;
                column2.AutoIncrement = false;
                column2.Caption = "DMSID";
                column2.ColumnName = "DMSID";
                column2.DataType = typeof(string);
                Btable.Columns.Add(column2);

                column2 = new DataColumn();
                column2.AllowDBNull = false;
                column2.AutoIncrement = false;
                column2.Caption = "OriginalStamp";
                column2.ColumnName = "OriginalStamp";
                column2.DataType = typeof(DateTime);
                Btable.Columns.Add(column2);

                // the store also holds the program's own tables, which the copies are written to
                SOLRIFENTableManager.SetupSystemTables(OfflineDataHost);
                OfflineDataHost.CreateTable(ref Atable, false);
                OfflineDataHost.CreateTable(ref Btable, false);

                return true;
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }

            return false;
        }
        #endregion

        #region CheckTables
        private bool CheckTables()
        {
            // create the variables
            DataTable Atable = new DataTable("__SNC_Cabinet");
            DataTable Btable = new DataTable("__SNC_Document");

            Collection<DataTable> tables = new Collection<DataTable>();
            tables.Add(Atable);
            tables.Add(Btable);

            // Asks UISideFunctions.CurrentHost, not OfflineDataHost, about two tables given only
            // by name.
            ActionResult result = UISideFunctions.CurrentHost.CheckTables(ref tables);

            // Only ResultType.Success counts; every other result gives false.
            if (result.Result == ResultType.Success) return true;
            else return false;
        }
        #endregion

        #region LoadDataHostManagers
        /// <summary>
        /// Get a list of available host managers and display them
        /// </summary>
        private void LoadDataHostManagers()
        {
            // clear the entire list
            _cmb_host.Items.Clear();

            // add the two items
            _cmb_host.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            
            // go through the collection of plugins
            foreach (IPlugin plugin in UISideFunctions.CurrentPlugins)
            {
                // convert to an idatahost
                IDataHost host = plugin as IDataHost;

                // show if host is not null
                if (host != null) _cmb_host.Items.Add(host);
            }

            // only add if the correct name
            if (_cmb_host.Items.Count > 1) _cmb_host.Items.Insert(0, "Please Select Host...");

            // select the first item
            if (_cmb_host.Items.Count > 0) _cmb_host.SelectedIndex = 0;
        }
        #endregion

        #region IsValid
        /// <summary>
        /// Counts errors across the host and path checks, setting or clearing each error provider
        /// mark. For an MsAccess host a failed TestConnection is one more error. Convert.ToBoolean
        /// turns any non-zero count into true, so 2 errors give false and 0 gives true.
        /// </summary>
        private bool IsValid()
        {
            int errors = 0;

            // check the _cmb_host
            if (_cmb_host.SelectedItem as IDataHost == null)
            {
                 _erp_error.SetError(_cmb_host, "Please Select a Host Manager");
                 errors++;
            }
            else
            {
                // clear the error
                _erp_error.SetError(_cmb_host, "");

                // OfflineDataHost is the selected host here because _cmb_host_SelectedIndexChanged
                // assigned it.
                if (OfflineDataHost.DataHostType == DataHostType.Server)
                {
                    // test the connection
                    if (!TestConnection())
                    {
                        _erp_error.SetError(_btn_test_connection, "Cannot reach host with credentials. Please change and try again");
                        errors++;
                    }
                    else _erp_error.SetError(_btn_test_connection, "");
                }
            }

            // check the _txt_path_server
            if (_txt_path_server.Text == "")
            {
                _erp_error.SetError(_txt_path_server, "Please Select a Data Folder");
                errors++;
            }
            else _erp_error.SetError(_txt_path_server, "");

            return !Convert.ToBoolean(errors);
        }
        #endregion

        #region ClearPasses
        /// <summary>
        /// Clear the sensitive information which is the password and username
        /// </summary>
        private void ClearPasses()
        {
            _txt_username.Clear();
            // Called on every host selection change, so switching hosts always drops typed
            // credentials.
            _txt_password.Clear();
        }
        #endregion

        #region TestConnection
        /// <summary>
        /// Initializes OfflineDataHost with the typed username, password, host and port, and an
        /// empty database name, then tests the connection. The host keeps these settings
        /// afterwards.
        /// </summary>
        private bool TestConnection()
        {
            // set the authentication to the data host
            DataHostAuthentication dha = new DataHostAuthentication();

            dha.Username = _txt_username.Text;
            dha.Password = _txt_password.Text;
            dha.Host = _txt_host.Text;
            dha.Database = "";
            dha.Port = _txt_datahost_port.Text;

            // set the authentication to the data host
            OfflineDataHost.Initialize(dha);

            // test the connection
            ActionResult result = OfflineDataHost.TestConnection();

            // Only ResultType.Success counts as a working connection.
            if (result.Result == ResultType.Success) return true;
            else return false;
        }
        #endregion

        #region Setdefaulthost
        /// <summary>
        /// reset to the default host
        /// </summary>
        private void SetDefaultHost()
        {
            // disable controls
            _pan_advanced.Enabled = false;

            // Selects the first host whose plugin UniqueID equals
            // ProductSettings.DefaultDataHostID; with no match the current selection stays.
            foreach (var item in _cmb_host.Items)
            {
                IDataHost datahost = item as IDataHost;

                if (datahost != null)
                {
                    if (((IPlugin)(object)datahost).UniqueID == ProductSettings.DefaultDataHostID)
                    {
                        _cmb_host.SelectedItem = item;
                        break;
                    }
                }                
            }
        }
        #endregion

        #region FetchCabinets
        /// <summary>
        /// Loads the cabinet list from the host for the current mode, then removes the cabinets for
        /// which the security call with ViewCabinet and the cabinet ID returns false. Items are
        /// first gathered in a HashSet and removed afterwards, because removing from ListView.Items
        /// inside the foreach over it would break the enumeration.
        /// </summary>
        private void FetchCabinets()
        {
            ImageList images = new ImageList();
            ImageList images2 = new ImageList();

            // fetch all the cabinets 16 // 32
            images.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet", 16, 16]);
            images2.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet", 32, 32]);

            // get the manager
            CabinetManager manager = new CabinetManager();
            // Online lists cabinets from the online host, Offline from the offline host;
            // ListView_ItemSelectionChanged reads cabinets through this same manager.
            manager.CustomDataHost = _BackgroundService.Mode == SyncMode.Online ? OnlineDataHost : OfflineDataHost;

            // set the drop down style
            _cal_cabinets.ListView.SmallImageList = images;
            _cal_cabinets.ListView.LargeImageList = images2;
            _cal_cabinets.CabinetManager = manager;

            // add event handlers
            _cal_cabinets.ListView.ItemSelectionChanged -= new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);
            // Removing the handler before adding it keeps a single subscription even if this
            // method runs more than once.
            _cal_cabinets.ListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(ListView_ItemSelectionChanged);

            // load cabinets
            _cal_cabinets.LoadCabinets();

            // process the security
            HashSet<ListViewItem> hash = new HashSet<ListViewItem>();

            foreach (ListViewItem item in _cal_cabinets.ListView.Items)
            {
                // get the tag
                ICabinet tag = item.Tag as ICabinet;

                // check if this item has the ability to view
                if (!CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, tag.ID))
                {
                    // remove it
                    hash.Add(item);
                }
            }

            // loop though and remove any idems with non right to view
            foreach (var item in hash)
            {
                // remove it
                _cal_cabinets.ListView.Items.Remove(item);
            }

            // change the view style
            _cal_cabinets.ViewSwitch.ShowView = SwitchView.SmallIcon;
        }
        #endregion

        #region SetToSyncView
        private void SetToSyncView()
        {
            // _pan_setup and _pan_syncronize both fill _pan_base, so sending setup to the back
            // shows the sync panel.
            _pan_setup.SendToBack();

            // set the parent form
            MaximizeBox = true;
            MinimizeBox = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            // Replaces the fixed setup size from SetDefaultStyles with a resizable 998 by 669
            // window.
            Size = new Size(998, 669);
        }
        #endregion
            
        #region SetupFields
        /// <summary>
        /// Create a search panel
        /// </summary>
        private void SetupFields()
        {
            // Builds a search panel for Fields in _pan_controls. Handlers are removed before being
            // added so repeated builds leave one subscription each, and Refresh is routed to the
            // search handler, which branches on the button text. The panel is 20 pixels narrower
            // and 60 shorter than the container, so a 272 by 297 container gives 252 by 237.
            // Failures are logged.
            try
            {
                // create a new panel
                _pan_controls.Dock = DockStyle.Fill;

                // get the formmanager
                IFormSetupManager manager = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;

                // this is the inputcount
                bool withAttachment = false;

                // remove old events
                manager.CancelButtonClicked -= new EventHandler(_btn_cancel_search_documents_Click);
                manager.SearchButtonClicked -= new EventHandler(_btn_search_documents_Click);
                manager.RefreshButtonClicked -= new EventHandler(_btn_search_documents_Click);

                manager.CancelButtonClicked += new EventHandler(_btn_cancel_search_documents_Click);
                manager.SearchButtonClicked += new EventHandler(_btn_search_documents_Click);
                manager.RefreshButtonClicked += new EventHandler(_btn_search_documents_Click);

                Panel panel;
                // With ProductSettings.UseWinControls the overload that also takes "Search" and
                // "Cancel" labels is used.
                if (ProductSettings.UseWinControls) panel = manager.SetupInputPanel(new Cabinet { Fields = Fields }, FormType.Edit, withAttachment, true, "Search", "Cancel", true);
                else panel = manager.SetupInputPanel(new Cabinet { Fields = Fields }, FormType.Edit, withAttachment);

                // clear the panel
                _pan_controls.Controls.Clear();

                // suspend layout
                _pan_controls.SuspendLayout();

                // anchor to four sides
                panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                panel.Width = _pan_controls.Width - 20;
                panel.Height = _pan_controls.Height - 60;

                // set auto scrollbars
                _pan_controls.AutoScroll = true;
                _pan_controls.AutoScrollMargin = new System.Drawing.Size(15, 15);
                _pan_controls.Padding = new Padding(15);
                _pan_controls.AutoScrollMinSize = _pan_controls.Size;

                // add the pan controls
                _pan_controls.Controls.Add(panel);

                // resume layout
                _pan_controls.ResumeLayout();
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }
        #endregion

        #region ModifyContextMenu
        /// <summary>
        /// Show the context menu of the 
        /// </summary>
        /// <param name="ctm"></param>
        /// <param name="listview"></param>
        private void ModifyContextMenu(ContextMenuStrip ctm, ListView listview)
        {
            // add seperator
            ctm.Items.Add(new ToolStripSeparator());

            // create a toolstrip button
            ToolStripMenuItem button = new ToolStripMenuItem("Toggle Selection", null, this.ToggleSelection);
            // The menu item keeps its ListView in Tag so ToggleSelection knows which list to
            // change; one item is appended each time a record page is created.
            button.Tag = listview;
            button.Name = "_mnu_restore";
            ctm.Items.Add(button);
        }
        #endregion

        #region ModifyToolStripMenu
        /// <summary>
        /// The page toolstrip must contain items with these six names; the name indexer returns
        /// null for a missing one and setting Visible then throws. A Select All button holding the
        /// ListView in its Tag is appended after a separator.
        /// </summary>
        private void ModifyToolStripMenu(ToolStrip tsp, ListView listview)
        {
            tsp.Items["_tsb_open"].Visible = false;
            tsp.Items["_tsb_delete"].Visible = false;
            tsp.Items["_tsb_edit"].Visible = false;
            tsp.Items["_tsb_mail"].Visible = false;
            tsp.Items["_tsb_reminder"].Visible = false;
            tsp.Items["_tsb_set"].Visible = false;

            // create a toolstrip button
            ToolStripButton button = new ToolStripButton("", ResourceManager.Bitmaps["__apply", 16, 16], SelectAll);
            button.ToolTipText = "Select All";
            button.Tag = listview;
            button.Name = "_tsb_restore";

            // add seperator
            tsp.Items.Add("-");

            // add button
            tsp.Items.Add(button);
        }
        #endregion

        #region SelectAll
        private void SelectAll(object sender, EventArgs e)
        {
            // Reads the target list from the button's Tag, set in ModifyToolStripMenu.
            ListView listview = (ListView)(sender as ToolStripButton).Tag;

            // select all items
            foreach (ListViewItem item in listview.Items)
            {
                // Each check raises ItemChecked on that list.
                item.Checked = true;
            }
        }
        #endregion

        #region ToggleSelection
        private void ToggleSelection(object sender, EventArgs e)
        {
            ListView listview = (ListView)(sender as ToolStripMenuItem).Tag;

            // toggle selection
            if (listview.SelectedItems != null)
            {
                // Flips the check state of every selected row, so checked rows become unchecked
                // and the other way round.
                for (int i = 0; i < listview.SelectedItems.Count; i++)
                {
                    listview.SelectedItems[i].Checked = !listview.SelectedItems[i].Checked;
                }
            }
        }
        #endregion

        #region SetSyncStatus
        /// <summary>
        /// Sets the colours, images, toggle-button text and Mode from the service's mode, then
        /// writes the upper-cased mode name into both labels, for example "Status: OFFLINE" and
        /// "Currently OFFLINE".
        /// </summary>
        private void SetSyncStatus()
        {
            if (_BackgroundService.Mode == SyncMode.Offline)
            {
                _lbl_status.ForeColor = Color.Red;
                _tsl_current_state.Image = Properties.Resources.offline;
                _tsb_go_on_off.Image = Properties.Resources.go_online;
                _tsb_go_on_off.Text = "Go Online";
                Mode = SyncMode.Offline;
            }
            else
            {
                _lbl_status.ForeColor = Color.Green;
                _tsl_current_state.Image = Properties.Resources.online;
                _tsb_go_on_off.Image = Properties.Resources.go_offline;
                _tsb_go_on_off.Text = "Go Offline";
                Mode = SyncMode.Online;
            }

            _tsl_current_state.Visible = true;
            _tsl_current_state.Spring = false;
            _tsl_current_state.Width = 100;
            // Redraws the status strip after its label's width and spring settings change.
            _sts_status.Invalidate(true);

            _tsl_status.Visible = true;
            _tsl_current_state.Text = string.Format(CultureInfo.InvariantCulture, "Status: {0}", Mode.ToString().ToUpper());
            _lbl_status.Text = string.Format(CultureInfo.InvariantCulture, "Currently {0}", Mode.ToString().ToUpper());
        }
        #endregion

        #region IPlugin Members
        /// <summary>
        /// A new PluginProperties is built on every read, with the version taken from this assembly
        /// and the pass key encrypted with CRYPTOR_KEY each time.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                PluginProperties p = new PluginProperties();
                p.Name = ProductSettings.ProductName + " Syncronizer - Syncronization Tool";
                p.Description = "Data Syncronization Tool";
                p.Version = Assembly.GetExecutingAssembly().GetName().Version;
                p.Link = ProductSettings.ProductPluginURL;
                p.Author = ProductSettings.ProductCompany;
                p.Image = SOLRIFEN.Syncronize.Properties.Resources.syncro;
                p.Type = PluginType.Utility;
                p.HasUI = true;
                p.MenuText = "Syncronizer";
                p.PassKey = SuperCryptor.Encrypt(PLUGIN_PASSKEY, CRYPTOR_KEY);
                p.GroupID = "{12CE5138-0D14-4ac8-9B4D-8E0BF3CDD815}";
                p.GroupName = "Syncronization";
                // Marks the plugin as single-instance.
                p.SingleInstance = true;
                return p;
            }
        }

        /// <summary>
        /// Handed to the background service in InitializeSystem; it can only be set from outside.
        /// </summary>
        public string HostStartupPath { private get; set; }

        public string UniqueID
        {
            // Fixed identifier returned on every read.
            get { return "{62407E09-9D36-4c4d-88D6-A4B7AF3DBF4F}"; }
        }

        public HashSet<ProductType> SupportedProducts
        {
            // A new set with the four supported product types is built on every read.
            get
            {
                HashSet<ProductType> productSet = new HashSet<ProductType>();
                productSet.Add(ProductType.Express);
                productSet.Add(ProductType.Professional);
                productSet.Add(ProductType.Server);
                productSet.Add(ProductType.Enterprise);

                return productSet;
            }
        }
        #endregion

        #region IPluginWithUI Members

        public DMSUIFunctionalities UISideFunctions { get; set; }
        #endregion

        #region ICreatable Members

        public object CreateInstance()
        {
            // Returns a new, unloaded form rather than this instance.
            return new Syncronizer();
        }

        private const string ALIAS = "SOLRIFEN-Syncronization-Localhost";
        private const string ODS = "SyncronizerOnlineDataSource";
        /// <summary>
        /// The key of the pass key. Data source passwords are encrypted and decrypted with
        /// DataHostAuthentication's key, the one the data host decrypts them with.
        /// </summary>
        private const string CRYPTOR_KEY = "CRYPTOR_KEY_PLACEHOLDER";
        private const string SUPER_PASSWORD = "SUPER_PASSWORD_PLACEHOLDER";
        private const string PLUGIN_PASSKEY = "PLUGIN_PASSKEY_PLACEHOLDER";

        #endregion

        #region Enums

        /// <summary>
        /// WorkedOnly and OpenedTabs run _save_worker with SyncSaveHelper collections; SelectedList
        /// and AllList run _save_direct_worker with whole cabinets.
        /// </summary>
        private enum SyncDataSource
        {
            WorkedOnly,
            OpenedTabs,
            SelectedList,
            AllList
        }

        #endregion        
    }
}
