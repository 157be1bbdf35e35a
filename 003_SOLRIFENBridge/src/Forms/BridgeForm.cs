/*
 * Provides the plugin window for defining bridges, where a cabinet trigger field and a target
 * field are linked to a query against an external data host. On load, the form checks whether its
 * system tables exist and shows either the setup panel that installs them or the two-page
 * navigator. The "Setup Connections" page tests and saves host credentials as named connections.
 * On the "Configure Bridge" page, selecting a cabinet loads its fields and starts a background
 * worker that highlights fields already bridged; choosing a connection loads table schemas, and
 * Add stores the bridge and retypes both fields. CurrentCabinet and the three managers are shared
 * by all handlers, and UISideFunctions must be assigned before the form loads, because every
 * manager is looked up through it.
 */
#region Imports Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Bridge.Util;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;

#endregion Imports Directives

namespace SOLRIFEN.Bridge.Forms
{
    /// <summary>
    /// Provides windows interface for setting up bridges between cabinet fields
    /// and external data sources.
    /// </summary>
    public partial class BridgeForm : KryptonForm, IPlugin, IPluginWithUI, IDMSUIFunctions
    {
        #region Fields
        /// <summary>
        /// Cabinet chosen in the cabinet list; every bridge, cascade and field-removal handler acts
        /// on it, and it stays null until the first selection.
        /// </summary>
        private ICabinet _currentcabinet;
        private ConnectionManager _connectionmanager;
        private CascadeManager _cascademanager;
        private BridgeManager _bridgemanager;
        private DataHostAuthentication _selectedhost;
        /// <summary>
        /// Scans the current cabinet's fields for existing bridges; a fresh instance replaces it
        /// whenever a scan is still running at the next cabinet selection.
        /// </summary>
        private BackgroundWorker _worker;
        
        private IResourceManager _resourcemanager;
        /// <summary>
        /// Holds a single cabinet icon at index 0, which LoadCabinets assigns to every cabinet row.
        /// </summary>
        private ImageList _img_list;
        /// <summary>
        /// Supplies the status windows and decides, per message key, whether confirmation and
        /// success messages are shown.
        /// </summary>
        private IStateManager StateManager;
        private string _hoststartuppath; 
        private IContainer components = null;
        private DMSUIFunctionalities _UISideFunctions;
        #endregion

        #region Preinitialization Methods

        /// <summary>
        /// Get bridge color
        /// </summary>
        private static Color BridgeColor
        {
            // Fore colour given to cabinet-field rows that already take part in a bridge.
            get { return Color.Green; }
        }

        /// <summary>
        /// Gets or sets the current CurrentCabinet that is to be edited.
        /// </summary>
        private ICabinet CurrentCabinet
        {
            get { return _currentcabinet; }
            set { _currentcabinet = value; }
        }

        /// <summary>
        /// Gets or sets the intialized connection manager
        /// </summary>
        private ConnectionManager ConnectionManager
        {
            get { return _connectionmanager; }
            set { _connectionmanager = value; }
        }

        /// <summary>
        /// Gets or sets the intialized cascade manager
        /// </summary>
        private CascadeManager CascadeManager
        {
            get { return _cascademanager; }
            set { _cascademanager = value; }
        }

        /// <summary>
        /// Gets or sets the intialized bridge manager
        /// </summary>
        private BridgeManager BridgeManager
        {
            get { return _bridgemanager; }
            set { _bridgemanager = value; }
        }

        /// <summary>
        /// Host authentication slot; nothing in this form reads or writes it.
        /// </summary>
        private DataHostAuthentication SelectedHost
        {
            get { return _selectedhost; }
            set { _selectedhost = value; }
        }

        private IResourceManager ResourceManager
        {
            get { return _resourcemanager; }
            set { _resourcemanager = value; }
        }

        #endregion Preinitialization Methods

        public BridgeForm()
        {
            try
            {
                // Any exception raised while building the controls is discarded, so construction
                // still returns a form.
                InitializeComponent();
            }
            catch
            {
            }
        }
        #region Methods

        /// <summary>
        /// Initializes the form and all its components.
        /// </summary>
        private void Configuration_Load(Object sender, EventArgs e)
        {
            // CheckTables is true when the system tables exist, so islock is true only when they
            // still need installing.
            bool islock = !CheckTables();

            if (!islock)
            {               
                // Tables are present: enlarge the window and raise the navigator above the setup
                // panel that shares its docked area.
                Size = new Size(599, 565);
                _nav_config.BringToFront();
            }
            else
            {
                // Tables missing: keep a smaller window and raise the setup panel, whose SETUP
                // button installs them.
                Size = new Size(552, 484);
                _pan_setup.BringToFront();
            }

            // Managers are keyed by the interface type's full name string; a missing entry yields
            // null through the 'as' cast.
            ResourceManager = UISideFunctions.Managers[typeof (IResourceManager).ToString()] as IResourceManager;
            StateManager = UISideFunctions.Managers[typeof (IStateManager).ToString()] as IStateManager;

            if (ResourceManager != null)
            {
                _img_list = new ImageList();
                // The cabinet bitmap becomes image 0, the ImageIndex used by every row in
                // LoadCabinets.
                _img_list.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__cabinet"].GetHicon()));
                
            }

            Icon = Properties.Resources.bridge;
           
            _hdp_header.Icon = Properties.Resources.bridge;
            // Managers must exist before LoadConnections reads ConnectionManager, and the worker
            // must exist before any cabinet selection, which uses it.
            InitializeManagers();
            LoadDataHostManagers();            
            
            LoadCabinets();
            LoadConnections();
            InitializerWorkers();            
            
            // StateManager is dereferenced here without a null check, so the state manager entry
            // must be present.
            StateManager.SetupHeaderPanel(null, _hdp_header);
        }

        /// <summary>
        /// Loads all the configured host managers.
        /// </summary>
        private void LoadDataHostManagers()
        {
            // Only plugins that also implement IDataHost become host entries; other plugins are
            // skipped.
            _cmb_host.Items.Clear();
            _cmb_host.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (IPlugin plugin in UISideFunctions.CurrentPlugins)
            {
                IDataHost currenthost = plugin as IDataHost;
                if (currenthost != null)
                    _cmb_host.Items.Add(currenthost);
            }

            // With two or more hosts a prompt string goes first, so no host is preselected; for
            // example three hosts give four items with the prompt at index 0.
            if (_cmb_host.Items.Count > 1)
                _cmb_host.Items.Insert(0, "Please Select Host...");
            // Selecting index 0 fires _cmb_host_SelectedIndexChanged: a single host is shown
            // straight away, while the prompt string hides the connection panels.
            if (_cmb_host.Items.Count > 0) _cmb_host.SelectedIndex = 0;
        }

        /// <summary>
        /// Initializes the worker components
        /// </summary>
        private void InitializerWorkers()
        {
            // Cancellation is enabled so a running scan can be abandoned when another cabinet is
            // selected.
            _worker = new BackgroundWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }

        /// <summary>
        ///Load all saved cabinet into the cabinet list
        /// </summary>
        private void LoadCabinets()
        {
            try
            {
                _lvw_cabinet_list.Items.Clear();
                _lvw_cabinet_list.SmallImageList = _img_list;
                // GetAll(true) supplies the cabinets; each one is listed only if the current user
                // holds the ViewCabinet permission for its ID.
                ICabinetManager man = UISideFunctions.Managers[typeof(ICabinetManager).ToString()] as ICabinetManager;
                Collection<ICabinet> cabinets = man.GetAll(true);
                foreach (Cabinet cabinet in cabinets)
                {
                    if (!CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, cabinet.ID))
                    {
                        continue;
                    }
                    var item = new ListViewItem(cabinet.DisplayName);
                    item.ImageIndex = 0;
                    item.SubItems.Add(cabinet.Description);
                    item.SubItems.Add(cabinet.IsUsed ? "Yes" : "No");
                    // The cabinet object rides in Tag so the selection handler can recover it as
                    // CurrentCabinet.
                    item.Tag = cabinet;
                    item.ToolTipText = cabinet.ToString("cfb", System.Globalization.CultureInfo.InvariantCulture);
                    _lvw_cabinet_list.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // A failure is written to the file log and the list keeps whatever rows were added
                // before it.
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        }
 
        /// <summary>
        /// Load the Available tables in the selected data sources
        /// </summary>
        private void LoadTables(Connection connection)
        {

            IDataHost hostmanager = null;
            IPlugin selected = null;
            DataHostAuthentication auth = connection.Authentication;

            // Looks for the host plugin whose UniqueID matches the one stored on the connection;
            // the prompt string casts to null and is passed over, and the loop stops at the first
            // match.
            foreach (object manager in _cmb_host.Items)
            {
                hostmanager = manager as IDataHost;
                selected = manager as IPlugin;
                if (hostmanager != null)
                {
                    if (selected.UniqueID == connection.UniqueID)
                        break;
                }
            }

            // Without a cabinet manager the method returns before the table list is touched.
            ICabinetManager cabinetman = UISideFunctions.Managers[typeof(ICabinetManager).ToString()] as ICabinetManager;
            if (cabinetman == null)
                return;

            DataTable table = new DataTable();
            // The host is re-initialized with the connection's saved authentication before tables
            // are read from it.
            hostmanager.Initialize(auth);
            hostmanager.GetTables(ref table);

            if (table != null)
            {
                _cmb_table.Items.Clear();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Column 3 of the tables result holds the table type; rows whose type is
                    // "system table" or "access table" are left out.
                    String tname = table.Rows[i][3].ToString().ToLowerInvariant();
                    

                    if (tname == "system table" || tname == "access table")
                        continue;
                    
                    // The cabinet created here only carries the table name into the schema table;
                    // it is not saved.
                    ICabinet cabinet = cabinetman.CreateCabinet();
                    String name = "";
                    // Hosts name the table column differently: "Name" is read first, and when that
                    // column is missing the indexer throws and "Table_Name" is used instead.
                    try
                    {
                        name = table.Rows[i]["Name"].ToString();
                    }
                    catch
                    {
                        name = table.Rows[i]["Table_Name"].ToString();
                    }
                    cabinet.Name = name;
                    cabinet.DisplayName = name;

                    // The schema table is named after the source table, and that name becomes the
                    // FROM target when _btn_add_bridge_Click builds its SELECT.
                    DataTable schema = new DataTable(cabinet.Name);

                    hostmanager.GetSchema(ref schema);
                    // Whole DataTable objects become combo items, so
                    // _cmb_table_SelectedIndexChanged can list their columns.
                    _cmb_table.Items.Add(schema);
                }
            }
        }

        /// <summary>
        /// Tests connection based on authentication supplied
        /// </summary>
        private bool TestConnection()
        {
            // Opens a wait window that is closed once the host has answered.
            Form wf = StateManager.ShowStatus(string.Format(CultureInfo.InvariantCulture, "Contacting {0} Based Host. Please Wait...",_cmb_host.Text));
            IDataHost hostmanager = _cmb_host.SelectedItem as IDataHost;

            if (hostmanager != null)
            {
                DataHostAuthentication auth = new DataHostAuthentication();

                // File hosts take credentials from the file panel and use the file path as both
                // Host and Database; server hosts use the server panel.
                auth.Username = hostmanager.DataHostType == DataHostType.File
                                    ? _txt_file_username.Text
                                    : _txt_username.Text;
                auth.Password = hostmanager.DataHostType == DataHostType.File
                                    ? _txt_file_password.Text
                                    : _txt_password.Text;
                auth.Host = hostmanager.DataHostType == DataHostType.File
                                    ? _txt_database_file.Text
                                    : _txt_host.Text;
                auth.Database = hostmanager.DataHostType == DataHostType.File
                                    ? _txt_database_file.Text
                                    : _txt_database.Text;
                // Port is read from the server panel whatever the host type.
                auth.Port = _txt_port.Text;

                hostmanager.Initialize(auth);
                ActionResult result = hostmanager.TestConnection();
                wf.Close();
                // Only ResultType.Success counts as a working connection; every other result, or a
                // non-host selection, returns false.
                if (result.Result == ResultType.Success)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Initializes the other core managers.
        /// </summary>
        private void InitializeManagers()
        {
            BridgeManager = new BridgeManager();

            // Each manager receives the form's UISideFunctions through its IDMSUIFunctions
            // interface before it is used.
            IDMSUIFunctions bridgmanuifunc = BridgeManager;
            bridgmanuifunc.UISideFunctions = UISideFunctions;

            ConnectionManager = new ConnectionManager();
            IDMSUIFunctions connmanuifunc = ConnectionManager;
            connmanuifunc.UISideFunctions = UISideFunctions;

            CascadeManager = new CascadeManager();
            IDMSUIFunctions cascademanuifunc = CascadeManager;
            cascademanuifunc.UISideFunctions = UISideFunctions;
        }

        /// <summary>
        /// Loads the saved connections
        /// </summary>
        private void LoadConnections()
        {
            try
            {
                var connections = ConnectionManager.GetAll();

                _lvw_connections.Items.Clear();
                _cmb_connection.Items.Clear();

                // Every saved connection goes into both the connections list and the bridge page's
                // connection combo, with the Connection object as its Tag or item.
                foreach (var conn in connections)
                {
                    _cmb_connection.Items.Add(conn);
                    ListViewItem item = new ListViewItem(conn.Alias);
                    item.Tag = conn;
                    _lvw_connections.Items.Add(item);
                }
            }
            catch
            {
                
            }
            // These two trailing entries are always added, even after a failure above; later code
            // inserts new connections at Count - 2 and recognizes "new connection" text. For
            // example, with 3 connections the blank entry sits at index 3 and the create entry at
            // index 4.
            _cmb_connection.Items.Add("");
            _cmb_connection.Items.Add("<< Create New Connection >>");
        }

        /// <summary>
        /// Checks if tables are installed
        /// </summary>
        internal bool CheckTables()
        {
            // The table definitions come from an XML resource embedded in the assembly, read into
            // a collection.
            Collection<SOLRIFENTable> TABLES = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)Properties.Resources.Tables);
            return SOLRIFENTableManager.CheckTables(TABLES);
        }

        /// <summary>
        /// Installs the system tables.
        /// </summary>
        internal bool InstallSystemTables()
        {
            Collection<SOLRIFENTable> TABLES = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)Properties.Resources.Tables);
            // Uses the same embedded definitions as CheckTables and passes true to CreateTables.
            return SOLRIFENTableManager.CreateTables(TABLES, true);
        }
        /// <summary>
        /// Clears the connection string information in the connection panel.
        /// </summary>
        private void ClearConnection()
        {
            // Also empties the bridge page's query box along with the connection fields.
            _txt_alias.Clear();
            _txt_database.Clear();
            _txt_database_file.Clear();
            _txt_file_password.Clear();
            _txt_file_username.Clear();
            _txt_host.Clear();
            _txt_password.Clear();
            _txt_port.Clear();
            _txt_query.Clear();
            _txt_username.Clear();
            // Index -1 fires _cmb_host_SelectedIndexChanged with no host, which hides the
            // description, server and button panels.
            _cmb_host.SelectedIndex =- 1;
        }
        /// <summary>
        /// Clears the bridge setup panel.
        /// </summary>
        private void ClearBridge()
        {            
            // Checking Selection fires _rad_selection_CheckedChanged, which brings the selection
            // panel back in front of the SQL panel.
            _rad_selection.Checked = true;
            // A chained assignment that sets all seven combos to -1; the connection combo's
            // handler then sees a null item and clears nothing.
            _cmb_connection.SelectedIndex =
            _cmb_trigger_field.SelectedIndex =    
            _cmb_table.SelectedIndex = 
            _cmb_trigger_field_map.SelectedIndex =
            _cmb_cabinet_field_map.SelectedIndex =
            _cmb_cabinet_field_sql.SelectedIndex =
            _cmb_cabinet_fields.SelectedIndex = -1;

            _txt_query.Clear();
        }


        /// <summary>
        /// Highlights the cabinet fields that have bridges
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result may only be read when the run was not cancelled, because the completed
            // arguments throw on Result for a cancelled run.
            if (!e.Cancelled)
            {
                var cabinets = e.Result as Collection<int>;
                foreach (ListViewItem item in _lvw_cabinet_fields.Items)
                {
                    // The collection holds row indexes in _lvw_cabinet_fields, so it only applies
                    // while that list is unchanged since the scan began.
                    if (cabinets.Contains(item.Index))
                    {
                        item.ForeColor = BridgeColor;
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the list indexes of the cabinet fields that have bridges
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each entry maps a field ID (key) to that field's row index (value); a field with at
            // least one bridge contributes its row index. For example, entry 42 → 3 adds 3 when
            // field 42 has a bridge.
            var values = e.Argument as Hashtable;
            var indexlist = new Collection<int>();
             foreach (var key in values.Keys)
            {
                // Runs on the worker thread and touches no controls; the indexes reach the UI
                // thread only through e.Result.
                if (BridgeManager.Get(0, Convert.ToInt32(key), 0).Count > 0)
                {
                    indexlist.Add(Convert.ToInt32(values[key]));
                }
            }
            e.Result = indexlist;
            // Cancellation is checked once, after the whole loop, so a cancelled scan still
            // queries every field before being discarded.
            e.Cancel = ((BackgroundWorker)sender).CancellationPending;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Tests connection using information provided  
        /// </summary>
        private void _btn_test_connection_Click(object sender, EventArgs e)
        {
            if (TestConnection())
                SOLRIFENMessage.ShowMessage("A connection has been successfully established with the host." , "" , "Connection Successful" , MessageResponseType.OK , false);
            else
                SOLRIFENMessage.ShowMessage("Unable to established connection with the host." , "" , "Connection Failed" , MessageResponseType.OK , false);
        }
        /// <summary>
        /// Removes currently selected connection from list of connections.
        /// </summary>
        private void _btn_remove_connection_Click(object sender, EventArgs e)
        {
            // Shares the context menu's confirmation and delete path.
            _mnu_remove_selected_connection_Click(sender, e);            
        }

        /// <summary>
        /// Shows the fields panel for setting up a new bridge
        /// </summary>
        private void _btn_next_Click(object sender, EventArgs e)
        {           
            // Rebuilds the connection combo from the connection list's tags and then appends the
            // two trailing entries that other handlers depend on.
            _pan_fields.BringToFront();           
            _cmb_connection.Items.Clear();
            foreach (ListViewItem item in _lvw_connections.Items)
            {
                _cmb_connection.Items.Add((Connection)item.Tag);
            }
            _cmb_connection.Items.Add("");
            _cmb_connection.Items.Add("<< Create New Connection >>");
        }
        /// <summary>
        /// Shows the the connection panel for creating a new connection
        /// </summary>
        private void _btn_back_Click(object sender, EventArgs e)
        {
            _pan_connection.BringToFront();

        }
        /// <summary>
        /// Creates a new connection and adds to list of saved connections
        /// </summary>
        private void _btn_add_connection_Click(object sender, EventArgs e)
        {
            // A connection is saved only after a live test succeeds.
            if (!TestConnection())
            {
                SOLRIFENMessage.ShowMessage("Unable to established connection with the host." , "" , "Connection Failed" , MessageResponseType.OK , false);               
                return;
            }

            Form wf = StateManager.ShowStatus("Creating Connection. Please Wait...");
            ListViewItem item = new ListViewItem(_txt_alias.Text, 0);

            IDataHost hostmanager = _cmb_host.SelectedItem as IDataHost;
            IPlugin plugin = _cmb_host.SelectedItem as IPlugin;
            DataHostAuthentication auth = new DataHostAuthentication();

            // Mirrors TestConnection's choice of fields, except that Port is copied only for
            // server hosts.
            if (hostmanager.DataHostType == DataHostType.File)
            {
                auth.Username = _txt_file_username.Text;
                auth.Password = _txt_file_password.Text;
                auth.Database = _txt_database_file.Text;
                auth.Host = _txt_database_file.Text;
            }
            else
            {
                auth.Username = _txt_username.Text;
                auth.Password = _txt_password.Text;
                auth.Database = _txt_database.Text;
                auth.Host = _txt_host.Text;
                auth.Port = _txt_port.Text;
            }
            
            hostmanager.Initialize(auth);

            // The connection records the host plugin's UniqueID, which LoadTables uses later to
            // find the matching host again.
            Connection connection = new Connection(_txt_alias.Text, auth, plugin.UniqueID);
            connection.UniqueID = plugin.UniqueID;
            item.Tag = connection;
            // The connection is persisted before it is shown in the list.
            ConnectionManager.Add(connection);            
            _lvw_connections.Items.Add(item);
            wf.Close();
            // Inserted before the blank and create entries so those stay last; for example, with 5
            // items the new connection lands at index 3.
            _cmb_connection.Items.Insert(_cmb_connection.Items.Count -2, connection);

            // The success message appears only when the state manager reports the BRG78 message as
            // enabled.
            if (StateManager.ShowMessage("BRG78"))
            {
                SOLRIFENMessage.ShowMessage(string.Format(CultureInfo.InvariantCulture, "Connection [{0}] Successfully created",_txt_alias.Text), "BRG78", "Success", MessageResponseType.OK, true);
            }
            // Clearing resets the host combo, which hides the connection panels until a host is
            // chosen again.
            ClearConnection();
        }
        /// <summary>
        /// Install the system tables
        /// </summary>
        private void _btn_setup_bridge_Click(object sender, EventArgs e)
        {

            // The navigator is shown only when installation succeeds and a fresh check then finds
            // the tables; otherwise the setup panel stays in front.
            if(InstallSystemTables())
            if (CheckTables())
            {
                _nav_config.BringToFront();
                Size = new Size(599, 565);

                _nav_config.BringToFront();
                SOLRIFENMessage.ShowMessage("Installation Successful!", "BRD08", "Success", MessageResponseType.OK, false);
            }
        }
        /// <summary>
        /// Creates a new bridge using bridge sent in bridge panel.
        /// </summary>
        private void _btn_add_bridge_Click(object sender, EventArgs e)
        {
            Form wf = StateManager.ShowStatus(string.Format(CultureInfo.CurrentUICulture, "Creating Bridge. Please Wait..."));
            
            IField triggerfield = null;
            IField field2 = null;
            DataColumn field2map = null;
            DataColumn triggerfieldmap = null;
            DataTable table = null;
            Connection connection = null;
            string sql = "";
            
            triggerfield = _cmb_trigger_field.SelectedItem as IField;
            connection = _cmb_connection.SelectedItem as Connection;

            // Selection mode builds the query from the chosen table and columns; SQL mode takes
            // the typed query unchanged, together with the field from the SQL panel.
            if (_rad_selection.Checked)
            {                
                field2 = _cmb_cabinet_fields.SelectedItem as IField;
                field2map = _cmb_cabinet_field_map.SelectedItem as DataColumn;
                triggerfieldmap = _cmb_trigger_field_map.SelectedItem as DataColumn;
                table = _cmb_table.SelectedItem as DataTable;
                // String columns get the placeholder in quotes; the doubled braces survive the
                // Format below as a literal {0} for the trigger value to fill later.
                string type = triggerfieldmap.DataType == typeof (string) ? "'{{0}}'" : "{{0}}";

                // Worked example: target column City, table Customers and string column Zip give
                // SELECT DISTINCT `City` FROM `Customers` WHERE `Zip` = '{0}';
                String sqlstatement = "SELECT DISTINCT `{0}` FROM `{1}` WHERE `{2}` = "+type+";";
                sql = string.Format(CultureInfo.InvariantCulture, sqlstatement, field2map.ColumnName,
                                          table.TableName, triggerfieldmap.ColumnName);
            }
            else
            {
                field2 = _cmb_cabinet_field_sql.SelectedItem as IField;
                sql = _txt_query.Text;
            }            

            // Arguments are the current cabinet ID, the target field ID and the trigger field ID,
            // followed by the connection and the query.
            Util.Bridge bridge = new Util.Bridge(CurrentCabinet.ID, field2.ID, triggerfield.ID, connection, sql);
            BridgeManager.Add(bridge);
            IFieldManager fieldmanager = UISideFunctions.Managers[typeof (IFieldManager).ToString()] as IFieldManager;
            
            // Both fields take the same bridged type, Cascade when the cabinet's cascade box is
            // checked and Auto otherwise, and store the bridge manager's UniqueID as their default
            // value.
            triggerfield.Type = _chk_cascade.Checked ? FieldType.CascadeBridged : FieldType.AutoBridged;
            triggerfield.DefaultValue = BridgeManager.UniqueID;
            field2.Type = _chk_cascade.Checked ? FieldType.CascadeBridged : FieldType.AutoBridged;
            field2.DefaultValue = BridgeManager.UniqueID;
            // Field changes are saved only after the bridge has been added.
            fieldmanager.Edit(ref triggerfield);
            fieldmanager.Edit(ref field2);
 
            wf.Close();

            if (StateManager.ShowMessage("BRG19"))
                SOLRIFENMessage.ShowMessage("Bridge Successfully Created!", "BRG19", "Brige Created",
                                       MessageResponseType.OK, SOLRIFENMessageBoxIcon.None, true);
            // Resets the bridge inputs so the next bridge starts empty; the field list's
            // highlighting is not refreshed here.
            ClearBridge();
        }
        /// <summary>
        /// Close form when cancel is clicked
        /// </summary>
        private void _btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _bgw_cabinet_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }

        private void _bgw_cabinet_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
        }
        /// <summary>
        /// Load available cabinets into the cabinet list
        /// </summary>
        private void _bgw_cabinet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Expects e.Result to be a Collection<ICabinet>, and builds rows the same way
            // LoadCabinets does.
            _lvw_cabinet_list.Items.Clear();
            foreach (Cabinet cabinet in (Collection<ICabinet>)e.Result)
            {
                ListViewItem item = new ListViewItem(cabinet.DisplayName);
                item.ImageIndex = 0;
                item.SubItems.Add(cabinet.Description);
                item.SubItems.Add(cabinet.IsUsed ? "Yes" : "No");
                item.Tag = cabinet;
                item.ToolTipText = cabinet.ToString("cfb", CultureInfo.InvariantCulture);
                _lvw_cabinet_list.Items.Add(item);
            }
        }

        private void _bsa_open_database_file_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog op = new OpenFileDialog())
            {
                op.Filter = "Ms Access (*.mdb)|*.mdb|Ms SQL CE (*.sdb)|*.sdb|Ms Excel (*.xls)|*.xls|All Files (*.*)|*.*";
                // The dialog result is not checked; a cancelled dialog leaves FileName empty,
                // which clears the box.
                op.ShowDialog();
                _txt_database_file.Text = op.FileName;
                op.Dispose();
            }
        }

        /// <summary>
        /// Removes from selected field from the cabinet bridge
        /// </summary>
        private void _mnu_remove_field_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when BRG02 is enabled; otherwise removal goes ahead
            // directly.
            if (StateManager.ShowMessage("BRG02"))
            {
                if (SOLRIFENMessage.ShowMessage("Are you sure you want to remove bridge settings from selected field?",
                                           "BRG02", "Remove",
                                           MessageResponseType.YesNo, true) == DialogResult.No) return;
            }
            if (_lvw_cabinet_fields.SelectedItems.Count > 0)
            {
                IField field = _lvw_cabinet_fields.SelectedItems[0].Tag as IField;
                if (field != null)
                {
                    // Deletes the field's bridges, then returns the field to a plain Default type
                    // with an empty default value.
                    BridgeManager.Delete(0, field.ID, 0);
                    field.DefaultValue = "";
                    field.Type = FieldType.Default;
                    FieldManager fieldmanager = new FieldManager();
                    fieldmanager.Edit(ref field, false);
                }

                // The row loses its bridge highlighting even if its Tag holds no field.
                ListViewItem item = _lvw_cabinet_fields.SelectedItems[0];
                item.Font = new Font(item.Font, FontStyle.Regular);
                item.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Removes bridge settings from all fields of the current cabinet
        /// </summary>
        private void _mnu_remove_all_fields_Click(object sender, EventArgs e)
        {                       
            // Same confirmation pattern as single-field removal, keyed on BRG03.
            if (StateManager.ShowMessage("BRG03"))
            {
                if (SOLRIFENMessage.ShowMessage("Are you sure you want to remove bridge settings from all fields?", "BRG03",
                                           "Remove",
                                           MessageResponseType.YesNo, true) == DialogResult.No) return;
            }

            // One delete call removes every bridge of the current cabinet.
            BridgeManager.Delete(CurrentCabinet.ID, 0, 0);
            // As for a single field: each bridged field goes back to a plain field.
            foreach (ListViewItem item in _lvw_cabinet_fields.Items)
            {
                IField field = item.Tag as IField;
                // Only fields still typed as bridged are rewritten; every row is restyled.
                if (field != null && (field.Type == FieldType.AutoBridged || field.Type == FieldType.CascadeBridged))
                {
                    field.DefaultValue = "";
                    field.Type = FieldType.Default;
                    new FieldManager().Edit(ref field, false);
                }
                item.Font = new Font(item.Font, FontStyle.Regular);
                item.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Removes selected connection from the list and database
        /// </summary>
        private void _mnu_remove_selected_connection_Click(object sender, EventArgs e)
        {            
            // Confirmation appears only when BRG04 is enabled.
            if (StateManager.ShowMessage("BRG04"))
            {
                if (SOLRIFENMessage.ShowMessage("Are you sure you want to remove the Connections?", "BRG04", "Remove", MessageResponseType.YesNo, true) == DialogResult.No)
                    return;
            }
            if (_lvw_connections.SelectedItems.Count > 0)
            {
                Connection conn = _lvw_connections.SelectedItems[0].Tag as Connection;
                // Connections are deleted by alias, so the alias acts as the stored key; only the
                // first selected row is removed.
                ConnectionManager.Delete(conn.Alias);
                _lvw_connections.SelectedItems[0].Remove();
            }
        }
        /// <summary>
        /// Removes all saved connection
        /// </summary>
        private void _mnu_remove_all_connections_Click(object sender, EventArgs e)
        {
            if (StateManager.ShowMessage("BRD05"))
            {
                if (SOLRIFENMessage.ShowMessage("Are you sure you want to remove all saved Connections?", "BRD05", "Remove All",
                                           MessageResponseType.YesNo, true) == DialogResult.No) return;
            }

            // Each listed connection is deleted by alias before the list is emptied.
            foreach (ListViewItem item in _lvw_connections.Items)
            {
                Connection conn = item.Tag as Connection;
                ConnectionManager.Delete(conn.Alias);
            }

            _lvw_connections.Items.Clear();
        }
        /// <summary>
        /// Loads the current cabinet fields into designated list when the cabinet selection changes.
        /// </summary>
        private void _lvw_cabinet_list_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event fires on both selection and deselection; only a new selection reloads the
            // page.
            if (e.IsSelected)
            {
                _grp_settings.Enabled = true;
                //change labels to show the selected cabinet                
                CurrentCabinet = e.Item.Tag as ICabinet;
                // The header label shows which cabinet the bridge controls apply to.
                _lbl_current_cabinet.Text = CurrentCabinet.DisplayName;
                if (CurrentCabinet != null)
                {

                    _cmb_cabinet_fields.Items.Clear();
                    _cmb_trigger_field.Items.Clear();
                    _cmb_cabinet_field_sql.Items.Clear();
                    _lvw_cabinet_fields.Items.Clear();
                    // Checked raises CheckedChanged when its value changes, so this can run
                    // _chk_cascade_CheckedChanged for the newly selected cabinet.
                    _chk_cascade.Checked = CascadeManager.IsCascadeCabinet(CurrentCabinet.ID);

                    // Each field is offered as trigger, selection target and SQL target, and
                    // listed with its data type; the row index used later comes from this order.
                    foreach (IField field in CurrentCabinet.Fields)
                    {
                        _cmb_trigger_field.Items.Add(field);
                        _cmb_cabinet_fields.Items.Add(field);
                        _cmb_cabinet_field_sql.Items.Add(field);
                        ListViewItem litem = new ListViewItem(new[] { field.DisplayName, field.DataType.DisplayName });
                        litem.Tag = field;
                        _lvw_cabinet_fields.Items.Add(litem);
                    }
                }

                //load pretrigger data
                if (_worker.IsBusy)
                { _worker.CancelAsync(); InitializerWorkers(); }

                //pack all field ids into table and pass it into worker
                var hashtable = new Hashtable();
                foreach (ListViewItem item in _lvw_cabinet_fields.Items)
                {
                    var field = item.Tag as IField;
                    // Hashtable.Add throws on a repeated key, so the field IDs in the list must be
                    // distinct.
                    hashtable.Add(field.ID, item.Index);
                }
                _worker.RunWorkerAsync(hashtable);
            }
        }

        private void _cmb_host_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The prompt string and index -1 both cast to null and take the hiding branch.
            IDataHost dh = _cmb_host.SelectedItem as IDataHost;
            
            if(dh != null)
            {
                _pan_server.Visible = true;
                _lbl_host_type.Text = dh.DataHostType.ToString();
                IPlugin plugin = dh as IPlugin;
                if (plugin != null) _lbl_description.Text = plugin.PluginProperties.Description;
                _lvw_connections.Size = new Size(446, 102);
                _lvw_connections.Top = _pan_standalone_server.Bottom + 5;
                // The server and file panels overlap in the same area, so bringing one to the
                // front chooses which credentials are entered.
                if (dh.DataHostType != DataHostType.File)
                {
                    _pan_server_info.BringToFront();
                }
                else
                {
                    _pan_file_info.BringToFront();
                }

                _pan_description.Visible = true;
                _pan_buttons.Visible = true;
            }
            else
            {
                _pan_description.Visible = false;
                _lbl_description.Text = "";
                _lbl_host_type.Text = "";
                _pan_server.Visible = false;
                _pan_buttons.Visible = false;
            }
        }

        /// <summary>
        /// Loads database schema into table combobox
        /// </summary>
        private void _cmb_connection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A real connection loads its tables; the blank and create entries fall through to the
            // else branch.
            Connection connectoin = _cmb_connection.SelectedItem as Connection;
            
            if (connectoin != null)
                LoadTables(connectoin);
            else
            {

                if (_cmb_connection.SelectedItem != null)
                {
                    // The create entry switches to the connections page and resets the index to
                    // -1, which re-enters this handler with a null item that does nothing.
                    if (_cmb_connection.SelectedItem.ToString().ToLowerInvariant().Contains("new connection"))
                    {
                        _nav_config.SelectedPage = _page_1;
                        _cmb_connection.SelectedIndex = -1;
                    }
                    // Any non-connection entry empties the table, mapping and cabinet-field
                    // combos.
                    _cmb_trigger_field.Items.Clear();
                    _cmb_trigger_field_map.Items.Clear();
                    _cmb_cabinet_fields.Items.Clear();
                    _cmb_cabinet_field_map.Items.Clear();
                    _cmb_table.Items.Clear();
                }
            }
        }
        /// <summary>
        /// Load schema of the selected table
        /// </summary>
        private void _cmb_table_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Items are schema DataTables added by LoadTables; both mapping combos receive the
                // same columns.
                DataTable table = _cmb_table.SelectedItem as DataTable;
                if (table != null)
                {
                    _cmb_trigger_field_map.Items.Clear();
                    _cmb_cabinet_field_map.Items.Clear();
                    foreach (DataColumn column in table.Columns)
                    {
                        _cmb_cabinet_field_map.Items.Add(column);
                        _cmb_trigger_field_map.Items.Add(column);
                    }
                }
            }
            catch
            {
            }
        }

        private void _rad_sql_CheckedChanged(object sender, EventArgs e)
        {

            // The SQL and selection panels overlap, so the checked radio button's panel is raised.
            // Both handlers run on each switch, and only the checked one acts.
            if (_rad_sql.Checked)
                _pan_sql.BringToFront();

        }

        private void _rad_selection_CheckedChanged(object sender, EventArgs e)
        {
            if (_rad_selection.Checked)
                _pan_selection.BringToFront();
        }
        #endregion


        #region IPlugin Members
        public PluginProperties PluginProperties
        {
            get
            {
                // A new properties object is built on every read.
                return new PluginProperties()
                {
                    Name = ProductSettings.ProductName + "iBridge - Setup Tool",
                    Description = "Cross Data Source Data Access Tool",
                    Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    Image = Properties.Resources.bridge,
                    Type = PluginType.AsynchronousDataManipulation,
                    HasUI = true,
                    MenuText = "iBridge",
                    PassKey =  SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "SECRET_PLACEHOLDER"),
                    GroupID = "{447813D6-1363-4C99-9108-A646B2D284FD}",
                    GroupName = "iBridge"
                };
            }
        }

        public string HostStartupPath
        {
            // Hosts can set the path, but only this class can read it.
            private get { return _hoststartuppath; }
            set { _hoststartuppath = value; }
        }

        #endregion
        #region IPluginWithUI Members

        public string UniqueID
        {
            // Fixed identifier string for this plugin.
            get { return "{D2B12CEF-1321-413e-A619-1700573EA387}"; }
        }

        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                // A new set is built on each call, listing six product types.
                HashSet<ProductType> products = new HashSet<ProductType>();
                products.Add(ProductType.CEMobileCoreProduct);
                products.Add(ProductType.ClientCoreProduct);
                products.Add(ProductType.DesktopCoreProduct);
                products.Add(ProductType.DesktopLiteProduct);
                products.Add(ProductType.ServerCoreProduct);
                products.Add(ProductType.ServerLiteProduct);
                return products;
            }
        }

        #endregion

        #region IDMSUIFunctions Members

        public DMSUIFunctionalities UISideFunctions
        {
            get
            {
                return _UISideFunctions;
            }
            set
            {
                _UISideFunctions = value;
            }
        }

        #endregion

        #region IPlugin Members


        public object CreateInstance()
        {
            // The new instance has no UISideFunctions; the host must assign it before the form
            // loads, because Configuration_Load reads every manager from it.
            return new BridgeForm();
        }

        #endregion

        private void _chk_cascade_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens before a cabinet has been selected.
            if (CurrentCabinet == null)
                return;

            Form frm = StateManager.ShowStatus(string.Format(CultureInfo.CurrentUICulture, "{0} Cascading on Cabinet {1}...", _chk_cascade.Checked ? "Enabling" : "Disabling" , CurrentCabinet.DisplayName));
            // Checking records a cascade for the cabinet and switches its bridged fields to
            // CascadeBridged; unchecking deletes the record and switches them back to AutoBridged.
            if(_chk_cascade.Checked)
            {
                CascadeManager.Add(new Cascade(CurrentCabinet.ID));
                SwitchFieldType(FieldType.CascadeBridged);
            }
            else
            {
                CascadeManager.Delete(CurrentCabinet.ID);
                SwitchFieldType(FieldType.AutoBridged);
            }
            frm.Close();
        }

        private void SwitchFieldType(FieldType fieldtype)
        {
            var manager = new FieldManager();
            // For each bridge of the current cabinet, every field matching that bridge's trigger
            // or target ID is retyped and saved; a field used by several bridges is saved once per
            // bridge.
            foreach(var bridge in BridgeManager.Get(CurrentCabinet.ID, 0, 0))
            {
                foreach(var field in CurrentCabinet.Fields)
                {
                    if(field.ID == bridge.TriggerID || field.ID == bridge.FieldID) 
                    {
                        var f = field;
                        f.Type = fieldtype;
                        manager.Edit(ref f, false);
                    }
                }
            }
        }
    }
}
