namespace SOLRIFEN.Syncronize
{
    partial class Syncronizer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Syncronizer));
            this._sts_status = new System.Windows.Forms.StatusStrip();
            this._tsl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsl_current_state = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsp_progress = new System.Windows.Forms.ToolStripProgressBar();
            this._pan_setup = new System.Windows.Forms.Panel();
            this._pan_setup_content = new System.Windows.Forms.Panel();
            this._btn_save = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_cancel = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_setup_syncronizer = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._lbl_info = new System.Windows.Forms.Label();
            this._pan_datasource = new System.Windows.Forms.Panel();
            this._rad_advanced = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._rad_simple = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._pan_advanced = new System.Windows.Forms.Panel();
            this._pan_cover_up = new System.Windows.Forms.Panel();
            this._pan_description = new System.Windows.Forms.Panel();
            this.kryptonLabel17 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_description = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel19 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_host_type = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel21 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_host = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._txt_alias = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._lbl_alias = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_server = new System.Windows.Forms.Panel();
            this.kryptonLabel4 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_datahost_port = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._btn_test_connection = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._lbl_db = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_database = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel13 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_password = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._txt_username = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._txt_host = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel16 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_existing_configs = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._bsa_delete_existing_config = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this._txt_path_server = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_folder_location = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this.kryptonLabel7 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.label4 = new System.Windows.Forms.Label();
            this._lnk_view = new SOLRIFEN.Components.Toolkit.KryptonLinkLabel();
            this._pic_info = new System.Windows.Forms.PictureBox();
            this._lbl_header = new System.Windows.Forms.Label();
            this._pan_syncronize = new System.Windows.Forms.Panel();
            this.kryptonSplitContainer1 = new SOLRIFEN.Components.Toolkit.KryptonSplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this._pan_controls = new System.Windows.Forms.Panel();
            this.kryptonHeader7 = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this._cal_cabinets = new SOLRIFEN.Components.Components.CabinetLister();
            this._nav_main = new SOLRIFEN.Components.Navigator.KryptonNavigator();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this._tsb_syncronize = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsb_settings = new System.Windows.Forms.ToolStripDropDownButton();
            this._tsm_send_and_receive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsm_other_settings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsb_go_on_off = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._lbl_status = new System.Windows.Forms.ToolStripLabel();
            this._pan_control_panel = new System.Windows.Forms.Panel();
            this._lvw_statistics = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.kryptonButton1 = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_check_selected = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.label5 = new System.Windows.Forms.Label();
            this._pan_base = new System.Windows.Forms.Panel();
            this._erp_error = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this._sts_status.SuspendLayout();
            this._pan_setup.SuspendLayout();
            this._pan_setup_content.SuspendLayout();
            this._pan_datasource.SuspendLayout();
            this._pan_advanced.SuspendLayout();
            this._pan_cover_up.SuspendLayout();
            this._pan_description.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_host)).BeginInit();
            this._pan_server.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_existing_configs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pic_info)).BeginInit();
            this._pan_syncronize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nav_main)).BeginInit();
            this._nav_main.SuspendLayout();
            this.panel5.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this._pan_control_panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this._pan_base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).BeginInit();
            this.SuspendLayout();
            // 
            // _sts_status
            // 
            this._sts_status.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._sts_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsl_status,
            this._tsl_current_state,
            this._tsp_progress});
            this._sts_status.Location = new System.Drawing.Point(0, 618);
            this._sts_status.Name = "_sts_status";
            this._sts_status.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this._sts_status.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this._sts_status.Size = new System.Drawing.Size(1087, 23);
            this._sts_status.TabIndex = 19;
            this._sts_status.Text = "statusStrip1";
            // 
            // _tsl_status
            // 
            this._tsl_status.AutoSize = false;
            this._tsl_status.LinkVisited = true;
            this._tsl_status.Margin = new System.Windows.Forms.Padding(0, 3, 10, 2);
            this._tsl_status.Name = "_tsl_status";
            this._tsl_status.Size = new System.Drawing.Size(300, 18);
            this._tsl_status.Text = "Ready..";
            this._tsl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tsl_current_state
            // 
            this._tsl_current_state.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsl_current_state.Image = global::SOLRIFEN.Syncronize.Properties.Resources.online;
            this._tsl_current_state.Name = "_tsl_current_state";
            this._tsl_current_state.Padding = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this._tsl_current_state.Size = new System.Drawing.Size(96, 18);
            this._tsl_current_state.Text = "Status : ONLINE";
            this._tsl_current_state.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tsp_progress
            // 
            this._tsp_progress.Name = "_tsp_progress";
            this._tsp_progress.Size = new System.Drawing.Size(100, 17);
            this._tsp_progress.Visible = false;
            // 
            // _pan_setup
            // 
            this._pan_setup.Controls.Add(this._pan_setup_content);
            this._pan_setup.Controls.Add(this._pic_info);
            this._pan_setup.Controls.Add(this._lbl_header);
            this._pan_setup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_setup.Location = new System.Drawing.Point(0, 0);
            this._pan_setup.Name = "_pan_setup";
            this._pan_setup.Size = new System.Drawing.Size(1087, 563);
            this._pan_setup.TabIndex = 105;
            // 
            // _pan_setup_content
            // 
            this._pan_setup_content.Controls.Add(this._btn_save);
            this._pan_setup_content.Controls.Add(this._btn_cancel);
            this._pan_setup_content.Controls.Add(this._btn_setup_syncronizer);
            this._pan_setup_content.Controls.Add(this._lbl_info);
            this._pan_setup_content.Controls.Add(this._pan_datasource);
            this._pan_setup_content.Controls.Add(this._lnk_view);
            this._pan_setup_content.Location = new System.Drawing.Point(0, 33);
            this._pan_setup_content.Name = "_pan_setup_content";
            this._pan_setup_content.Size = new System.Drawing.Size(493, 521);
            this._pan_setup_content.TabIndex = 31;
            // 
            // _btn_save
            // 
            this._btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_save.Location = new System.Drawing.Point(278, 477);
            this._btn_save.Name = "_btn_save";
            this._btn_save.Size = new System.Drawing.Size(94, 35);
            this._btn_save.TabIndex = 30;
            this._btn_save.Values.Text = "SAVE";
            this._btn_save.Visible = false;
            this._btn_save.Click += new System.EventHandler(this._btn_save_Click);
            // 
            // _btn_cancel
            // 
            this._btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_cancel.Location = new System.Drawing.Point(381, 477);
            this._btn_cancel.Name = "_btn_cancel";
            this._btn_cancel.Size = new System.Drawing.Size(94, 35);
            this._btn_cancel.TabIndex = 28;
            this._btn_cancel.Values.Text = "CANCEL";
            this._btn_cancel.Click += new System.EventHandler(this._btn_cancel_Click);
            // 
            // _btn_setup_syncronizer
            // 
            this._btn_setup_syncronizer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_setup_syncronizer.Location = new System.Drawing.Point(13, 477);
            this._btn_setup_syncronizer.Name = "_btn_setup_syncronizer";
            this._btn_setup_syncronizer.Size = new System.Drawing.Size(103, 35);
            this._btn_setup_syncronizer.TabIndex = 0;
            this._btn_setup_syncronizer.Values.Text = "SETUP";
            this._btn_setup_syncronizer.Click += new System.EventHandler(this._btn_setup_syncronizer_Click);
            // 
            // _lbl_info
            // 
            this._lbl_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbl_info.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_info.ForeColor = System.Drawing.Color.Navy;
            this._lbl_info.Location = new System.Drawing.Point(9, -4);
            this._lbl_info.Name = "_lbl_info";
            this._lbl_info.Size = new System.Drawing.Size(460, 147);
            this._lbl_info.TabIndex = 26;
            this._lbl_info.Text = resources.GetString("_lbl_info.Text");
            this._lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pan_datasource
            // 
            this._pan_datasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_datasource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pan_datasource.Controls.Add(this._rad_advanced);
            this._pan_datasource.Controls.Add(this._rad_simple);
            this._pan_datasource.Controls.Add(this._pan_advanced);
            this._pan_datasource.Controls.Add(this.label4);
            this._pan_datasource.Location = new System.Drawing.Point(13, 159);
            this._pan_datasource.Name = "_pan_datasource";
            this._pan_datasource.Size = new System.Drawing.Size(460, 313);
            this._pan_datasource.TabIndex = 29;
            this._pan_datasource.Visible = false;
            // 
            // _rad_advanced
            // 
            this._rad_advanced.Location = new System.Drawing.Point(142, 30);
            this._rad_advanced.Name = "_rad_advanced";
            this._rad_advanced.Size = new System.Drawing.Size(107, 19);
            this._rad_advanced.TabIndex = 21;
            this._rad_advanced.Values.Text = "Custom Settings";
            this._rad_advanced.CheckedChanged += new System.EventHandler(this._rad_advanced_CheckedChanged);
            // 
            // _rad_simple
            // 
            this._rad_simple.Checked = true;
            this._rad_simple.Location = new System.Drawing.Point(4, 30);
            this._rad_simple.Name = "_rad_simple";
            this._rad_simple.Size = new System.Drawing.Size(104, 19);
            this._rad_simple.TabIndex = 20;
            this._rad_simple.Values.Text = "Default Settings";
            this._rad_simple.CheckedChanged += new System.EventHandler(this._rad_simple_CheckedChanged);
            // 
            // _pan_advanced
            // 
            this._pan_advanced.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_advanced.Controls.Add(this._pan_cover_up);
            this._pan_advanced.Controls.Add(this.kryptonLabel6);
            this._pan_advanced.Controls.Add(this._cmb_existing_configs);
            this._pan_advanced.Controls.Add(this._txt_path_server);
            this._pan_advanced.Controls.Add(this.kryptonLabel7);
            this._pan_advanced.Location = new System.Drawing.Point(6, 52);
            this._pan_advanced.Name = "_pan_advanced";
            this._pan_advanced.Size = new System.Drawing.Size(439, 256);
            this._pan_advanced.TabIndex = 19;
            // 
            // _pan_cover_up
            // 
            this._pan_cover_up.Controls.Add(this._pan_description);
            this._pan_cover_up.Controls.Add(this.kryptonLabel21);
            this._pan_cover_up.Controls.Add(this._cmb_host);
            this._pan_cover_up.Controls.Add(this._txt_alias);
            this._pan_cover_up.Controls.Add(this._lbl_alias);
            this._pan_cover_up.Controls.Add(this._pan_server);
            this._pan_cover_up.Location = new System.Drawing.Point(-6, 26);
            this._pan_cover_up.Name = "_pan_cover_up";
            this._pan_cover_up.Size = new System.Drawing.Size(453, 237);
            this._pan_cover_up.TabIndex = 41;
            // 
            // _pan_description
            // 
            this._pan_description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_description.Controls.Add(this.kryptonLabel17);
            this._pan_description.Controls.Add(this._lbl_description);
            this._pan_description.Controls.Add(this.kryptonLabel19);
            this._pan_description.Controls.Add(this._lbl_host_type);
            this._pan_description.Location = new System.Drawing.Point(9, 28);
            this._pan_description.Name = "_pan_description";
            this._pan_description.Size = new System.Drawing.Size(441, 52);
            this._pan_description.TabIndex = 37;
            this._pan_description.Visible = false;
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.Location = new System.Drawing.Point(-3, 6);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Size = new System.Drawing.Size(35, 19);
            this.kryptonLabel17.TabIndex = 35;
            this.kryptonLabel17.Values.Text = "Type";
            // 
            // _lbl_description
            // 
            this._lbl_description.AutoSize = false;
            this._lbl_description.Location = new System.Drawing.Point(102, 29);
            this._lbl_description.Name = "_lbl_description";
            this._lbl_description.Size = new System.Drawing.Size(352, 20);
            this._lbl_description.TabIndex = 31;
            this._lbl_description.Values.Text = "";
            // 
            // kryptonLabel19
            // 
            this.kryptonLabel19.Location = new System.Drawing.Point(-4, 28);
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.Size = new System.Drawing.Size(69, 19);
            this.kryptonLabel19.TabIndex = 30;
            this.kryptonLabel19.Values.Text = "Description";
            // 
            // _lbl_host_type
            // 
            this._lbl_host_type.AutoSize = false;
            this._lbl_host_type.Location = new System.Drawing.Point(102, 6);
            this._lbl_host_type.Name = "_lbl_host_type";
            this._lbl_host_type.Size = new System.Drawing.Size(338, 20);
            this._lbl_host_type.TabIndex = 29;
            this._lbl_host_type.Values.Text = "";
            // 
            // kryptonLabel21
            // 
            this.kryptonLabel21.Location = new System.Drawing.Point(3, 7);
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.Size = new System.Drawing.Size(84, 19);
            this.kryptonLabel21.TabIndex = 28;
            this.kryptonLabel21.Values.Text = "Host Manager";
            // 
            // _cmb_host
            // 
            this._cmb_host.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_host.DropDownWidth = 335;
            this._cmb_host.Location = new System.Drawing.Point(114, 4);
            this._cmb_host.Name = "_cmb_host";
            this._cmb_host.Size = new System.Drawing.Size(322, 21);
            this._cmb_host.TabIndex = 34;
            this._cmb_host.SelectedIndexChanged += new System.EventHandler(this._cmb_host_SelectedIndexChanged);
            // 
            // _txt_alias
            // 
            this._txt_alias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_alias.Location = new System.Drawing.Point(114, 80);
            this._txt_alias.Name = "_txt_alias";
            this._txt_alias.ReadOnly = true;
            this._txt_alias.Size = new System.Drawing.Size(322, 20);
            this._txt_alias.TabIndex = 35;
            this._txt_alias.Text = "Data Syncronization - Local Connection";
            this._txt_alias.Visible = false;
            // 
            // _lbl_alias
            // 
            this._lbl_alias.Location = new System.Drawing.Point(4, 82);
            this._lbl_alias.Name = "_lbl_alias";
            this._lbl_alias.Size = new System.Drawing.Size(84, 19);
            this._lbl_alias.TabIndex = 38;
            this._lbl_alias.Values.Text = "Save As (Alias)";
            this._lbl_alias.Visible = false;
            // 
            // _pan_server
            // 
            this._pan_server.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_server.Controls.Add(this.kryptonLabel4);
            this._pan_server.Controls.Add(this._txt_datahost_port);
            this._pan_server.Controls.Add(this._btn_test_connection);
            this._pan_server.Controls.Add(this._lbl_db);
            this._pan_server.Controls.Add(this._txt_database);
            this._pan_server.Controls.Add(this.kryptonLabel11);
            this._pan_server.Controls.Add(this.kryptonLabel13);
            this._pan_server.Controls.Add(this._txt_password);
            this._pan_server.Controls.Add(this._txt_username);
            this._pan_server.Controls.Add(this._txt_host);
            this._pan_server.Controls.Add(this.kryptonLabel16);
            this._pan_server.Location = new System.Drawing.Point(9, 99);
            this._pan_server.Name = "_pan_server";
            this._pan_server.Size = new System.Drawing.Size(444, 135);
            this._pan_server.TabIndex = 36;
            this._pan_server.Visible = false;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(0, 107);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(32, 19);
            this.kryptonLabel4.TabIndex = 34;
            this.kryptonLabel4.Values.Text = "Port";
            // 
            // _txt_datahost_port
            // 
            this._txt_datahost_port.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_datahost_port.Location = new System.Drawing.Point(106, 101);
            this._txt_datahost_port.Name = "_txt_datahost_port";
            this._txt_datahost_port.Size = new System.Drawing.Size(180, 20);
            this._txt_datahost_port.TabIndex = 32;
            // 
            // _btn_test_connection
            // 
            this._btn_test_connection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_test_connection.Location = new System.Drawing.Point(292, 3);
            this._btn_test_connection.Name = "_btn_test_connection";
            this._btn_test_connection.Size = new System.Drawing.Size(135, 118);
            this._btn_test_connection.TabIndex = 33;
            this._btn_test_connection.Values.Text = "TEST CONNECTION";
            this._btn_test_connection.Click += new System.EventHandler(this._btn_test_connection_Click);
            // 
            // _lbl_db
            // 
            this._lbl_db.Location = new System.Drawing.Point(-1, 81);
            this._lbl_db.Name = "_lbl_db";
            this._lbl_db.Size = new System.Drawing.Size(58, 19);
            this._lbl_db.TabIndex = 27;
            this._lbl_db.Values.Text = "Database";
            // 
            // _txt_database
            // 
            this._txt_database.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_database.Location = new System.Drawing.Point(106, 77);
            this._txt_database.Name = "_txt_database";
            this._txt_database.Size = new System.Drawing.Size(180, 20);
            this._txt_database.TabIndex = 26;
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(-1, 53);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(59, 19);
            this.kryptonLabel11.TabIndex = 25;
            this.kryptonLabel11.Values.Text = "Password";
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.Location = new System.Drawing.Point(-4, 29);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Size = new System.Drawing.Size(62, 19);
            this.kryptonLabel13.TabIndex = 24;
            this.kryptonLabel13.Values.Text = "Username";
            // 
            // _txt_password
            // 
            this._txt_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_password.Location = new System.Drawing.Point(106, 53);
            this._txt_password.Name = "_txt_password";
            this._txt_password.PasswordChar = '*';
            this._txt_password.Size = new System.Drawing.Size(180, 20);
            this._txt_password.TabIndex = 22;
            // 
            // _txt_username
            // 
            this._txt_username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_username.Location = new System.Drawing.Point(106, 29);
            this._txt_username.Name = "_txt_username";
            this._txt_username.Size = new System.Drawing.Size(180, 20);
            this._txt_username.TabIndex = 21;
            // 
            // _txt_host
            // 
            this._txt_host.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_host.Location = new System.Drawing.Point(106, 4);
            this._txt_host.Name = "_txt_host";
            this._txt_host.Size = new System.Drawing.Size(180, 20);
            this._txt_host.TabIndex = 20;
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.Location = new System.Drawing.Point(-4, 4);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Size = new System.Drawing.Size(68, 19);
            this.kryptonLabel16.TabIndex = 23;
            this.kryptonLabel16.Values.Text = "Host Name";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(-2, 29);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(74, 19);
            this.kryptonLabel6.TabIndex = 40;
            this.kryptonLabel6.Values.Text = "Connections";
            // 
            // _cmb_existing_configs
            // 
            this._cmb_existing_configs.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_delete_existing_config});
            this._cmb_existing_configs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_existing_configs.DropDownWidth = 335;
            this._cmb_existing_configs.Location = new System.Drawing.Point(108, 29);
            this._cmb_existing_configs.Name = "_cmb_existing_configs";
            this._cmb_existing_configs.Size = new System.Drawing.Size(322, 21);
            this._cmb_existing_configs.TabIndex = 39;
            this._cmb_existing_configs.SelectedIndexChanged += new System.EventHandler(this._cmb_existing_configs_SelectedIndexChanged);
            // 
            // _bsa_delete_existing_config
            // 
            this._bsa_delete_existing_config.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_delete_existing_config.ToolTipBody = "Delete Selected Configuration";
            this._bsa_delete_existing_config.ToolTipStyle = SOLRIFEN.Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_delete_existing_config.ToolTipTitle = "Delete";
            this._bsa_delete_existing_config.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.Close;
            this._bsa_delete_existing_config.UniqueName = "A93F74089547468EA93F74089547468E";
            // 
            // _txt_path_server
            // 
            this._txt_path_server.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_folder_location});
            this._txt_path_server.Location = new System.Drawing.Point(108, 5);
            this._txt_path_server.Name = "_txt_path_server";
            this._txt_path_server.Size = new System.Drawing.Size(322, 20);
            this._txt_path_server.TabIndex = 18;
            // 
            // _bsa_folder_location
            // 
            this._bsa_folder_location.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Inherit;
            this._bsa_folder_location.ToolTipStyle = SOLRIFEN.Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_folder_location.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.DropDown;
            this._bsa_folder_location.UniqueName = "F8E8561A438E452AF8E8561A438E452A";
            this._bsa_folder_location.Click += new System.EventHandler(this._bsa_browse_Click);
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(-5, 2);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(101, 19);
            this.kryptonLabel7.TabIndex = 19;
            this.kryptonLabel7.Values.Text = "Storage Directory";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Green;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(458, 28);
            this.label4.TabIndex = 1;
            this.label4.Text = "Create A Local Data Source (Where data is stored while you are off line)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lnk_view
            // 
            this._lnk_view.LinkBehavior = SOLRIFEN.Components.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this._lnk_view.Location = new System.Drawing.Point(8, 139);
            this._lnk_view.Name = "_lnk_view";
            this._lnk_view.Size = new System.Drawing.Size(157, 19);
            this._lnk_view.TabIndex = 31;
            this._lnk_view.Tag = "1";
            this._lnk_view.Values.Text = "[VIEW THE BIGGER PICTURE]";
            this._lnk_view.LinkClicked += new System.EventHandler(this._lnk_view_LinkClicked);
            // 
            // _pic_info
            // 
            this._pic_info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._pic_info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._pic_info.Image = global::SOLRIFEN.Syncronize.Properties.Resources.sync;
            this._pic_info.Location = new System.Drawing.Point(13, 33);
            this._pic_info.Name = "_pic_info";
            this._pic_info.Size = new System.Drawing.Size(470, 520);
            this._pic_info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pic_info.TabIndex = 27;
            this._pic_info.TabStop = false;
            // 
            // _lbl_header
            // 
            this._lbl_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbl_header.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_header.ForeColor = System.Drawing.Color.Navy;
            this._lbl_header.Location = new System.Drawing.Point(8, 3);
            this._lbl_header.Name = "_lbl_header";
            this._lbl_header.Size = new System.Drawing.Size(1072, 26);
            this._lbl_header.TabIndex = 25;
            this._lbl_header.Text = "DATA SYNCRONIZATION MANAGEMENT -  (SETUP)";
            this._lbl_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pan_syncronize
            // 
            this._pan_syncronize.Controls.Add(this.kryptonSplitContainer1);
            this._pan_syncronize.Controls.Add(this.panel5);
            this._pan_syncronize.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_syncronize.Location = new System.Drawing.Point(0, 0);
            this._pan_syncronize.Name = "_pan_syncronize";
            this._pan_syncronize.Size = new System.Drawing.Size(1087, 563);
            this._pan_syncronize.TabIndex = 107;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 27);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.panel2);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeader7);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this._cal_cabinets);
            this.kryptonSplitContainer1.Panel1MinSize = 260;
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this._nav_main);
            this.kryptonSplitContainer1.Panel2MinSize = 580;
            this.kryptonSplitContainer1.SeparatorStyle = SOLRIFEN.Components.Toolkit.SeparatorStyle.HighProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(1087, 536);
            this.kryptonSplitContainer1.SplitterDistance = 284;
            this.kryptonSplitContainer1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.Controls.Add(this._pan_controls);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 225);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.panel2.Size = new System.Drawing.Size(284, 311);
            this.panel2.TabIndex = 39;
            // 
            // _pan_controls
            // 
            this._pan_controls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_controls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._pan_controls.Location = new System.Drawing.Point(6, 8);
            this._pan_controls.Name = "_pan_controls";
            this._pan_controls.Padding = new System.Windows.Forms.Padding(2, 3, 10, 3);
            this._pan_controls.Size = new System.Drawing.Size(272, 297);
            this._pan_controls.TabIndex = 38;
            // 
            // kryptonHeader7
            // 
            this.kryptonHeader7.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader7.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader7.Location = new System.Drawing.Point(0, 205);
            this.kryptonHeader7.Name = "kryptonHeader7";
            this.kryptonHeader7.Size = new System.Drawing.Size(284, 20);
            this.kryptonHeader7.StateCommon.Border.DrawBorders = SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader7.StateCommon.Border.ImageStyle = SOLRIFEN.Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader7.TabIndex = 37;
            this.kryptonHeader7.Values.Description = "";
            this.kryptonHeader7.Values.Heading = "Selected Cabinet's Fields";
            this.kryptonHeader7.Values.Image = null;
            // 
            // _cal_cabinets
            // 
            this._cal_cabinets.CabinetManager = null;
            this._cal_cabinets.Cabinets = null;
            this._cal_cabinets.Dock = System.Windows.Forms.DockStyle.Top;
            this._cal_cabinets.Location = new System.Drawing.Point(0, 0);
            this._cal_cabinets.Name = "_cal_cabinets";
            this._cal_cabinets.Size = new System.Drawing.Size(284, 205);
            this._cal_cabinets.TabIndex = 0;
            // 
            // _nav_main
            // 
            this._nav_main.Button.ButtonDisplayLogic = SOLRIFEN.Components.Navigator.ButtonDisplayLogic.NextPrevious;
            this._nav_main.Button.CloseButtonAction = SOLRIFEN.Components.Navigator.CloseButtonAction.RemovePageAndDispose;
            this._nav_main.Button.CloseButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Logic;
            this._nav_main.Button.ContextButtonAction = SOLRIFEN.Components.Navigator.ContextButtonAction.SelectPage;
            this._nav_main.Button.ContextButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Logic;
            this._nav_main.Button.ContextMenuMapImage = SOLRIFEN.Components.Navigator.MapKryptonPageImage.Small;
            this._nav_main.Button.ContextMenuMapText = SOLRIFEN.Components.Navigator.MapKryptonPageText.TextTitle;
            this._nav_main.Button.NextButtonAction = SOLRIFEN.Components.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._nav_main.Button.NextButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Logic;
            this._nav_main.Button.PreviousButtonAction = SOLRIFEN.Components.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._nav_main.Button.PreviousButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Logic;
            this._nav_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this._nav_main.Location = new System.Drawing.Point(0, 0);
            this._nav_main.Name = "_nav_main";
            this._nav_main.NavigatorMode = SOLRIFEN.Components.Navigator.NavigatorMode.BarTabGroup;
            this._nav_main.Size = new System.Drawing.Size(798, 536);
            this._nav_main.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.toolStrip1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1087, 27);
            this.panel5.TabIndex = 109;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsb_syncronize,
            this.toolStripSeparator3,
            this._tsb_settings,
            this.toolStripSeparator2,
            this._tsb_go_on_off,
            this.toolStripSeparator1,
            this._lbl_status});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1087, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // _tsb_syncronize
            // 
            this._tsb_syncronize.Image = ((System.Drawing.Image)(resources.GetObject("_tsb_syncronize.Image")));
            this._tsb_syncronize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsb_syncronize.Name = "_tsb_syncronize";
            this._tsb_syncronize.Size = new System.Drawing.Size(84, 22);
            this._tsb_syncronize.Tag = "0";
            this._tsb_syncronize.Text = "Syncronize";
            this._tsb_syncronize.Click += new System.EventHandler(this._btn_step1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // _tsb_settings
            // 
            this._tsb_settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsm_send_and_receive,
            this.toolStripMenuItem3,
            this._tsm_other_settings});
            this._tsb_settings.Image = ((System.Drawing.Image)(resources.GetObject("_tsb_settings.Image")));
            this._tsb_settings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsb_settings.Name = "_tsb_settings";
            this._tsb_settings.Size = new System.Drawing.Size(78, 22);
            this._tsb_settings.Text = "Settings";
            // 
            // _tsm_send_and_receive
            // 
            this._tsm_send_and_receive.Checked = true;
            this._tsm_send_and_receive.CheckOnClick = true;
            this._tsm_send_and_receive.CheckState = System.Windows.Forms.CheckState.Checked;
            this._tsm_send_and_receive.Name = "_tsm_send_and_receive";
            this._tsm_send_and_receive.Size = new System.Drawing.Size(166, 22);
            this._tsm_send_and_receive.Text = "Send and Receive";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(163, 6);
            this.toolStripMenuItem3.Visible = false;
            // 
            // _tsm_other_settings
            // 
            this._tsm_other_settings.Name = "_tsm_other_settings";
            this._tsm_other_settings.Size = new System.Drawing.Size(166, 22);
            this._tsm_other_settings.Text = "Other Settings...";
            this._tsm_other_settings.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator2.Visible = false;
            // 
            // _tsb_go_on_off
            // 
            this._tsb_go_on_off.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this._tsb_go_on_off.AutoSize = false;
            this._tsb_go_on_off.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsb_go_on_off.Name = "_tsb_go_on_off";
            this._tsb_go_on_off.Padding = new System.Windows.Forms.Padding(60, 0, 0, 0);
            this._tsb_go_on_off.Size = new System.Drawing.Size(95, 22);
            this._tsb_go_on_off.Text = "Go Offline";
            this._tsb_go_on_off.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._tsb_go_on_off.Click += new System.EventHandler(this._btn_step2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // _lbl_status
            // 
            this._lbl_status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this._lbl_status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_status.ForeColor = System.Drawing.Color.Green;
            this._lbl_status.Name = "_lbl_status";
            this._lbl_status.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this._lbl_status.Size = new System.Drawing.Size(143, 22);
            this._lbl_status.Text = "CURRENTLY: ONLINE";
            // 
            // _pan_control_panel
            // 
            this._pan_control_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pan_control_panel.Controls.Add(this._lvw_statistics);
            this._pan_control_panel.Controls.Add(this.panel1);
            this._pan_control_panel.Controls.Add(this.label5);
            this._pan_control_panel.Location = new System.Drawing.Point(572, 8);
            this._pan_control_panel.Name = "_pan_control_panel";
            this._pan_control_panel.Size = new System.Drawing.Size(237, 193);
            this._pan_control_panel.TabIndex = 2;
            this._pan_control_panel.Visible = false;
            // 
            // _lvw_statistics
            // 
            this._lvw_statistics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._lvw_statistics.CheckBoxes = true;
            this._lvw_statistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._lvw_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_statistics.FullRowSelect = true;
            this._lvw_statistics.Location = new System.Drawing.Point(0, 25);
            this._lvw_statistics.Name = "_lvw_statistics";
            this._lvw_statistics.Size = new System.Drawing.Size(235, 140);
            this._lvw_statistics.TabIndex = 13;
            this._lvw_statistics.UseCompatibleStateImageBehavior = false;
            this._lvw_statistics.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Cabinet";
            this.columnHeader1.Width = 145;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Records";
            this.columnHeader2.Width = 71;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonButton1);
            this.panel1.Controls.Add(this._btn_check_selected);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 26);
            this.panel1.TabIndex = 17;
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonButton1.Location = new System.Drawing.Point(125, 0);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(110, 26);
            this.kryptonButton1.TabIndex = 17;
            this.kryptonButton1.Values.Text = "Close";
            // 
            // _btn_check_selected
            // 
            this._btn_check_selected.Dock = System.Windows.Forms.DockStyle.Left;
            this._btn_check_selected.Location = new System.Drawing.Point(0, 0);
            this._btn_check_selected.Name = "_btn_check_selected";
            this._btn_check_selected.Size = new System.Drawing.Size(110, 26);
            this._btn_check_selected.TabIndex = 16;
            this._btn_check_selected.Values.Text = "Refresh Statistics";
            this._btn_check_selected.Click += new System.EventHandler(this._btn_check_selected_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Green;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(235, 25);
            this.label5.TabIndex = 15;
            this.label5.Text = "Selected Document Statistics";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pan_base
            // 
            this._pan_base.Controls.Add(this._pan_syncronize);
            this._pan_base.Controls.Add(this._pan_setup);
            this._pan_base.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_base.Location = new System.Drawing.Point(0, 55);
            this._pan_base.Name = "_pan_base";
            this._pan_base.Size = new System.Drawing.Size(1087, 563);
            this._pan_base.TabIndex = 108;
            // 
            // _erp_error
            // 
            this._erp_error.ContainerControl = this;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(88, 23);
            this.toolStripLabel1.Text = "List of Cabinets";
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
            this._hdp_header.Size = new System.Drawing.Size(1087, 55);
            this._hdp_header.SubTitle = "Syncronize Local Data With  Centralized/Group/Remote Data";
            this._hdp_header.TabIndex = 106;
            this._hdp_header.Title = "Data Syncronization Management";
            // 
            // Syncronizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(1087, 641);
            this.Controls.Add(this._pan_base);
            this.Controls.Add(this._sts_status);
            this.Controls.Add(this._hdp_header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Syncronizer";
            this.Text = "Syncronizer";
            this.Load += new System.EventHandler(this.Syncronizer_Load);
            this._sts_status.ResumeLayout(false);
            this._sts_status.PerformLayout();
            this._pan_setup.ResumeLayout(false);
            this._pan_setup_content.ResumeLayout(false);
            this._pan_setup_content.PerformLayout();
            this._pan_datasource.ResumeLayout(false);
            this._pan_datasource.PerformLayout();
            this._pan_advanced.ResumeLayout(false);
            this._pan_advanced.PerformLayout();
            this._pan_cover_up.ResumeLayout(false);
            this._pan_cover_up.PerformLayout();
            this._pan_description.ResumeLayout(false);
            this._pan_description.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_host)).EndInit();
            this._pan_server.ResumeLayout(false);
            this._pan_server.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_existing_configs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pic_info)).EndInit();
            this._pan_syncronize.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nav_main)).EndInit();
            this._nav_main.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this._pan_control_panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this._pan_base.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip _sts_status;
        private System.Windows.Forms.ToolStripStatusLabel _tsl_status;
        private System.Windows.Forms.Panel _pan_setup;
        private System.Windows.Forms.Label _lbl_header;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_setup_syncronizer;
        private System.Windows.Forms.Label _lbl_info;
        private SOLRIFEN.Components.HeaderPanel _hdp_header;
        private System.Windows.Forms.Panel _pan_syncronize;
        private System.Windows.Forms.Panel _pan_base;
        private SOLRIFEN.Components.Components.CabinetLister _cal_cabinets;
        private SOLRIFEN.Components.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private SOLRIFEN.Components.Navigator.KryptonNavigator _nav_main;
        private System.Windows.Forms.PictureBox _pic_info;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_cancel;
        private System.Windows.Forms.Panel _pan_datasource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel _pan_advanced;
        private System.Windows.Forms.Panel _pan_cover_up;
        private System.Windows.Forms.Panel _pan_description;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel17;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_description;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel19;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_host_type;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel21;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_host;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_alias;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_alias;
        private System.Windows.Forms.Panel _pan_server;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel4;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_datahost_port;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_test_connection;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_db;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_database;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel11;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel13;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_password;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_username;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_host;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel16;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel6;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_existing_configs;
        private SOLRIFEN.Components.Toolkit.ButtonSpecAny _bsa_delete_existing_config;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_path_server;
        private SOLRIFEN.Components.Toolkit.ButtonSpecAny _bsa_folder_location;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel7;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_advanced;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_simple;
        private System.Windows.Forms.ErrorProvider _erp_error;
        private System.Windows.Forms.Panel _pan_control_panel;
        private SOLRIFEN.Components.Toolkit.KryptonHeader kryptonHeader7;
        private System.Windows.Forms.Panel _pan_controls;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView _lvw_statistics;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_save;
        private System.Windows.Forms.Panel _pan_setup_content;
        private SOLRIFEN.Components.Toolkit.KryptonLinkLabel _lnk_view;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_check_selected;
        private System.Windows.Forms.ToolStripProgressBar _tsp_progress;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel _lbl_status;
        private System.Windows.Forms.ToolStripButton _tsb_go_on_off;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel1;
        private SOLRIFEN.Components.Toolkit.KryptonButton kryptonButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel _tsl_current_state;
        private System.Windows.Forms.ToolStripDropDownButton _tsb_settings;
        private System.Windows.Forms.ToolStripMenuItem _tsm_send_and_receive;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem _tsm_other_settings;
        private System.Windows.Forms.ToolStripButton _tsb_syncronize;
    }
}
