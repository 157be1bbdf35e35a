/*
 * Stores bridge definitions in the current host's __BRG_Bridge table and applies them to save
 * forms. Each definition links a trigger field to a target field in a cabinet, together with a
 * connection and a query. SetupForm scans the cabinet's fields tagged with this plugin's UniqueID.
 * Auto-bridged trigger fields can get a button whose click runs each bridge's query against the
 * trigger's text and writes the result into the target field. Cascade-bridged trigger combos
 * reload their target combos' lists when their selection changes. UISideFunctions must be assigned
 * before SetupForm, because its setter creates the ConnectionManager and CascadeManager that form
 * setup uses.
 */
using System;
using System.Globalization;
using SOLRIFEN.Shared;
using SOLRIFEN.Bridge.Properties;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Bridge.Util;
using SOLRIFEN.Shared.Security;
using SOLRIFEN.Core;
namespace SOLRIFEN.Bridge.Util
{
    /// <summary>
    /// One instance keeps the form, save form and cabinet of the last form it set up, and the event
    /// handlers read those later.
    /// </summary>
    public class BridgeManager : IPlugin, IFormIntercepter,IDMSUIFunctions
    {
        /// <summary>
        /// Pairs an auto-bridged trigger field with the text its control held when the form was set
        /// up. An instance rides in the button's Tag so that Button_Click knows which field was
        /// clicked.
        /// </summary>
        class TriggerFieldHelper
        {
            public IField TriggerField { get; set; }
            public Object Value { get; set; }

            public TriggerFieldHelper(IField field, Object value)
            {
                TriggerField = field;
                Value = value;
            }
        }
        private IStateManager StateManager;
        private SOLRIFEN.Shared.DMSUIFunctionalities _uside;
        private ICabinet m_cabinet;
        private ConnectionManager m_connectionmanager;
        private CascadeManager m_cascademanager;
        private DataHostAuthentication m_host;
        private IResourceManager m_resourcemanager;
        /// <summary>
        /// Cache of bridges for one cabinet. IsTriggerField fills it lazily, and SetupForm clears
        /// it at the end of each form.
        /// </summary>
        private Collection<Bridge> m_bridgesinsession;
        /// <summary>
        /// Name of the host table that holds one row per bridge.
        /// </summary>
        private readonly string BaseTable = "__BRG_Bridge";

        public BridgeManager()
        {
            
        }

        private ICabinet CurrentCabinet
        {
            get { return m_cabinet; }
            set
            {
                m_cabinet = value;
            }
        }

        private ConnectionManager ConnectionManager
        {
            get { return m_connectionmanager; }
            set { m_connectionmanager = value; }
        }

        private CascadeManager CascadeManager
        {
            get { return m_cascademanager; }
            set { m_cascademanager = value; }
        }

        private DataHostAuthentication SelectedHost
        {
            get { return m_host; }
            set { m_host = value; }
        }
        private IResourceManager ResourceManager
        {
            get { return m_resourcemanager; }
            set { m_resourcemanager = value; }
        }


        private Collection<Bridge> SessionBridges
        {
            get { return m_bridgesinsession; }
            set { m_bridgesinsession = value; }
        }
        /// <summary>
        /// Replaces any stored bridge that has the same cabinet, field and trigger ids with one new
        /// row built from the given bridge.
        /// </summary>
        public void Add(Bridge bridge)
        {
        
            DataTable _bridgeTable = new DataTable(BaseTable);
            _bridgeTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
            // GetSchema gives the empty table the stored table's columns, so the column names set
            // below must exist there.
            UISideFunctions.CurrentHost.GetSchema(ref _bridgeTable);

            DataRow _bridgeRow = _bridgeTable.NewRow();
            _bridgeRow["CabinetID"] = bridge.CabinetId;
            _bridgeRow["FieldID"] = bridge.FieldID;
            _bridgeRow["TriggerID"] = bridge.TriggerID;
            // The connection's serialized string is serialized again and stored as Base64 text;
            // Get and GetAll reverse both steps.
            _bridgeRow["Connection"] = Convert.ToBase64String(Serializer.Serialize<String>(bridge.Connection.Serialized));
            _bridgeRow["Query"] = bridge.Query;
            _bridgeTable.Rows.Add(_bridgeRow);
                     

            // The delete runs after the row is built and before the insert, so re-adding the same
            // bridge leaves a single row. It uses the bridge's own ids, so any id of zero or less
            // adds no condition to that delete.
            this.Delete(bridge.CabinetId, bridge.FieldID, bridge.TriggerID);
            UISideFunctions.CurrentHost.AddRecord(ref _bridgeTable);
        }

        /// <summary>
        /// Only ids above zero become equality conditions, so callers pass 0 for any id they don't
        /// want to filter on. With all three at zero, no condition is passed to DeleteRecord.
        /// </summary>
        public void Delete(int cabinetid, int fieldid, int triggerid)
        {
            
            Collection<SearchParameter> _parameters = new Collection<SearchParameter>();
            
            if (cabinetid > 0)
                _parameters.Add(new SearchParameter("CabinetID", cabinetid, ComparismType.Equal));

            if (fieldid > 0) 
                _parameters.Add(new SearchParameter("FieldID", fieldid, ComparismType.Equal));
            
            if(triggerid > 0) 
                _parameters.Add(new SearchParameter("TriggerID", triggerid, ComparismType.Equal));
           
            UISideFunctions.CurrentHost.DeleteRecord(BaseTable, _parameters); 
        }

        /// <summary>
        /// Reads bridges using the same positive-id filtering as Delete; for example, Get(7, 0, 12)
        /// asks for cabinet 7 and trigger 12 with any target field. Each Connection column is
        /// Base64-decoded, deserialized back to the connection string and wrapped in a Connection.
        /// The reader is closed after the last row.
        /// </summary>
        public Collection<Bridge> Get(int cabinetid, int fieldid, int triggerid)
        {

            IDataReader _reader = null;

            Collection<SearchParameter> _parameters = new Collection<SearchParameter>();
            if (cabinetid > 0) 
                _parameters.Add(new SearchParameter("CabinetID", cabinetid, ComparismType.Equal));


            if (fieldid > 0) 
                _parameters.Add(new SearchParameter("FieldID", fieldid, ComparismType.Equal));
            

            if (triggerid > 0) 
                _parameters.Add(new SearchParameter("TriggerID", triggerid, ComparismType.Equal));
            
            Collection<Bridge> _bridges = new Collection<Bridge>();
            UISideFunctions.CurrentHost.GetRecords(ref _reader, BaseTable, _parameters);
            while (_reader.Read())
            {
                
                byte[] _cnn = Convert.FromBase64String(_reader["Connection"].ToString());
                String _serializedCnn = Serializer.Deserialize<String>(_cnn);

                Bridge _bridge = new Bridge(Convert.ToInt32(_reader["CabinetID"]),
                                            Convert.ToInt32(_reader["FieldID"]),
                                            Convert.ToInt32(_reader["TriggerID"]),
                                            new Connection(_serializedCnn),
                                            _reader["Query"].ToString());
                _bridges.Add(_bridge);
            }
            _reader.Close();
            return _bridges;
        }

        /// <summary>
        /// Decodes rows the same way as Get, but passes no conditions to GetRecords.
        /// </summary>
        public Collection<Bridge> GetAll()
        {
            IDataReader _reader = null;
            Collection<Bridge> _bridges = new Collection<Bridge>();
            UISideFunctions.CurrentHost.GetRecords(ref _reader, BaseTable);

            while (_reader.Read())
            {
                byte[] _cnn = Convert.FromBase64String(_reader["Connection"].ToString());
                String _serializedCnn = Serializer.Deserialize<String>(_cnn);

                Bridge _bridge = new Bridge(Convert.ToInt32(_reader["CabinetID"]),
                                            Convert.ToInt32(_reader["FieldID"]),
                                            Convert.ToInt32(_reader["TriggerID"]),
                                            new Connection(_serializedCnn),
                                            _reader["Query"].ToString());
                _bridges.Add(_bridge);
            }
            _reader.Close();
            return _bridges;
        }

        /// <summary>
        /// Answers from the SessionBridges cache, which is loaded with every bridge of the given
        /// cabinet whenever it is empty. A field counts as a trigger when any cached bridge names
        /// it as TriggerID. The cache is not keyed by cabinet, so it depends on SetupForm clearing
        /// it after each form. A cabinet with no bridges leaves the cache empty, so the lookup
        /// repeats on every call.
        /// </summary>
        public Boolean IsTriggerField(int cabinetid, int fieldid)
        {
            if (this.SessionBridges == null)
                SessionBridges = new Collection<Bridge>();
            if (this.SessionBridges.Count <= 0)
                this.SessionBridges = Get(cabinetid, 0, 0);
            foreach (Bridge _bridge in this.SessionBridges)
            {
                if (_bridge.TriggerID == fieldid)
                    return true;
            }
            
            return false;
        }

        private TriggerFieldHelper TriggerField { get; set; }

        private ICabinet Cabinet { get; set; }

        private Form Form { get; set; }

        private ISaveForm SaveForm { get; set; }
        
        /// <summary>
        /// Builds a new descriptor on each read; HasUI is false and the version comes from the
        /// running assembly.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                return new PluginProperties()
                {
                    Name = ProductSettings.ProductName + "iBridge - Data Access Tool",
                    Description = "Cross Data Source Data Access Tool",
                    Version = Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author = ProductSettings.ProductCompany,
                    Image = Resources.bridge,
                    Type = PluginType.Interface,
                    HasUI = false,
                    MenuText = "",
                    PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "KEY_PLACEHOLDER"),
                    GroupID = "{447813D6-1363-4C99-9108-A646B2D284FD}",
                    GroupName = "iBridge"
                };
            }
        }

        public string HostStartupPath { private get; set; }

        

        /// <summary>
        /// Fixed id that SetupForm compares with each field's DefaultValue to pick the fields this
        /// plugin handles.
        /// </summary>
        public string UniqueID
        {
            get { return "{1E52C47E-23A4-4579-9C29-0DA5C7E32A54}"; }
        }

        /// <summary>
        /// A new set of six product types is returned on every read.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                return new HashSet<ProductType>
                {
                    ProductType.Personal,
                    ProductType.Professional,
                    ProductType.Launcher,
                    ProductType.Enterprise,
                    ProductType.WorkFlow,
                    ProductType.Free
                };
            }
        }

        /// <summary>
        /// Forms that aren't ISaveForm are ignored. Otherwise the method records the form and
        /// cabinet for the later event handlers, then wires up the trigger fields among those whose
        /// DefaultValue equals UniqueID. Controls are looked up by the name "__cnt_" plus the field
        /// name, and a field without such a control is skipped.
        /// </summary>
        public void SetupForm(Form form)
        {
            ISaveForm _form = form as ISaveForm;

            if (_form == null) return;

            
            Form = form;
            SaveForm = _form;
            Cabinet = _form.Cabinet;
            Control _control = null; 
            if (Cabinet != null)
            {
                int position = 0;
                foreach (IField _field in Cabinet.Fields)
                {
                    // The DefaultValue text marks which plugin owns the field; fields belonging to
                    // other plugins still advance position.
                    if (_field.DefaultValue.ToString() == this.UniqueID)
                    {
                        if (_field.Type == FieldType.AutoBridged)
                        {
                            if (IsTriggerField(Cabinet.ID, _field.ID))
                            {
                                TriggerFieldHelper _helper = new TriggerFieldHelper(_field, null);
                                _control = _form.ControlsPanel.Controls["__cnt_" + _field.Name];
                                if (_control != null)
                                {
                                    // Captures the text shown when the form opens, whereas
                                    // GetFieldValue reads the control's live text instead.
                                    _helper.Value = _control.Text;
                                    // The button is added only when the control is a contained
                                    // input control, and then only to whichever of the four
                                    // Krypton types it turns out to be.
                                    IContainedInputControl _secret = _control as IContainedInputControl;
                                    if (_secret != null)
                                    {
                                        ButtonSpecAny _button = new ButtonSpecAny()
                                        {
                                            Style = PaletteButtonStyle.Standalone, 
                                            Type = PaletteButtonSpecStyle.Next
                                        };

                                        _button.Click += new EventHandler(Button_Click);
                                        // Button_Click uses the helper in Tag to find the bridges
                                        // to run.
                                        _button.Tag = _helper;
                                        
                                        KryptonTextBox _text = _control as KryptonTextBox;
                                        KryptonDateTimePicker _datetimepicker = _control as KryptonDateTimePicker;
                                        KryptonMaskedTextBox _mask = _control as KryptonMaskedTextBox;
                                        KryptonComboBox _combo = _control as KryptonComboBox;

                                        if (_text != null) _text.ButtonSpecs.Add(_button);
                                        if (_datetimepicker != null) _datetimepicker.ButtonSpecs.Add(_button);
                                        if (_mask != null) _mask.ButtonSpecs.Add(_button);
                                        if (_combo != null) _combo.ButtonSpecs.Add(_button);

                                    }
                                    
                                }
                            }
                            
                        }
                        else if (_field.Type == FieldType.CascadeBridged)
                        {
                            if (IsTriggerField(Cabinet.ID, _field.ID))
                            {
                             
                                _control = _form.ControlsPanel.Controls["__cnt_" + _field.Name];
                                if (_control != null)
                                {
                                    KryptonComboBox _combo = _control as KryptonComboBox;

                                    // The initial distinct-value list loads only when this field
                                    // is first in Cabinet.Fields (position 0) and its cabinet is a
                                    // cascade cabinet. It reads from the cabinet's own table on
                                    // the core's current host, not from the bridge connection.
                                    // Later combos get their lists through GetFieldCascadeList.
                                    if (CascadeManager.IsCascadeCabinet(_field.CabinetID) && position == 0)                                  
                                        LoadComboBoxList(String.Format(CultureInfo.InvariantCulture, "SELECT DISTINCT `{0}` FROM `{1}`", _field.Name, Cabinet.Name), _combo, CoreSingletonManager.CoreGlobals.Current_Host);
                                    // Each selection change on a trigger combo reloads the combos
                                    // that it feeds.
                                    _combo.SelectedIndexChanged += new EventHandler(Combo_TextChanged);
                                }
                            }
                        }
                    }
                    // Counts every field, matched or not, so position equals the field's index in
                    // Cabinet.Fields.
                    position++;
                }
                // Clearing the cache makes the next form reload bridges for its own cabinet.
                if(SessionBridges != null)SessionBridges.Clear();   
            }
            
        }

        /// <summary>
        /// Relies on the combo's Tag holding its IField. Nothing happens unless that field's
        /// cabinet is a cascade cabinet.
        /// </summary>
        private void Combo_TextChanged(object sender, EventArgs e)
        {
            IField _field = (sender as KryptonComboBox).Tag as IField;
            if (CascadeManager.IsCascadeCabinet(_field.CabinetID))
            {
                GetFieldCascadeList(_field);
            }
        }

        /// <summary>
        /// Does the same work as Combo_TextChanged, for a combo that loses focus.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            IField _field = (sender as KryptonComboBox).Tag as IField;
            if (CascadeManager.IsCascadeCabinet(_field.CabinetID))
            {
                GetFieldCascadeList(_field);
            }
        }

        /// <summary>
        /// Replaces the combo's items with the first column of each row the query returns, and uses
        /// the same values as the auto-complete list. A null reader leaves the combo empty. When
        /// exactly one value comes back it is selected, which raises SelectedIndexChanged. If
        /// SetupForm wired that combo, the choice then flows on to fill its own targets.
        /// </summary>
        private void LoadComboBoxList(string query, KryptonComboBox _combo, IDataHost host)
        {
            _combo.Items.Clear();
            _combo.Text = "";
            AutoCompleteStringCollection _comboboxautocomplete = new AutoCompleteStringCollection();

            IDataReader _reader = null;
            Collection<string> _list = new Collection<string>();

            host.ExecuteCommand(query, ref _reader);

            if (_reader != null)
            {
                while (_reader.Read())
                    _list.Add(_reader[0].ToString());

                _reader.Close();
            }

            if (_list.Count > 0)
                foreach (string _item in _list)
                {
                    _combo.Items.Add(_item);
                    _comboboxautocomplete.Add(_item);
                }

            _combo.DropDownStyle = ComboBoxStyle.DropDown;
            _combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            _combo.AutoCompleteSource = AutoCompleteSource.ListItems;
            _combo.AutoCompleteCustomSource = _comboboxautocomplete;

            if (_combo.Items.Count == 1)
                _combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. Null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs every bridge in the current cabinet whose trigger is the given field. For each one,
        /// the target field is found by FieldID and the bridge's data host is obtained. The parent
        /// combo's text, quote-escaped, goes into the {0} slot of the bridge's query, and the rows
        /// returned become the target combo's list. The inner break stops at the first field with
        /// that id.
        /// </summary>
        private void GetFieldCascadeList(IField xfield)
        {
            foreach (Bridge _bridge in this.Get(this.Cabinet.ID, 0, xfield.ID))
            {
                foreach (IField _field in Cabinet.Fields)
                {
                    if (_field.ID == _bridge.FieldID)
                    {
                        IDataHost _host = GetHost(_bridge.Connection);
                        Panel _panel = SaveForm.ControlsPanel as Panel;
                        KryptonComboBox parentfield = _panel.Controls["__cnt_" + xfield.Name] as KryptonComboBox;
                        KryptonComboBox fieldtopopulate = _panel.Controls["__cnt_" + _field.Name] as KryptonComboBox;
                        String query = String.Format(_bridge.Query, EscapeSqlValue(parentfield.Text));
                        LoadComboBoxList(query, fieldtopopulate, _host);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills one target field for an auto-bridged trigger. The trigger control's current text
        /// is escaped into the {0} slot of the bridge query, and the host hands back an object
        /// through ExecuteCommand. The target control then shows that object's text, or an empty
        /// string when it is null.
        /// </summary>
        private void GetFieldValue(Bridge _bridge, TriggerFieldHelper triggerFieldHelper)
        {
            foreach (IField _field in Cabinet.Fields)
            {
                if (_field.ID == _bridge.FieldID)
                {
                    IDataHost _host = GetHost(_bridge.Connection);
                    Panel _panel = SaveForm.ControlsPanel as Panel;
                    Object _connectiondata = null;
                    Control _source = _panel.Controls["__cnt_" + triggerFieldHelper.TriggerField.Name];
                    string _sql = String.Format(_bridge.Query, EscapeSqlValue(_source.Text));
                     _host.ExecuteCommand(_sql, ref _connectiondata);
                    Control _target = _panel.Controls["__cnt_" + _field.Name];

                    _target.Text = (_connectiondata == null) ? "" : _connectiondata.ToString();

                    break;
                }
            }
        }

        /// <summary>
        /// Finds the loaded plugin whose UniqueID matches the connection's, and initializes it with
        /// the connection's authentication before returning it as a data host. Returns null when no
        /// plugin matches. Every call initializes the matched plugin again.
        /// </summary>
        private IDataHost GetHost(Connection connection)
        {
            IDataHost _host = null;
            foreach (IPlugin _plugin in UISideFunctions.CurrentPlugins)
            {
                if (_plugin.UniqueID == connection.UniqueID)
                {
                    _host = _plugin as IDataHost;
                    _host.Initialize(connection.Authentication);
                    break;
                }
            }

            return _host;
        }

        /// <summary>
        /// Builds fresh managers and hands each the current UI functions through its
        /// IDMSUIFunctions interface. This runs on every assignment of UISideFunctions, so earlier
        /// manager instances are replaced.
        /// </summary>
        private void InitializeManagers()
        {
            

            //------------------------------------------------------------------
            // Initialize Connection Manager
            ConnectionManager = new ConnectionManager();
            IDMSUIFunctions _cnnmanager = ConnectionManager;
            _cnnmanager.UISideFunctions = UISideFunctions;

            //------------------------------------------------------------------
            // Initialize Cascade Manager
            CascadeManager = new CascadeManager();
            IDMSUIFunctions _cascademanager = CascadeManager;
            _cascademanager.UISideFunctions = UISideFunctions;
        }

        /// <summary>
        /// Runs every bridge triggered by the clicked button's field, calling GetFieldValue once
        /// per bridge, so one trigger can fill several targets. A button without a
        /// TriggerFieldHelper in its Tag does nothing.
        /// </summary>
        void Button_Click(object sender, EventArgs e)
        {
            ButtonSpecAny _button = sender as ButtonSpecAny;
            TriggerFieldHelper triggerFieldHelper = _button.Tag as TriggerFieldHelper;
            if (triggerFieldHelper != null)
            {
                
                
                foreach (Bridge _bridge in this.Get(Cabinet.ID, 0, (triggerFieldHelper.TriggerField as IField).ID))
                {
                    GetFieldValue(_bridge, triggerFieldHelper);
                }
            }

          
        }
        /// <summary>
        /// Setting this also rebuilds the managers, so it must happen before SetupForm, which calls
        /// CascadeManager.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions
        {
            get
            {
                return _uside;
            }
            set
            {
                _uside = value;
                InitializeManagers();
            }
        }
    }
}
