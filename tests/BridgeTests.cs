using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Bridge.Forms;
using SOLRIFEN.Bridge.Util;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>
    /// iBridge (003) as the program joins it: the form from the Modules menu (CreateInstance) and the
    /// intercepter on the host's save form, on a store of each test's own with a second database,
    /// Customers(Code, Name), as the other data host.
    /// </summary>
    public class BridgeTests : IDisposable
    {
        private readonly string database = TestSettings.NewDatabase("brg");
        private readonly string other = TestSettings.NewDatabase("brgx");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly IDataHost plugin = new SOLRIFEN.MySQL.HostManager();
        private readonly Collection<string> messages = new Collection<string>();
        private readonly DMSUIFunctionalities ui;
        private readonly ICabinet cabinet;

        public BridgeTests()
        {
            host.Initialize(Auth(database));
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(folder));
            CoreSingletonManager.CoreGlobals.Current_Resource_Manager = new ResourceManager();
            ((IPlugin)plugin).HostStartupPath = folder;
            ui = new DMSUIFunctionalities(null, host, new Collection<IPlugin> { (IPlugin)plugin, new BridgeManager() }, CoreSingletonManager.CoreGlobals.Current_User,
                Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            ((IDMSUIFunctions)ui.CurrentPlugins[1]).UISideFunctions = ui;
            Session.Current = ui;
            SOLRIFENMessage.Responder = (message, code) => { messages.Add(code + ":" + message); return DialogResult.Yes; };

            IDataHost customers = new SOLRIFEN.MySQL.HostManager();
            customers.Initialize(Auth(other));
            Assert.Equal(ResultType.Success, customers.SetupHost().Result);
            customers.ExecuteCommand("CREATE TABLE Customers (Code VARCHAR(10), Name VARCHAR(40))");
            customers.ExecuteCommand("INSERT INTO Customers VALUES ('C1', 'Acme'), ('C1', 'Acme Ltd'), ('C2', 'Bolt')");

            FieldManager fields = new FieldManager();
            cabinet = new CabinetManager().CreateCabinet(0, "Orders", "Orders", "", CabinetState.Public, true, DateTime.Now, 1, new Collection<IField>
            {
                fields.CreateField(0, 0, "CustomerCode", "Customer", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.ShortText, 10, ""),
                fields.CreateField(0, 0, "CustomerName", "Name", FieldType.Default, true, false, false, false, "", SOLRIFENDataType.ShortText, 40, "")
            });
            new CabinetManager().Add(ref cabinet, false);
        }

        public void Dispose()
        {
            SOLRIFENMessage.Responder = null;
            Session.Current = null;
            host.DropDatabase(other);
            host.DropDatabase(database);
            Directory.Delete(folder, true);
        }

        private static DataHostAuthentication Auth(string db)
        {
            return new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = db };
        }

        private Form Open()
        {
            BridgeForm form = (BridgeForm)new BridgeForm().CreateInstance();
            form.UISideFunctions = ui;
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>The form with its tables installed through SETUP, the connection to the other database added, on the page given.</summary>
        private Form OpenSetUp(string page)
        {
            Form form = Open();
            Find<Button>(form, "_btn_setup_bridge").PerformClick();
            new ConnectionManager { UISideFunctions = ui }.Add(new Connection("Crm", Auth(other), ((IPlugin)plugin).UniqueID));
            form.Close();
            form = Open();
            Find<KryptonNavigator>(form, "_nav_config").SelectedPage = Find<KryptonPage>(form, page);
            return form;
        }

        private IField Field(string name)
        {
            return new FieldManager().GetFields(cabinet.ID).Single(f => f.Name == name);
        }

        private static void Select(ComboBox combo, Func<object, bool> match)
        {
            combo.SelectedItem = combo.Items.Cast<object>().First(match);
        }

        /// <summary>Picks the cabinet and a trigger field and target field mapped to the Customers columns, and adds the bridge.</summary>
        private void AddSelectionBridge(Form form)
        {
            Find<ListView>(form, "_lvw_cabinet_list").Items[0].Selected = true;
            Select(Find<ComboBox>(form, "_cmb_connection"), c => c.ToString() == "Crm");
            Select(Find<ComboBox>(form, "_cmb_table"), t => ((DataTable)t).TableName.Equals("Customers", StringComparison.OrdinalIgnoreCase));
            Select(Find<ComboBox>(form, "_cmb_trigger_field"), f => ((IField)f).Name == "CustomerCode");
            Select(Find<ComboBox>(form, "_cmb_cabinet_fields"), f => ((IField)f).Name == "CustomerName");
            Select(Find<ComboBox>(form, "_cmb_trigger_field_map"), c => ((DataColumn)c).ColumnName == "Code");
            Select(Find<ComboBox>(form, "_cmb_cabinet_field_map"), c => ((DataColumn)c).ColumnName == "Name");
            Find<Button>(form, "_btn_add_bridge").PerformClick();
        }

        [Fact]
        public void SetupInstallsTheBridgeTables()
        {
            Form form = Open();
            Assert.False(Installed());
            Find<Button>(form, "_btn_setup_bridge").PerformClick();
            Assert.True(Installed());
            Assert.Contains("BRD08:Installation Successful!", messages);
        }

        private bool Installed()
        {
            Collection<DataTable> tables = new Collection<DataTable> { new DataTable("__BRG_Connection"), new DataTable("__BRG_Bridge"), new DataTable("__BRG_Cascade") };
            return host.CheckTables(ref tables).Result == ResultType.Success;
        }

        [Fact]
        public void ConnectionsAreTestedAddedAndRemoved()
        {
            Form form = OpenSetUp("_page_1");
            Find<TextBox>(form, "_txt_alias").Text = "Crm2";
            Find<TextBox>(form, "_txt_host").Text = TestSettings.Host;
            Find<TextBox>(form, "_txt_port").Text = "3306";
            Find<TextBox>(form, "_txt_database").Text = other;
            Find<TextBox>(form, "_txt_username").Text = TestSettings.User;
            Find<TextBox>(form, "_txt_password").Text = "wrong";
            Find<Button>(form, "_btn_test_connection").PerformClick();
            Assert.Equal(":Unable to established connection with the host.", messages.Last());

            Find<TextBox>(form, "_txt_password").Text = TestSettings.Password;
            Find<Button>(form, "_btn_add_connection").PerformClick();
            Assert.Equal("BRG78:Connection [Crm2] Successfully created", messages.Last());
            ConnectionManager connections = new ConnectionManager { UISideFunctions = ui };
            Assert.Equal(TestSettings.Password, connections.Get("Crm2").Authentication.Password);

            ListView list = Find<ListView>(form, "_lvw_connections");
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "Crm2").Selected = true;
            list.ContextMenuStrip.Items["_mnu_remove_selected_connection"].PerformClick();
            Assert.Equal(new[] { "Crm" }, connections.GetAll().Select(c => c.Alias));
            form.Close();
        }

        [Fact]
        public void AnEmptyHostListLeavesTheHostUnchosen()
        {
            Form form = (Form)new BridgeForm().CreateInstance();
            ((IDMSUIFunctions)form).UISideFunctions = new DMSUIFunctionalities(null, host, new Collection<IPlugin>(), ui.CurrentUser, ui.Managers, ui.GlobalPaths);
            form.Show();
            Application.DoEvents();
            Assert.Equal(-1, Find<ComboBox>(form, "_cmb_host").SelectedIndex);
            form.Close();
        }

        [Fact]
        public void BridgesAreDefinedByColumnsOrByQueryAndRemoved()
        {
            Form form = OpenSetUp("_page_2");
            AddSelectionBridge(form);
            BridgeManager bridges = new BridgeManager { UISideFunctions = ui };
            Assert.Equal("SELECT DISTINCT `Name` FROM `Customers` WHERE `Code` = '{0}';", bridges.Get(cabinet.ID, Field("CustomerName").ID, 0).Single().Query);
            foreach (string name in new[] { "CustomerCode", "CustomerName" })
            {
                Assert.Equal(FieldType.AutoBridged, Field(name).Type);
                Assert.Equal(bridges.UniqueID, Field(name).DefaultValue);
            }

            Find<RadioButton>(form, "_rad_sql").Checked = true;
            Select(Find<ComboBox>(form, "_cmb_connection"), c => c.ToString() == "Crm");
            Select(Find<ComboBox>(form, "_cmb_trigger_field"), f => ((IField)f).Name == "CustomerName");
            Select(Find<ComboBox>(form, "_cmb_cabinet_field_sql"), f => ((IField)f).Name == "CustomerCode");
            Find<TextBox>(form, "_txt_query").Text = "SELECT Code FROM Customers WHERE Name = '{0}'";
            Find<Button>(form, "_btn_add_bridge").PerformClick();
            Assert.Equal(2, bridges.Get(cabinet.ID, 0, 0).Count);

            ListView fields = Find<ListView>(form, "_lvw_cabinet_fields");
            fields.Items.Cast<ListViewItem>().Single(i => ((IField)i.Tag).Name == "CustomerCode").Selected = true;
            fields.ContextMenuStrip.Items["_mnu_remove_field"].PerformClick();
            Assert.Equal(Field("CustomerName").ID, bridges.Get(cabinet.ID, 0, 0).Single().FieldID);
            Assert.Equal(FieldType.Default, Field("CustomerCode").Type);
            fields.ContextMenuStrip.Items["_mnu_remove_all_fields"].PerformClick();
            Assert.Empty(bridges.Get(cabinet.ID, 0, 0));
            Assert.Equal(new object[] { FieldType.Default, "" }, new object[] { Field("CustomerName").Type, Field("CustomerName").DefaultValue });
            Assert.All(fields.Items.Cast<ListViewItem>(), i => Assert.Equal(System.Drawing.Color.Black, i.ForeColor));
            form.Close();
        }

        [Fact]
        public void CascadeIsSwitchedOnAndOffAndSurvivesTheNextBridge()
        {
            Form form = OpenSetUp("_page_2");
            Find<ListView>(form, "_lvw_cabinet_list").Items[0].Selected = true;
            CheckBox cascade = Find<CheckBox>(form, "_chk_cascade");
            CascadeManager cascades = new CascadeManager { UISideFunctions = ui };
            cascade.Checked = true;
            AddSelectionBridge(form);
            Assert.True(cascades.IsCascadeCabinet(cabinet.ID));
            Assert.Equal(FieldType.CascadeBridged, Field("CustomerName").Type);

            cascade.Checked = false;
            Assert.False(cascades.IsCascadeCabinet(cabinet.ID));
            Assert.Equal(FieldType.AutoBridged, Field("CustomerCode").Type);
            form.Close();
        }

        /// <summary>The save form as the program opens it, handed to the intercepters first.</summary>
        private Form SaveForm()
        {
            Form form = new SaveForm(new CabinetManager().Get(cabinet.ID, true), "", null, false);
            Session.Intercept(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void AtDataEntryTheBridgedFieldLooksItsValueUp()
        {
            AddSelectionBridge(OpenSetUp("_page_2"));
            Form form = SaveForm();
            KryptonTextBox code = Find<KryptonTextBox>(form, "__cnt_CustomerCode");
            code.Text = "C2";
            typeof(ButtonSpec).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(code.ButtonSpecs.Single(), new object[] { EventArgs.Empty });
            Assert.Equal("Bolt", Find<Control>(form, "__cnt_CustomerName").Text);
            // The lookup button stays in its text box: each input stands beside its own label.
            TableLayoutPanel layout = (TableLayoutPanel)code.Parent;
            foreach (Control input in layout.Controls.Cast<Control>().Where(c => c.Tag is IField))
            {
                Control label = layout.Controls.OfType<KryptonLabel>().Single(l => l.Text == ((IField)input.Tag).DisplayName);
                Assert.Equal(new TableLayoutPanelCellPosition(1, layout.GetPositionFromControl(label).Row), layout.GetPositionFromControl(input));
            }
            form.Close();
        }

        [Fact]
        public void OnACascadeCabinetTheTriggerChoiceFillsTheDependentList()
        {
            Form setup = OpenSetUp("_page_2");
            Find<ListView>(setup, "_lvw_cabinet_list").Items[0].Selected = true;
            Find<CheckBox>(setup, "_chk_cascade").Checked = true;
            AddSelectionBridge(setup);
            ICabinet orders = cabinet;
            new CabinetDynamicManager().Add(ref orders, new Collection<DataParameter> { new DataParameter("__DMSID", "D1"), new DataParameter("CustomerCode", "C1") });

            Form form = SaveForm();
            KryptonComboBox code = Find<KryptonComboBox>(form, "__cnt_CustomerCode");
            Assert.Equal(new[] { "C1" }, code.Items.Cast<string>());
            code.SelectedIndex = -1;
            code.SelectedIndex = 0;
            Assert.Equal(new[] { "Acme", "Acme Ltd" }, Find<KryptonComboBox>(form, "__cnt_CustomerName").Items.Cast<string>());
            form.Close();
        }
    }
}
