namespace SOLRIFEN.Bridge.Forms
{
    partial class BridgeForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BridgeForm));
            this._ctm_fields = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_remove_field = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_remove_all_fields = new System.Windows.Forms.ToolStripMenuItem();
            this._erp_error = new System.Windows.Forms.ErrorProvider(this.components);
            this._sts_status = new System.Windows.Forms.StatusStrip();
            this._tsl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonPanel1 = new SOLRIFEN.Components.Toolkit.KryptonPanel();
            this._nav_config = new SOLRIFEN.Components.Navigator.KryptonNavigator();
            this._page_1 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this._pan_connection = new System.Windows.Forms.Panel();
            this._pan_buttons = new System.Windows.Forms.Panel();
            this._btn_remove_connection = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_add_connection = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._pan_standalone_server = new System.Windows.Forms.Panel();
            this._pan_description = new System.Windows.Forms.Panel();
            this._txt_alias = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._lbl_alias = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel17 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_description = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel19 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_host_type = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_host = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonLabel21 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_server = new System.Windows.Forms.Panel();
            this._btn_test_connection = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._pan_server_info = new System.Windows.Forms.Panel();
            this._txt_port = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel10 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_database = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_host = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel16 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_username = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._txt_password = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel12 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel13 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_file_info = new System.Windows.Forms.Panel();
            this._txt_file_username = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._txt_file_password = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel9 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_database_file = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_open_database_file = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this._lbl_db = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this._lvw_connections = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this._ctm_connection = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_remove_selected_connection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_remove_all_connections = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonHeader1 = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this._page_2 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this._pan_fields = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._chk_cascade = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this._lbl_current_cabinet = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this._lvw_cabinet_fields = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.kryptonHeader7 = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this._lvw_cabinet_list = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.kryptonHeader6 = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this._grp_settings = new System.Windows.Forms.GroupBox();
            this.kryptonLabel14 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_trigger_field = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._btn_reset = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_add_bridge = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.kryptonLabel7 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._rad_sql = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._rad_selection = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._cmb_connection = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonLabel8 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_selection = new System.Windows.Forms.Panel();
            this._cmb_table = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._cmb_trigger_field_map = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._cmb_cabinet_field_map = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._cmb_cabinet_fields = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonLabel6 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_sql = new System.Windows.Forms.Panel();
            this._cmb_cabinet_field_sql = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonLabel15 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_query = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_test = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this._pan_setup = new System.Windows.Forms.Panel();
            this._btn_cancel = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._lbl_header = new System.Windows.Forms.Label();
            this._btn_setup_bridge = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._lbl_info = new System.Windows.Forms.Label();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this._ctm_fields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).BeginInit();
            this._sts_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nav_config)).BeginInit();
            this._nav_config.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._page_1)).BeginInit();
            this._page_1.SuspendLayout();
            this._pan_connection.SuspendLayout();
            this._pan_buttons.SuspendLayout();
            this._pan_standalone_server.SuspendLayout();
            this._pan_description.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_host)).BeginInit();
            this._pan_server.SuspendLayout();
            this._pan_server_info.SuspendLayout();
            this._pan_file_info.SuspendLayout();
            this.panel4.SuspendLayout();
            this._ctm_connection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._page_2)).BeginInit();
            this._page_2.SuspendLayout();
            this._pan_fields.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this._grp_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_trigger_field)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_connection)).BeginInit();
            this._pan_selection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_trigger_field_map)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet_field_map)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet_fields)).BeginInit();
            this._pan_sql.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet_field_sql)).BeginInit();
            this._pan_setup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ctm_fields
            // 
            this._ctm_fields.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_fields.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_remove_field,
            this.toolStripSeparator1,
            this._mnu_remove_all_fields});
            this._ctm_fields.Name = "contextMenuStrip1";
            this._ctm_fields.Size = new System.Drawing.Size(193, 54);
            // 
            // _mnu_remove_field
            // 
            this._mnu_remove_field.Name = "_mnu_remove_field";
            this._mnu_remove_field.Size = new System.Drawing.Size(192, 22);
            this._mnu_remove_field.Text = "Remove Brige Settings";
            this._mnu_remove_field.Click += new System.EventHandler(this._mnu_remove_field_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // _mnu_remove_all_fields
            // 
            this._mnu_remove_all_fields.Name = "_mnu_remove_all_fields";
            this._mnu_remove_all_fields.Size = new System.Drawing.Size(192, 22);
            this._mnu_remove_all_fields.Text = "Remove All Settings";
            this._mnu_remove_all_fields.Visible = false;
            this._mnu_remove_all_fields.Click += new System.EventHandler(this._mnu_remove_all_fields_Click);
            // 
            // _erp_error
            // 
            this._erp_error.ContainerControl = this;
            // 
            // _sts_status
            // 
            this._sts_status.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._sts_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsl_status});
            this._sts_status.Location = new System.Drawing.Point(0, 524);
            this._sts_status.Name = "_sts_status";
            this._sts_status.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this._sts_status.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this._sts_status.Size = new System.Drawing.Size(633, 22);
            this._sts_status.TabIndex = 18;
            this._sts_status.Text = "statusStrip1";
            // 
            // _tsl_status
            // 
            this._tsl_status.Margin = new System.Windows.Forms.Padding(0, 3, 50, 2);
            this._tsl_status.Name = "_tsl_status";
            this._tsl_status.Size = new System.Drawing.Size(45, 17);
            this._tsl_status.Text = "Ready..";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._nav_config);
            this.kryptonPanel1.Controls.Add(this._pan_setup);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 54);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(633, 470);
            this.kryptonPanel1.TabIndex = 19;
            // 
            // _nav_config
            // 
            this._nav_config.Button.ButtonDisplayLogic = SOLRIFEN.Components.Navigator.ButtonDisplayLogic.None;
            this._nav_config.Button.CloseButtonAction = SOLRIFEN.Components.Navigator.CloseButtonAction.None;
            this._nav_config.Button.CloseButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Hide;
            this._nav_config.Button.ContextButtonAction = SOLRIFEN.Components.Navigator.ContextButtonAction.SelectPage;
            this._nav_config.Button.ContextButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Logic;
            this._nav_config.Button.ContextMenuMapImage = SOLRIFEN.Components.Navigator.MapKryptonPageImage.Small;
            this._nav_config.Button.ContextMenuMapText = SOLRIFEN.Components.Navigator.MapKryptonPageText.TextTitle;
            this._nav_config.Button.NextButtonAction = SOLRIFEN.Components.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._nav_config.Button.NextButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Logic;
            this._nav_config.Button.PreviousButtonAction = SOLRIFEN.Components.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._nav_config.Button.PreviousButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Logic;
            this._nav_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this._nav_config.Location = new System.Drawing.Point(0, 0);
            this._nav_config.Name = "_nav_config";
            this._nav_config.NavigatorMode = SOLRIFEN.Components.Navigator.NavigatorMode.BarTabGroup;
            this._nav_config.Pages.AddRange(new SOLRIFEN.Components.Navigator.KryptonPage[] {
            this._page_2,
            this._page_1});
            this._nav_config.SelectedIndex = 0;
            this._nav_config.Size = new System.Drawing.Size(633, 470);
            this._nav_config.TabIndex = 45;
            this._nav_config.Text = "kryptonNavigator1";
            // 
            // _page_1
            // 
            this._page_1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._page_1.Controls.Add(this._pan_connection);
            this._page_1.Flags = 65534;
            this._page_1.LastVisibleSet = true;
            this._page_1.MinimumSize = new System.Drawing.Size(50, 50);
            this._page_1.Name = "_page_1";
            this._page_1.Size = new System.Drawing.Size(631, 444);
            this._page_1.Text = "Setup Connections";
            this._page_1.ToolTipTitle = "Page ToolTip";
            this._page_1.UniqueName = "38F3EC99BC2B4AF038F3EC99BC2B4AF0";
            // 
            // _pan_connection
            // 
            this._pan_connection.Controls.Add(this._pan_buttons);
            this._pan_connection.Controls.Add(this._pan_standalone_server);
            this._pan_connection.Controls.Add(this.panel4);
            this._pan_connection.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_connection.Location = new System.Drawing.Point(0, 0);
            this._pan_connection.Name = "_pan_connection";
            this._pan_connection.Size = new System.Drawing.Size(631, 444);
            this._pan_connection.TabIndex = 41;
            // 
            // _pan_buttons
            // 
            this._pan_buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_buttons.Controls.Add(this._btn_remove_connection);
            this._pan_buttons.Controls.Add(this._btn_add_connection);
            this._pan_buttons.Location = new System.Drawing.Point(210, 373);
            this._pan_buttons.Name = "_pan_buttons";
            this._pan_buttons.Size = new System.Drawing.Size(407, 61);
            this._pan_buttons.TabIndex = 44;
            // 
            // _btn_remove_connection
            // 
            this._btn_remove_connection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_remove_connection.Location = new System.Drawing.Point(326, 13);
            this._btn_remove_connection.Name = "_btn_remove_connection";
            this._btn_remove_connection.Size = new System.Drawing.Size(78, 35);
            this._btn_remove_connection.TabIndex = 38;
            this._btn_remove_connection.Values.Text = "Remove";
            this._btn_remove_connection.Click += new System.EventHandler(this._btn_remove_connection_Click);
            // 
            // _btn_add_connection
            // 
            this._btn_add_connection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_add_connection.Location = new System.Drawing.Point(241, 13);
            this._btn_add_connection.Name = "_btn_add_connection";
            this._btn_add_connection.Size = new System.Drawing.Size(79, 35);
            this._btn_add_connection.TabIndex = 35;
            this._btn_add_connection.Values.Text = "Add";
            this._btn_add_connection.Click += new System.EventHandler(this._btn_add_connection_Click);
            // 
            // _pan_standalone_server
            // 
            this._pan_standalone_server.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_standalone_server.Controls.Add(this._pan_description);
            this._pan_standalone_server.Controls.Add(this._cmb_host);
            this._pan_standalone_server.Controls.Add(this.kryptonLabel21);
            this._pan_standalone_server.Controls.Add(this._pan_server);
            this._pan_standalone_server.Controls.Add(this.panel5);
            this._pan_standalone_server.Location = new System.Drawing.Point(207, 5);
            this._pan_standalone_server.Name = "_pan_standalone_server";
            this._pan_standalone_server.Size = new System.Drawing.Size(413, 436);
            this._pan_standalone_server.TabIndex = 43;
            // 
            // _pan_description
            // 
            this._pan_description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_description.Controls.Add(this._txt_alias);
            this._pan_description.Controls.Add(this._lbl_alias);
            this._pan_description.Controls.Add(this.kryptonLabel17);
            this._pan_description.Controls.Add(this._lbl_description);
            this._pan_description.Controls.Add(this.kryptonLabel19);
            this._pan_description.Controls.Add(this._lbl_host_type);
            this._pan_description.Location = new System.Drawing.Point(3, 25);
            this._pan_description.Name = "_pan_description";
            this._pan_description.Size = new System.Drawing.Size(407, 74);
            this._pan_description.TabIndex = 37;
            this._pan_description.Visible = false;
            // 
            // _txt_alias
            // 
            this._txt_alias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_alias.Location = new System.Drawing.Point(91, 53);
            this._txt_alias.Name = "_txt_alias";
            this._txt_alias.Size = new System.Drawing.Size(314, 20);
            this._txt_alias.TabIndex = 39;
            // 
            // _lbl_alias
            // 
            this._lbl_alias.Location = new System.Drawing.Point(3, 53);
            this._lbl_alias.Name = "_lbl_alias";
            this._lbl_alias.Size = new System.Drawing.Size(84, 19);
            this._lbl_alias.TabIndex = 40;
            this._lbl_alias.Values.Text = "Save As (Alias)";
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.Location = new System.Drawing.Point(3, 6);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Size = new System.Drawing.Size(35, 19);
            this.kryptonLabel17.TabIndex = 35;
            this.kryptonLabel17.Values.Text = "Type";
            // 
            // _lbl_description
            // 
            this._lbl_description.AutoSize = false;
            this._lbl_description.Location = new System.Drawing.Point(85, 28);
            this._lbl_description.Name = "_lbl_description";
            this._lbl_description.Size = new System.Drawing.Size(277, 20);
            this._lbl_description.TabIndex = 31;
            this._lbl_description.Values.Text = "";
            // 
            // kryptonLabel19
            // 
            this.kryptonLabel19.Location = new System.Drawing.Point(2, 28);
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.Size = new System.Drawing.Size(69, 19);
            this.kryptonLabel19.TabIndex = 30;
            this.kryptonLabel19.Values.Text = "Description";
            // 
            // _lbl_host_type
            // 
            this._lbl_host_type.AutoSize = false;
            this._lbl_host_type.Location = new System.Drawing.Point(85, 5);
            this._lbl_host_type.Name = "_lbl_host_type";
            this._lbl_host_type.Size = new System.Drawing.Size(276, 20);
            this._lbl_host_type.TabIndex = 29;
            this._lbl_host_type.Values.Text = "";
            // 
            // _cmb_host
            // 
            this._cmb_host.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_host.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_host.DropDownWidth = 335;
            this._cmb_host.Location = new System.Drawing.Point(95, 3);
            this._cmb_host.Name = "_cmb_host";
            this._cmb_host.Size = new System.Drawing.Size(314, 21);
            this._cmb_host.TabIndex = 34;
            this._cmb_host.SelectedIndexChanged += new System.EventHandler(this._cmb_host_SelectedIndexChanged);
            // 
            // kryptonLabel21
            // 
            this.kryptonLabel21.Location = new System.Drawing.Point(5, 6);
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.Size = new System.Drawing.Size(84, 19);
            this.kryptonLabel21.TabIndex = 28;
            this.kryptonLabel21.Values.Text = "Host Manager";
            // 
            // _pan_server
            // 
            this._pan_server.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_server.Controls.Add(this._btn_test_connection);
            this._pan_server.Controls.Add(this._pan_server_info);
            this._pan_server.Controls.Add(this._pan_file_info);
            this._pan_server.Location = new System.Drawing.Point(2, 101);
            this._pan_server.Name = "_pan_server";
            this._pan_server.Size = new System.Drawing.Size(408, 134);
            this._pan_server.TabIndex = 36;
            this._pan_server.Visible = false;
            // 
            // _btn_test_connection
            // 
            this._btn_test_connection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_test_connection.Location = new System.Drawing.Point(275, 0);
            this._btn_test_connection.Name = "_btn_test_connection";
            this._btn_test_connection.Size = new System.Drawing.Size(130, 128);
            this._btn_test_connection.TabIndex = 32;
            this._btn_test_connection.Values.Text = "TEST CONNECTION";
            this._btn_test_connection.Click += new System.EventHandler(this._btn_test_connection_Click);
            // 
            // _pan_server_info
            // 
            this._pan_server_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_server_info.Controls.Add(this._txt_port);
            this._pan_server_info.Controls.Add(this.kryptonLabel10);
            this._pan_server_info.Controls.Add(this._txt_database);
            this._pan_server_info.Controls.Add(this.kryptonLabel11);
            this._pan_server_info.Controls.Add(this._txt_host);
            this._pan_server_info.Controls.Add(this.kryptonLabel16);
            this._pan_server_info.Controls.Add(this._txt_username);
            this._pan_server_info.Controls.Add(this._txt_password);
            this._pan_server_info.Controls.Add(this.kryptonLabel12);
            this._pan_server_info.Controls.Add(this.kryptonLabel13);
            this._pan_server_info.Location = new System.Drawing.Point(4, 4);
            this._pan_server_info.Name = "_pan_server_info";
            this._pan_server_info.Size = new System.Drawing.Size(265, 127);
            this._pan_server_info.TabIndex = 33;
            // 
            // _txt_port
            // 
            this._txt_port.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_port.Location = new System.Drawing.Point(88, 106);
            this._txt_port.Name = "_txt_port";
            this._txt_port.Size = new System.Drawing.Size(177, 20);
            this._txt_port.TabIndex = 30;
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(0, 108);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(32, 19);
            this.kryptonLabel10.TabIndex = 31;
            this.kryptonLabel10.Values.Text = "Port";
            // 
            // _txt_database
            // 
            this._txt_database.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_database.Location = new System.Drawing.Point(89, 80);
            this._txt_database.Name = "_txt_database";
            this._txt_database.Size = new System.Drawing.Size(177, 20);
            this._txt_database.TabIndex = 28;
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(1, 82);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(58, 19);
            this.kryptonLabel11.TabIndex = 29;
            this.kryptonLabel11.Values.Text = "Database";
            // 
            // _txt_host
            // 
            this._txt_host.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_host.Location = new System.Drawing.Point(88, 3);
            this._txt_host.Name = "_txt_host";
            this._txt_host.Size = new System.Drawing.Size(177, 20);
            this._txt_host.TabIndex = 20;
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.Location = new System.Drawing.Point(-1, 5);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Size = new System.Drawing.Size(68, 19);
            this.kryptonLabel16.TabIndex = 23;
            this.kryptonLabel16.Values.Text = "Host Name";
            // 
            // _txt_username
            // 
            this._txt_username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_username.Location = new System.Drawing.Point(88, 29);
            this._txt_username.Name = "_txt_username";
            this._txt_username.Size = new System.Drawing.Size(177, 20);
            this._txt_username.TabIndex = 21;
            // 
            // _txt_password
            // 
            this._txt_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_password.Location = new System.Drawing.Point(88, 55);
            this._txt_password.Name = "_txt_password";
            this._txt_password.PasswordChar = '*';
            this._txt_password.Size = new System.Drawing.Size(177, 20);
            this._txt_password.TabIndex = 22;
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(-1, 56);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(59, 19);
            this.kryptonLabel12.TabIndex = 25;
            this.kryptonLabel12.Values.Text = "Password";
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.Location = new System.Drawing.Point(0, 30);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Size = new System.Drawing.Size(62, 19);
            this.kryptonLabel13.TabIndex = 24;
            this.kryptonLabel13.Values.Text = "Username";
            // 
            // _pan_file_info
            // 
            this._pan_file_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_file_info.Controls.Add(this._txt_file_username);
            this._pan_file_info.Controls.Add(this._txt_file_password);
            this._pan_file_info.Controls.Add(this.kryptonLabel4);
            this._pan_file_info.Controls.Add(this.kryptonLabel9);
            this._pan_file_info.Controls.Add(this._txt_database_file);
            this._pan_file_info.Controls.Add(this._lbl_db);
            this._pan_file_info.Location = new System.Drawing.Point(4, 3);
            this._pan_file_info.Name = "_pan_file_info";
            this._pan_file_info.Size = new System.Drawing.Size(265, 131);
            this._pan_file_info.TabIndex = 34;
            // 
            // _txt_file_username
            // 
            this._txt_file_username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_file_username.Location = new System.Drawing.Point(88, 29);
            this._txt_file_username.Name = "_txt_file_username";
            this._txt_file_username.Size = new System.Drawing.Size(177, 20);
            this._txt_file_username.TabIndex = 28;
            // 
            // _txt_file_password
            // 
            this._txt_file_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_file_password.Location = new System.Drawing.Point(88, 55);
            this._txt_file_password.Name = "_txt_file_password";
            this._txt_file_password.PasswordChar = '*';
            this._txt_file_password.Size = new System.Drawing.Size(177, 20);
            this._txt_file_password.TabIndex = 29;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(1, 56);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(59, 19);
            this.kryptonLabel4.TabIndex = 31;
            this.kryptonLabel4.Values.Text = "Password";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(2, 30);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(62, 19);
            this.kryptonLabel9.TabIndex = 30;
            this.kryptonLabel9.Values.Text = "Username";
            // 
            // _txt_database_file
            // 
            this._txt_database_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_database_file.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_open_database_file});
            this._txt_database_file.Location = new System.Drawing.Point(89, 2);
            this._txt_database_file.Name = "_txt_database_file";
            this._txt_database_file.Size = new System.Drawing.Size(176, 21);
            this._txt_database_file.TabIndex = 26;
            // 
            // _bsa_open_database_file
            // 
            this._bsa_open_database_file.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_open_database_file.ToolTipStyle = SOLRIFEN.Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_open_database_file.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this._bsa_open_database_file.UniqueName = "DCEF45CF9F3A458EDCEF45CF9F3A458E";
            this._bsa_open_database_file.Click += new System.EventHandler(this._bsa_open_database_file_Click);
            // 
            // _lbl_db
            // 
            this._lbl_db.Location = new System.Drawing.Point(3, 4);
            this._lbl_db.Name = "_lbl_db";
            this._lbl_db.Size = new System.Drawing.Size(79, 19);
            this._lbl_db.TabIndex = 27;
            this._lbl_db.Values.Text = "Database File";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Location = new System.Drawing.Point(2, 96);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(407, 138);
            this.panel5.TabIndex = 38;
            this.panel5.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this._lvw_connections);
            this.panel4.Controls.Add(this.kryptonHeader1);
            this.panel4.Location = new System.Drawing.Point(6, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(195, 426);
            this.panel4.TabIndex = 42;
            // 
            // _lvw_connections
            // 
            this._lvw_connections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._lvw_connections.ContextMenuStrip = this._ctm_connection;
            this._lvw_connections.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_connections.FullRowSelect = true;
            this._lvw_connections.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_connections.Location = new System.Drawing.Point(0, 20);
            this._lvw_connections.Name = "_lvw_connections";
            this._lvw_connections.Size = new System.Drawing.Size(193, 404);
            this._lvw_connections.TabIndex = 39;
            this._lvw_connections.UseCompatibleStateImageBehavior = false;
            this._lvw_connections.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Save As (Alias)";
            this.columnHeader1.Width = 174;
            // 
            // _ctm_connection
            // 
            this._ctm_connection.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_connection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_remove_selected_connection,
            this.toolStripSeparator2,
            this._mnu_remove_all_connections});
            this._ctm_connection.Name = "contextMenuStrip1";
            this._ctm_connection.Size = new System.Drawing.Size(165, 54);
            // 
            // _mnu_remove_selected_connection
            // 
            this._mnu_remove_selected_connection.Name = "_mnu_remove_selected_connection";
            this._mnu_remove_selected_connection.Size = new System.Drawing.Size(164, 22);
            this._mnu_remove_selected_connection.Text = "Remove Selected";
            this._mnu_remove_selected_connection.Click += new System.EventHandler(this._mnu_remove_selected_connection_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // _mnu_remove_all_connections
            // 
            this._mnu_remove_all_connections.Name = "_mnu_remove_all_connections";
            this._mnu_remove_all_connections.Size = new System.Drawing.Size(164, 22);
            this._mnu_remove_all_connections.Text = "Remove All ";
            this._mnu_remove_all_connections.Visible = false;
            this._mnu_remove_all_connections.Click += new System.EventHandler(this._mnu_remove_all_connections_Click);
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(193, 20);
            this.kryptonHeader1.StateCommon.Border.DrawBorders = SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader1.StateCommon.Border.ImageStyle = SOLRIFEN.Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader1.TabIndex = 95;
            this.kryptonHeader1.Values.Description = "";
            this.kryptonHeader1.Values.Heading = "List of Connections";
            this.kryptonHeader1.Values.Image = null;
            // 
            // _page_2
            // 
            this._page_2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._page_2.Controls.Add(this._pan_fields);
            this._page_2.Flags = 65534;
            this._page_2.LastVisibleSet = true;
            this._page_2.MinimumSize = new System.Drawing.Size(50, 50);
            this._page_2.Name = "_page_2";
            this._page_2.Size = new System.Drawing.Size(631, 444);
            this._page_2.Text = "Configure Bridge";
            this._page_2.ToolTipTitle = "Page ToolTip";
            this._page_2.UniqueName = "45A0A5164745436245A0A51647454362";
            // 
            // _pan_fields
            // 
            this._pan_fields.Controls.Add(this.groupBox1);
            this._pan_fields.Controls.Add(this.panel2);
            this._pan_fields.Controls.Add(this.panel1);
            this._pan_fields.Controls.Add(this._grp_settings);
            this._pan_fields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_fields.Location = new System.Drawing.Point(0, 0);
            this._pan_fields.Name = "_pan_fields";
            this._pan_fields.Size = new System.Drawing.Size(631, 444);
            this._pan_fields.TabIndex = 43;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._chk_cascade);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(208, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 44);
            this.groupBox1.TabIndex = 111;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trigger Style";
            // 
            // _chk_cascade
            // 
            this._chk_cascade.Location = new System.Drawing.Point(150, 17);
            this._chk_cascade.Name = "_chk_cascade";
            this._chk_cascade.Size = new System.Drawing.Size(103, 19);
            this._chk_cascade.TabIndex = 110;
            this._chk_cascade.Values.Text = "Enable Cascade ";
            this._chk_cascade.CheckedChanged += new System.EventHandler(this._chk_cascade_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this._lbl_current_cabinet);
            this.panel2.Location = new System.Drawing.Point(206, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(379, 22);
            this.panel2.TabIndex = 104;
            // 
            // _lbl_current_cabinet
            // 
            this._lbl_current_cabinet.AutoSize = true;
            this._lbl_current_cabinet.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_current_cabinet.ForeColor = System.Drawing.Color.Navy;
            this._lbl_current_cabinet.Location = new System.Drawing.Point(2, 1);
            this._lbl_current_cabinet.Name = "_lbl_current_cabinet";
            this._lbl_current_cabinet.Size = new System.Drawing.Size(151, 17);
            this._lbl_current_cabinet.TabIndex = 103;
            this._lbl_current_cabinet.Text = "NO CABINET SELECTED";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._lvw_cabinet_fields);
            this.panel1.Controls.Add(this.kryptonHeader7);
            this.panel1.Controls.Add(this._lvw_cabinet_list);
            this.panel1.Controls.Add(this.kryptonHeader6);
            this.panel1.Location = new System.Drawing.Point(4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(198, 436);
            this.panel1.TabIndex = 41;
            // 
            // _lvw_cabinet_fields
            // 
            this._lvw_cabinet_fields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader2});
            this._lvw_cabinet_fields.ContextMenuStrip = this._ctm_fields;
            this._lvw_cabinet_fields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_cabinet_fields.FullRowSelect = true;
            this._lvw_cabinet_fields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_cabinet_fields.HideSelection = false;
            this._lvw_cabinet_fields.Location = new System.Drawing.Point(0, 283);
            this._lvw_cabinet_fields.Name = "_lvw_cabinet_fields";
            this._lvw_cabinet_fields.Size = new System.Drawing.Size(196, 151);
            this._lvw_cabinet_fields.TabIndex = 39;
            this._lvw_cabinet_fields.UseCompatibleStateImageBehavior = false;
            this._lvw_cabinet_fields.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 102;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 72;
            // 
            // kryptonHeader7
            // 
            this.kryptonHeader7.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader7.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader7.Location = new System.Drawing.Point(0, 263);
            this.kryptonHeader7.Name = "kryptonHeader7";
            this.kryptonHeader7.Size = new System.Drawing.Size(196, 20);
            this.kryptonHeader7.StateCommon.Border.DrawBorders = SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader7.StateCommon.Border.ImageStyle = SOLRIFEN.Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader7.TabIndex = 95;
            this.kryptonHeader7.Values.Description = "";
            this.kryptonHeader7.Values.Heading = "Selected Cabinet's Fields";
            this.kryptonHeader7.Values.Image = null;
            // 
            // _lvw_cabinet_list
            // 
            this._lvw_cabinet_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this._lvw_cabinet_list.Dock = System.Windows.Forms.DockStyle.Top;
            this._lvw_cabinet_list.FullRowSelect = true;
            this._lvw_cabinet_list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_cabinet_list.HideSelection = false;
            this._lvw_cabinet_list.Location = new System.Drawing.Point(0, 20);
            this._lvw_cabinet_list.Name = "_lvw_cabinet_list";
            this._lvw_cabinet_list.Size = new System.Drawing.Size(196, 243);
            this._lvw_cabinet_list.TabIndex = 96;
            this._lvw_cabinet_list.UseCompatibleStateImageBehavior = false;
            this._lvw_cabinet_list.View = System.Windows.Forms.View.Details;
            this._lvw_cabinet_list.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this._lvw_cabinet_list_ItemSelectionChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 171;
            // 
            // kryptonHeader6
            // 
            this.kryptonHeader6.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader6.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader6.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader6.Name = "kryptonHeader6";
            this.kryptonHeader6.Size = new System.Drawing.Size(196, 20);
            this.kryptonHeader6.StateCommon.Border.DrawBorders = SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader6.StateCommon.Border.ImageStyle = SOLRIFEN.Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader6.TabIndex = 94;
            this.kryptonHeader6.Values.Description = "";
            this.kryptonHeader6.Values.Heading = "List of Cabinets";
            this.kryptonHeader6.Values.Image = null;
            // 
            // _grp_settings
            // 
            this._grp_settings.Controls.Add(this.kryptonLabel14);
            this._grp_settings.Controls.Add(this._cmb_trigger_field);
            this._grp_settings.Controls.Add(this._btn_reset);
            this._grp_settings.Controls.Add(this._btn_add_bridge);
            this._grp_settings.Controls.Add(this.kryptonLabel7);
            this._grp_settings.Controls.Add(this._rad_sql);
            this._grp_settings.Controls.Add(this._rad_selection);
            this._grp_settings.Controls.Add(this._cmb_connection);
            this._grp_settings.Controls.Add(this.kryptonLabel8);
            this._grp_settings.Controls.Add(this.kryptonLabel1);
            this._grp_settings.Controls.Add(this._pan_selection);
            this._grp_settings.Controls.Add(this._pan_sql);
            this._grp_settings.Enabled = false;
            this._grp_settings.ForeColor = System.Drawing.Color.Navy;
            this._grp_settings.Location = new System.Drawing.Point(210, 94);
            this._grp_settings.Name = "_grp_settings";
            this._grp_settings.Size = new System.Drawing.Size(377, 337);
            this._grp_settings.TabIndex = 40;
            this._grp_settings.TabStop = false;
            this._grp_settings.Text = "Create A Bridge";
            // 
            // kryptonLabel14
            // 
            this.kryptonLabel14.Location = new System.Drawing.Point(11, 94);
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Size = new System.Drawing.Size(105, 19);
            this.kryptonLabel14.TabIndex = 109;
            this.kryptonLabel14.Values.Text = "Bridge Setup Type";
            // 
            // _cmb_trigger_field
            // 
            this._cmb_trigger_field.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_trigger_field.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_trigger_field.DropDownWidth = 379;
            this._cmb_trigger_field.Location = new System.Drawing.Point(147, 53);
            this._cmb_trigger_field.Margin = new System.Windows.Forms.Padding(2);
            this._cmb_trigger_field.Name = "_cmb_trigger_field";
            this._cmb_trigger_field.Size = new System.Drawing.Size(222, 21);
            this._cmb_trigger_field.TabIndex = 107;
            // 
            // _btn_reset
            // 
            this._btn_reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_reset.Location = new System.Drawing.Point(291, 296);
            this._btn_reset.Name = "_btn_reset";
            this._btn_reset.Size = new System.Drawing.Size(78, 35);
            this._btn_reset.TabIndex = 102;
            this._btn_reset.Values.Text = "Reset";
            // 
            // _btn_add_bridge
            // 
            this._btn_add_bridge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_add_bridge.Location = new System.Drawing.Point(206, 296);
            this._btn_add_bridge.Name = "_btn_add_bridge";
            this._btn_add_bridge.Size = new System.Drawing.Size(79, 35);
            this._btn_add_bridge.TabIndex = 101;
            this._btn_add_bridge.Values.Text = "Add";
            this._btn_add_bridge.Click += new System.EventHandler(this._btn_add_bridge_Click);
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(10, 52);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(75, 19);
            this.kryptonLabel7.TabIndex = 106;
            this.kryptonLabel7.Values.Text = "Trigger Field";
            // 
            // _rad_sql
            // 
            this._rad_sql.Location = new System.Drawing.Point(265, 94);
            this._rad_sql.Name = "_rad_sql";
            this._rad_sql.Size = new System.Drawing.Size(77, 19);
            this._rad_sql.TabIndex = 105;
            this._rad_sql.Values.Text = "SQL Query";
            this._rad_sql.CheckedChanged += new System.EventHandler(this._rad_sql_CheckedChanged);
            // 
            // _rad_selection
            // 
            this._rad_selection.Checked = true;
            this._rad_selection.Location = new System.Drawing.Point(147, 94);
            this._rad_selection.Name = "_rad_selection";
            this._rad_selection.Size = new System.Drawing.Size(69, 19);
            this._rad_selection.TabIndex = 104;
            this._rad_selection.Values.Text = "Selection ";
            this._rad_selection.CheckedChanged += new System.EventHandler(this._rad_selection_CheckedChanged);
            // 
            // _cmb_connection
            // 
            this._cmb_connection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_connection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_connection.DropDownWidth = 379;
            this._cmb_connection.Location = new System.Drawing.Point(147, 23);
            this._cmb_connection.Margin = new System.Windows.Forms.Padding(2);
            this._cmb_connection.Name = "_cmb_connection";
            this._cmb_connection.Size = new System.Drawing.Size(222, 21);
            this._cmb_connection.TabIndex = 102;
            this._cmb_connection.SelectedIndexChanged += new System.EventHandler(this._cmb_connection_SelectedIndexChanged);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(11, 26);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(69, 19);
            this.kryptonLabel8.TabIndex = 101;
            this.kryptonLabel8.Values.Text = "Connection";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 26);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(10, 19);
            this.kryptonLabel1.TabIndex = 92;
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // _pan_selection
            // 
            this._pan_selection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_selection.Controls.Add(this._cmb_table);
            this._pan_selection.Controls.Add(this._cmb_trigger_field_map);
            this._pan_selection.Controls.Add(this._cmb_cabinet_field_map);
            this._pan_selection.Controls.Add(this._cmb_cabinet_fields);
            this._pan_selection.Controls.Add(this.kryptonLabel6);
            this._pan_selection.Controls.Add(this.kryptonLabel5);
            this._pan_selection.Controls.Add(this.kryptonLabel3);
            this._pan_selection.Controls.Add(this.kryptonLabel2);
            this._pan_selection.Location = new System.Drawing.Point(6, 120);
            this._pan_selection.Name = "_pan_selection";
            this._pan_selection.Size = new System.Drawing.Size(363, 120);
            this._pan_selection.TabIndex = 103;
            // 
            // _cmb_table
            // 
            this._cmb_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_table.DropDownWidth = 379;
            this._cmb_table.Location = new System.Drawing.Point(141, 4);
            this._cmb_table.Margin = new System.Windows.Forms.Padding(2);
            this._cmb_table.Name = "_cmb_table";
            this._cmb_table.Size = new System.Drawing.Size(222, 21);
            this._cmb_table.TabIndex = 99;
            this._cmb_table.SelectedIndexChanged += new System.EventHandler(this._cmb_table_SelectedIndexChanged);
            // 
            // _cmb_trigger_field_map
            // 
            this._cmb_trigger_field_map.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_trigger_field_map.DropDownWidth = 379;
            this._cmb_trigger_field_map.Location = new System.Drawing.Point(141, 33);
            this._cmb_trigger_field_map.Margin = new System.Windows.Forms.Padding(2);
            this._cmb_trigger_field_map.Name = "_cmb_trigger_field_map";
            this._cmb_trigger_field_map.Size = new System.Drawing.Size(222, 21);
            this._cmb_trigger_field_map.TabIndex = 90;
            // 
            // _cmb_cabinet_field_map
            // 
            this._cmb_cabinet_field_map.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_cabinet_field_map.DropDownWidth = 379;
            this._cmb_cabinet_field_map.Location = new System.Drawing.Point(141, 91);
            this._cmb_cabinet_field_map.Margin = new System.Windows.Forms.Padding(2);
            this._cmb_cabinet_field_map.Name = "_cmb_cabinet_field_map";
            this._cmb_cabinet_field_map.Size = new System.Drawing.Size(222, 21);
            this._cmb_cabinet_field_map.TabIndex = 89;
            // 
            // _cmb_cabinet_fields
            // 
            this._cmb_cabinet_fields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_cabinet_fields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_cabinet_fields.DropDownWidth = 379;
            this._cmb_cabinet_fields.Location = new System.Drawing.Point(141, 62);
            this._cmb_cabinet_fields.Margin = new System.Windows.Forms.Padding(2);
            this._cmb_cabinet_fields.Name = "_cmb_cabinet_fields";
            this._cmb_cabinet_fields.Size = new System.Drawing.Size(222, 21);
            this._cmb_cabinet_fields.TabIndex = 88;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(7, 34);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(122, 19);
            this.kryptonLabel6.TabIndex = 97;
            this.kryptonLabel6.Values.Text = "Trigger Field Maps To";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(5, 91);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(125, 19);
            this.kryptonLabel5.TabIndex = 96;
            this.kryptonLabel5.Values.Text = "Cabinet Field Maps To";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(7, 63);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(77, 19);
            this.kryptonLabel3.TabIndex = 95;
            this.kryptonLabel3.Values.Text = "Cabinet Field";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(7, 9);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(38, 19);
            this.kryptonLabel2.TabIndex = 93;
            this.kryptonLabel2.Values.Text = "Table";
            // 
            // _pan_sql
            // 
            this._pan_sql.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_sql.Controls.Add(this._cmb_cabinet_field_sql);
            this._pan_sql.Controls.Add(this.kryptonLabel15);
            this._pan_sql.Controls.Add(this._txt_query);
            this._pan_sql.Location = new System.Drawing.Point(2, 120);
            this._pan_sql.Name = "_pan_sql";
            this._pan_sql.Size = new System.Drawing.Size(367, 120);
            this._pan_sql.TabIndex = 108;
            // 
            // _cmb_cabinet_field_sql
            // 
            this._cmb_cabinet_field_sql.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_cabinet_field_sql.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_cabinet_field_sql.DropDownWidth = 379;
            this._cmb_cabinet_field_sql.Location = new System.Drawing.Point(146, 4);
            this._cmb_cabinet_field_sql.Margin = new System.Windows.Forms.Padding(2);
            this._cmb_cabinet_field_sql.Name = "_cmb_cabinet_field_sql";
            this._cmb_cabinet_field_sql.Size = new System.Drawing.Size(216, 21);
            this._cmb_cabinet_field_sql.TabIndex = 96;
            // 
            // kryptonLabel15
            // 
            this.kryptonLabel15.Location = new System.Drawing.Point(9, 5);
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.Size = new System.Drawing.Size(77, 19);
            this.kryptonLabel15.TabIndex = 97;
            this.kryptonLabel15.Values.Text = "Cabinet Field";
            // 
            // _txt_query
            // 
            this._txt_query.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_test});
            this._txt_query.Location = new System.Drawing.Point(9, 30);
            this._txt_query.Multiline = true;
            this._txt_query.Name = "_txt_query";
            this._txt_query.Size = new System.Drawing.Size(381, 80);
            this._txt_query.TabIndex = 0;
            // 
            // _bsa_test
            // 
            this._bsa_test.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_test.ToolTipStyle = SOLRIFEN.Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_test.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.Next;
            this._bsa_test.UniqueName = "373A1A71E2DD4756373A1A71E2DD4756";
            this._bsa_test.Visible = false;
            // 
            // _pan_setup
            // 
            this._pan_setup.Controls.Add(this._btn_cancel);
            this._pan_setup.Controls.Add(this._lbl_header);
            this._pan_setup.Controls.Add(this._btn_setup_bridge);
            this._pan_setup.Controls.Add(this._lbl_info);
            this._pan_setup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_setup.Location = new System.Drawing.Point(0, 0);
            this._pan_setup.Name = "_pan_setup";
            this._pan_setup.Size = new System.Drawing.Size(633, 470);
            this._pan_setup.TabIndex = 46;
            // 
            // _btn_cancel
            // 
            this._btn_cancel.Location = new System.Drawing.Point(433, 332);
            this._btn_cancel.Name = "_btn_cancel";
            this._btn_cancel.Size = new System.Drawing.Size(101, 35);
            this._btn_cancel.TabIndex = 27;
            this._btn_cancel.Values.Text = "CANCEL";
            this._btn_cancel.Click += new System.EventHandler(this._btn_cancel_Click);
            // 
            // _lbl_header
            // 
            this._lbl_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbl_header.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_header.ForeColor = System.Drawing.Color.Navy;
            this._lbl_header.Location = new System.Drawing.Point(38, 17);
            this._lbl_header.Name = "_lbl_header";
            this._lbl_header.Size = new System.Drawing.Size(513, 26);
            this._lbl_header.TabIndex = 25;
            this._lbl_header.Text = "iBRIDGE MODULE MANAGEMENT (SETUP)";
            this._lbl_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btn_setup_bridge
            // 
            this._btn_setup_bridge.Location = new System.Drawing.Point(313, 332);
            this._btn_setup_bridge.Name = "_btn_setup_bridge";
            this._btn_setup_bridge.Size = new System.Drawing.Size(114, 35);
            this._btn_setup_bridge.TabIndex = 0;
            this._btn_setup_bridge.Values.Text = "SETUP";
            this._btn_setup_bridge.Click += new System.EventHandler(this._btn_setup_bridge_Click);
            // 
            // _lbl_info
            // 
            this._lbl_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbl_info.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_info.ForeColor = System.Drawing.Color.Navy;
            this._lbl_info.Location = new System.Drawing.Point(18, 60);
            this._lbl_info.Name = "_lbl_info";
            this._lbl_info.Size = new System.Drawing.Size(603, 231);
            this._lbl_info.TabIndex = 26;
            this._lbl_info.Text = resources.GetString("_lbl_info.Text");
            this._lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this._hdp_header.Size = new System.Drawing.Size(633, 54);
            this._hdp_header.SubTitle = "Follow steps to create a bridge";
            this._hdp_header.TabIndex = 11;
            this._hdp_header.Title = "BridgeForm Management";
            // 
            // BridgeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(633, 546);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this._sts_status);
            this.Controls.Add(this._hdp_header);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BridgeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BridgeForm Manager";
            this.Load += new System.EventHandler(this.Configuration_Load);
            this._ctm_fields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).EndInit();
            this._sts_status.ResumeLayout(false);
            this._sts_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nav_config)).EndInit();
            this._nav_config.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._page_1)).EndInit();
            this._page_1.ResumeLayout(false);
            this._pan_connection.ResumeLayout(false);
            this._pan_buttons.ResumeLayout(false);
            this._pan_standalone_server.ResumeLayout(false);
            this._pan_standalone_server.PerformLayout();
            this._pan_description.ResumeLayout(false);
            this._pan_description.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_host)).EndInit();
            this._pan_server.ResumeLayout(false);
            this._pan_server_info.ResumeLayout(false);
            this._pan_server_info.PerformLayout();
            this._pan_file_info.ResumeLayout(false);
            this._pan_file_info.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this._ctm_connection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._page_2)).EndInit();
            this._page_2.ResumeLayout(false);
            this._pan_fields.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._grp_settings.ResumeLayout(false);
            this._grp_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_trigger_field)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_connection)).EndInit();
            this._pan_selection.ResumeLayout(false);
            this._pan_selection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_trigger_field_map)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet_field_map)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet_fields)).EndInit();
            this._pan_sql.ResumeLayout(false);
            this._pan_sql.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet_field_sql)).EndInit();
            this._pan_setup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SOLRIFEN.Components.HeaderPanel _hdp_header;
        private System.Windows.Forms.ErrorProvider _erp_error;
        private System.Windows.Forms.ContextMenuStrip _ctm_fields;
        private System.Windows.Forms.ToolStripMenuItem _mnu_remove_field;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _mnu_remove_all_fields;
        private System.Windows.Forms.StatusStrip _sts_status;
        private System.Windows.Forms.ToolStripStatusLabel _tsl_status;
        private SOLRIFEN.Components.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.Panel _pan_fields;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView _lvw_cabinet_fields;
        private SOLRIFEN.Components.Toolkit.KryptonHeader kryptonHeader7;
        private SOLRIFEN.Components.Toolkit.KryptonHeader kryptonHeader6;
        private System.Windows.Forms.GroupBox _grp_settings;
        private System.Windows.Forms.Panel _pan_sql;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_trigger_field;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel7;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_sql;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_selection;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_connection;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel8;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.Panel _pan_selection;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_table;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_trigger_field_map;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_cabinet_field_map;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_cabinet_fields;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel6;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel5;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel3;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel2;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_query;
        private SOLRIFEN.Components.Navigator.KryptonNavigator _nav_config;
        private SOLRIFEN.Components.Navigator.KryptonPage _page_2;
        private System.Windows.Forms.ListView _lvw_cabinet_list;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private SOLRIFEN.Components.Toolkit.ButtonSpecAny _bsa_test;
        private SOLRIFEN.Components.Navigator.KryptonPage _page_1;
        private System.Windows.Forms.Panel _pan_connection;
        private System.Windows.Forms.ListView _lvw_connections;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel _pan_standalone_server;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_alias;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_alias;
        private System.Windows.Forms.Panel _pan_description;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel17;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_description;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel19;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_host_type;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_host;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel21;
        private System.Windows.Forms.Panel _pan_server;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_test_connection;
        private System.Windows.Forms.Panel _pan_server_info;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_port;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel10;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_database;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel11;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_host;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel16;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_username;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_password;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel12;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel13;
        private System.Windows.Forms.Panel _pan_file_info;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_file_username;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_file_password;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel4;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel9;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_database_file;
        private SOLRIFEN.Components.Toolkit.ButtonSpecAny _bsa_open_database_file;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_db;
        private System.Windows.Forms.Panel panel5;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_remove_connection;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_add_connection;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_reset;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_add_bridge;
        private System.Windows.Forms.Panel panel4;
        private SOLRIFEN.Components.Toolkit.KryptonHeader kryptonHeader1;
        private System.Windows.Forms.Panel _pan_setup;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_setup_bridge;
        private System.Windows.Forms.Label _lbl_info;
        private System.Windows.Forms.Label _lbl_header;
        private System.Windows.Forms.Panel _pan_buttons;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label _lbl_current_cabinet;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel14;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_cabinet_field_sql;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel15;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_cancel;
        private System.Windows.Forms.ContextMenuStrip _ctm_connection;
        private System.Windows.Forms.ToolStripMenuItem _mnu_remove_selected_connection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _mnu_remove_all_connections;
        private SOLRIFEN.Components.Toolkit.KryptonCheckBox _chk_cascade;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
