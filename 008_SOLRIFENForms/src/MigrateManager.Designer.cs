#region Using Directives

using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


#endregion

namespace SOLRIFEN.Forms
{
    public partial class MigrateManager
    {
        #region Private Fields
        private DataHostAuthentication _authentication;
        private string _manager_id;
        private SOLRIFEN.Legacy.LegacyMigrate _migrate;
        private DateTime _start_time;
        private ImageList _iml_cabinet_16;
        private BackgroundWorker _data_packer;
        private Collection<ICabinet> _cabinets = null;
        private Collection<IUser> _users = null;
        private ImportType _importtype = ImportType.SOLRIFEN4;
        private bool _reload = false;
        private int _count = 0;
        #endregion

        #region Designer generated code
        private HeaderPanel _hdp_header;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel _lbl_current_host_description;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel _lbl_current_host_type;
        private GroupBox _grp_source;
        private Panel _pan_standalone_server;
        private Panel _pan_description;
        private KryptonLabel kryptonLabel17;
        private KryptonLabel _lbl_description;
        private KryptonLabel kryptonLabel19;
        private KryptonLabel _lbl_host_type;
        private KryptonComboBox _cmb_host;
        private KryptonLabel kryptonLabel21;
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
        private KryptonButton _btn_close;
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
        private Timer _tmr_elapsed;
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

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonLabel3 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_current_host_description = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_current_host_type = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._grp_source = new System.Windows.Forms.GroupBox();
            this._pan_standalone_server = new System.Windows.Forms.Panel();
            this.kryptonLabel6 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_description = new System.Windows.Forms.Panel();
            this.kryptonLabel17 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_description = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel19 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_host_type = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_host = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonLabel21 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_server = new System.Windows.Forms.Panel();
            this._btn_test_connection = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._pan_server_info = new System.Windows.Forms.Panel();
            this._txt_config_file = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_config_file = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this.kryptonLabel2 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_port = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_database = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_host = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel16 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_username = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._txt_password = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel13 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_file_info = new System.Windows.Forms.Panel();
            this._txt_database_file = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_open_database_file = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this._lbl_db = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btn_close = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._pan_data_source = new System.Windows.Forms.Panel();
            this.etchedLine3 = new SOLRIFEN.Components.EtchedLine();
            this.etchedLine2 = new SOLRIFEN.Components.EtchedLine();
            this.kryptonLabel8 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._rad_SOLRIFEN4 = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._rad_SOLRIFEN5 = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this.etchedLine1 = new SOLRIFEN.Components.EtchedLine();
            this.kryptonLabel7 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_cabinets = new System.Windows.Forms.Panel();
            this._trv_treeview = new System.Windows.Forms.TreeView();
            this._prg_properties = new System.Windows.Forms.PropertyGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this._lnk_expand_collpase = new SOLRIFEN.Components.Toolkit.KryptonLinkLabel();
            this._chk_keep_legacy_intact = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this._chk_select_all_cabinets = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this._pan_status = new System.Windows.Forms.Panel();
            this._lbl_staus = new System.Windows.Forms.Label();
            this._erp_error = new System.Windows.Forms.ErrorProvider(this.components);
            this._btn_back = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_next = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this._pan_mainer = new System.Windows.Forms.Panel();
            this._pan_list = new System.Windows.Forms.Panel();
            this.kryptonLabel9 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._pan_item_list_base = new System.Windows.Forms.Panel();
            this._pan_item_list = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsp_progress = new System.Windows.Forms.ToolStripProgressBar();
            this._tsl_elapsed = new System.Windows.Forms.ToolStripStatusLabel();
            this._tmr_elapsed = new System.Windows.Forms.Timer(this.components);
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._grp_source.SuspendLayout();
            this._pan_standalone_server.SuspendLayout();
            this._pan_description.SuspendLayout();
            this._pan_server.SuspendLayout();
            this._pan_server_info.SuspendLayout();
            this._pan_file_info.SuspendLayout();
            this._pan_data_source.SuspendLayout();
            this.panel4.SuspendLayout();
            this._pan_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).BeginInit();
            this.panel3.SuspendLayout();
            this._pan_mainer.SuspendLayout();
            this._pan_list.SuspendLayout();
            this._pan_item_list_base.SuspendLayout();
            this._pan_item_list.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel3.Location = new System.Drawing.Point(40, 26);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel3.Size = new System.Drawing.Size(37, 20);
            this.kryptonLabel3.TabIndex = 39;
            this.kryptonLabel3.Text = "Type";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Type";
            // 
            // _lbl_current_host_description
            // 
            this._lbl_current_host_description.AutoSize = false;
            this._lbl_current_host_description.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._lbl_current_host_description.Location = new System.Drawing.Point(121, 49);
            this._lbl_current_host_description.Name = "_lbl_current_host_description";
            this._lbl_current_host_description.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._lbl_current_host_description.Size = new System.Drawing.Size(358, 20);
            this._lbl_current_host_description.TabIndex = 38;
            this._lbl_current_host_description.Values.ExtraText = "";
            this._lbl_current_host_description.Values.Image = null;
            this._lbl_current_host_description.Values.Text = "";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel5.Location = new System.Drawing.Point(38, 49);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel5.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel5.TabIndex = 37;
            this.kryptonLabel5.Text = "Description";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Description";
            // 
            // _lbl_current_host_type
            // 
            this._lbl_current_host_type.AutoSize = false;
            this._lbl_current_host_type.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._lbl_current_host_type.Location = new System.Drawing.Point(121, 26);
            this._lbl_current_host_type.Name = "_lbl_current_host_type";
            this._lbl_current_host_type.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._lbl_current_host_type.Size = new System.Drawing.Size(359, 20);
            this._lbl_current_host_type.TabIndex = 36;
            this._lbl_current_host_type.Values.ExtraText = "";
            this._lbl_current_host_type.Values.Image = null;
            this._lbl_current_host_type.Values.Text = "";
            // 
            // _grp_source
            // 
            this._grp_source.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grp_source.Controls.Add(this._pan_standalone_server);
            this._grp_source.Enabled = false;
            this._grp_source.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grp_source.ForeColor = System.Drawing.Color.Navy;
            this._grp_source.Location = new System.Drawing.Point(11, 101);
            this._grp_source.Name = "_grp_source";
            this._grp_source.Size = new System.Drawing.Size(463, 302);
            this._grp_source.TabIndex = 15;
            this._grp_source.TabStop = false;
            this._grp_source.Text = "Select Source Manager && Host";
            // 
            // _pan_standalone_server
            // 
            this._pan_standalone_server.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_standalone_server.Controls.Add(this.kryptonLabel6);
            this._pan_standalone_server.Controls.Add(this._pan_description);
            this._pan_standalone_server.Controls.Add(this._cmb_host);
            this._pan_standalone_server.Controls.Add(this.kryptonLabel21);
            this._pan_standalone_server.Controls.Add(this._pan_server);
            this._pan_standalone_server.Controls.Add(this.panel1);
            this._pan_standalone_server.Location = new System.Drawing.Point(12, 16);
            this._pan_standalone_server.Name = "_pan_standalone_server";
            this._pan_standalone_server.Size = new System.Drawing.Size(443, 280);
            this._pan_standalone_server.TabIndex = 19;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel6.Location = new System.Drawing.Point(5, 7);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel6.Size = new System.Drawing.Size(390, 20);
            this.kryptonLabel6.TabIndex = 39;
            this.kryptonLabel6.Text = "Please select the Host Manager to use to access the Migration Source";
            this.kryptonLabel6.Values.ExtraText = "";
            this.kryptonLabel6.Values.Image = null;
            this.kryptonLabel6.Values.Text = "Please select the Host Manager to use to access the Migration Source";
            // 
            // _pan_description
            // 
            this._pan_description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_description.Controls.Add(this.kryptonLabel17);
            this._pan_description.Controls.Add(this._lbl_description);
            this._pan_description.Controls.Add(this.kryptonLabel19);
            this._pan_description.Controls.Add(this._lbl_host_type);
            this._pan_description.Location = new System.Drawing.Point(3, 59);
            this._pan_description.Name = "_pan_description";
            this._pan_description.Size = new System.Drawing.Size(437, 52);
            this._pan_description.TabIndex = 37;
            this._pan_description.Visible = false;
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel17.Location = new System.Drawing.Point(3, 6);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel17.Size = new System.Drawing.Size(37, 20);
            this.kryptonLabel17.TabIndex = 35;
            this.kryptonLabel17.Text = "Type";
            this.kryptonLabel17.Values.ExtraText = "";
            this.kryptonLabel17.Values.Image = null;
            this.kryptonLabel17.Values.Text = "Type";
            // 
            // _lbl_description
            // 
            this._lbl_description.AutoSize = false;
            this._lbl_description.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._lbl_description.Location = new System.Drawing.Point(85, 28);
            this._lbl_description.Name = "_lbl_description";
            this._lbl_description.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._lbl_description.Size = new System.Drawing.Size(335, 20);
            this._lbl_description.TabIndex = 31;
            this._lbl_description.Values.ExtraText = "";
            this._lbl_description.Values.Image = null;
            this._lbl_description.Values.Text = "";
            // 
            // kryptonLabel19
            // 
            this.kryptonLabel19.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel19.Location = new System.Drawing.Point(2, 28);
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel19.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel19.TabIndex = 30;
            this.kryptonLabel19.Text = "Description";
            this.kryptonLabel19.Values.ExtraText = "";
            this.kryptonLabel19.Values.Image = null;
            this.kryptonLabel19.Values.Text = "Description";
            // 
            // _lbl_host_type
            // 
            this._lbl_host_type.AutoSize = false;
            this._lbl_host_type.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._lbl_host_type.Location = new System.Drawing.Point(85, 5);
            this._lbl_host_type.Name = "_lbl_host_type";
            this._lbl_host_type.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._lbl_host_type.Size = new System.Drawing.Size(335, 20);
            this._lbl_host_type.TabIndex = 29;
            this._lbl_host_type.Values.ExtraText = "";
            this._lbl_host_type.Values.Image = null;
            this._lbl_host_type.Values.Text = "";
            // 
            // _cmb_host
            // 
            this._cmb_host.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cmb_host.DropBackStyle = SOLRIFEN.Components.Toolkit.PaletteBackStyle.InputControlPanel;
            this._cmb_host.DropButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.NavigatorStack;
            this._cmb_host.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_host.DropDownWidth = 335;
            this._cmb_host.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._cmb_host.ItemStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.NavigatorInherit;
            this._cmb_host.Location = new System.Drawing.Point(95, 30);
            this._cmb_host.Name = "_cmb_host";
            this._cmb_host.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._cmb_host.Size = new System.Drawing.Size(344, 21);
            this._cmb_host.TabIndex = 34;
            this._cmb_host.SelectedIndexChanged += new System.EventHandler(this._cmb_host_SelectedIndexChanged);
            // 
            // kryptonLabel21
            // 
            this.kryptonLabel21.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel21.Location = new System.Drawing.Point(5, 33);
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel21.Size = new System.Drawing.Size(88, 20);
            this.kryptonLabel21.TabIndex = 28;
            this.kryptonLabel21.Text = "Host Manager";
            this.kryptonLabel21.Values.ExtraText = "";
            this.kryptonLabel21.Values.Image = null;
            this.kryptonLabel21.Values.Text = "Host Manager";
            // 
            // _pan_server
            // 
            this._pan_server.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_server.Controls.Add(this._btn_test_connection);
            this._pan_server.Controls.Add(this._pan_server_info);
            this._pan_server.Controls.Add(this._pan_file_info);
            this._pan_server.Location = new System.Drawing.Point(2, 118);
            this._pan_server.Name = "_pan_server";
            this._pan_server.Size = new System.Drawing.Size(438, 170);
            this._pan_server.TabIndex = 36;
            this._pan_server.Visible = false;
            // 
            // _btn_test_connection
            // 
            this._btn_test_connection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_test_connection.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_test_connection.Location = new System.Drawing.Point(294, 0);
            this._btn_test_connection.Name = "_btn_test_connection";
            this._btn_test_connection.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._btn_test_connection.Size = new System.Drawing.Size(141, 128);
            this._btn_test_connection.TabIndex = 32;
            this._btn_test_connection.Text = "TEST CONNECTION";
            this._btn_test_connection.Values.ExtraText = "";
            this._btn_test_connection.Values.Image = null;
            this._btn_test_connection.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_test_connection.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_test_connection.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_test_connection.Values.Text = "TEST CONNECTION";
            this._btn_test_connection.Click += new System.EventHandler(this._btn_test_connection_Click);
            // 
            // _pan_server_info
            // 
            this._pan_server_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_server_info.Controls.Add(this._txt_config_file);
            this._pan_server_info.Controls.Add(this.kryptonLabel2);
            this._pan_server_info.Controls.Add(this._txt_port);
            this._pan_server_info.Controls.Add(this.kryptonLabel1);
            this._pan_server_info.Controls.Add(this._txt_database);
            this._pan_server_info.Controls.Add(this.kryptonLabel4);
            this._pan_server_info.Controls.Add(this._txt_host);
            this._pan_server_info.Controls.Add(this.kryptonLabel16);
            this._pan_server_info.Controls.Add(this._txt_username);
            this._pan_server_info.Controls.Add(this._txt_password);
            this._pan_server_info.Controls.Add(this.kryptonLabel11);
            this._pan_server_info.Controls.Add(this.kryptonLabel13);
            this._pan_server_info.Location = new System.Drawing.Point(4, 4);
            this._pan_server_info.Name = "_pan_server_info";
            this._pan_server_info.Size = new System.Drawing.Size(283, 166);
            this._pan_server_info.TabIndex = 33;
            // 
            // _txt_config_file
            // 
            this._txt_config_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_config_file.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_config_file});
            this._txt_config_file.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_config_file.Location = new System.Drawing.Point(88, 132);
            this._txt_config_file.Name = "_txt_config_file";
            this._txt_config_file.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._txt_config_file.Size = new System.Drawing.Size(191, 21);
            this._txt_config_file.TabIndex = 32;
            this._txt_config_file.Visible = false;
            // 
            // _bsa_config_file
            // 
            this._bsa_config_file.Edge = ((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign)((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Near | SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Far)));
            this._bsa_config_file.ExtraText = "";
            this._bsa_config_file.Image = null;
            this._bsa_config_file.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.FixedRight;
            this._bsa_config_file.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_config_file.Text = "";
            this._bsa_config_file.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.NavigatorStack;
            this._bsa_config_file.UniqueName = "DCEF45CF9F3A458EDCEF45CF9F3A458E";
            this._bsa_config_file.Click += new System.EventHandler(this._bsa_config_file_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel2.Location = new System.Drawing.Point(2, 134);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel2.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel2.TabIndex = 33;
            this.kryptonLabel2.Text = "Config File";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Config File";
            this.kryptonLabel2.Visible = false;
            // 
            // _txt_port
            // 
            this._txt_port.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_port.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_port.Location = new System.Drawing.Point(88, 106);
            this._txt_port.Name = "_txt_port";
            this._txt_port.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._txt_port.Size = new System.Drawing.Size(192, 20);
            this._txt_port.TabIndex = 30;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(0, 108);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel1.Size = new System.Drawing.Size(33, 20);
            this.kryptonLabel1.TabIndex = 31;
            this.kryptonLabel1.Text = "Port";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Port";
            // 
            // _txt_database
            // 
            this._txt_database.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_database.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_database.Location = new System.Drawing.Point(89, 80);
            this._txt_database.Name = "_txt_database";
            this._txt_database.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._txt_database.Size = new System.Drawing.Size(192, 20);
            this._txt_database.TabIndex = 28;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel4.Location = new System.Drawing.Point(1, 82);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel4.Size = new System.Drawing.Size(61, 20);
            this.kryptonLabel4.TabIndex = 29;
            this.kryptonLabel4.Text = "Database";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "Database";
            // 
            // _txt_host
            // 
            this._txt_host.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_host.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_host.Location = new System.Drawing.Point(88, 3);
            this._txt_host.Name = "_txt_host";
            this._txt_host.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._txt_host.Size = new System.Drawing.Size(192, 20);
            this._txt_host.TabIndex = 20;
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel16.Location = new System.Drawing.Point(-1, 5);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel16.Size = new System.Drawing.Size(72, 20);
            this.kryptonLabel16.TabIndex = 23;
            this.kryptonLabel16.Text = "Host Name";
            this.kryptonLabel16.Values.ExtraText = "";
            this.kryptonLabel16.Values.Image = null;
            this.kryptonLabel16.Values.Text = "Host Name";
            // 
            // _txt_username
            // 
            this._txt_username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_username.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_username.Location = new System.Drawing.Point(88, 29);
            this._txt_username.Name = "_txt_username";
            this._txt_username.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._txt_username.Size = new System.Drawing.Size(192, 20);
            this._txt_username.TabIndex = 21;
            // 
            // _txt_password
            // 
            this._txt_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_password.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_password.Location = new System.Drawing.Point(88, 55);
            this._txt_password.Name = "_txt_password";
            this._txt_password.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._txt_password.PasswordChar = '*';
            this._txt_password.Size = new System.Drawing.Size(192, 20);
            this._txt_password.TabIndex = 22;
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel11.Location = new System.Drawing.Point(-1, 56);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel11.Size = new System.Drawing.Size(62, 20);
            this.kryptonLabel11.TabIndex = 25;
            this.kryptonLabel11.Text = "Password";
            this.kryptonLabel11.Values.ExtraText = "";
            this.kryptonLabel11.Values.Image = null;
            this.kryptonLabel11.Values.Text = "Password";
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel13.Location = new System.Drawing.Point(0, 30);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel13.Size = new System.Drawing.Size(65, 20);
            this.kryptonLabel13.TabIndex = 24;
            this.kryptonLabel13.Text = "Username";
            this.kryptonLabel13.Values.ExtraText = "";
            this.kryptonLabel13.Values.Image = null;
            this.kryptonLabel13.Values.Text = "Username";
            // 
            // _pan_file_info
            // 
            this._pan_file_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_file_info.Controls.Add(this._txt_database_file);
            this._pan_file_info.Controls.Add(this._lbl_db);
            this._pan_file_info.Location = new System.Drawing.Point(4, 3);
            this._pan_file_info.Name = "_pan_file_info";
            this._pan_file_info.Size = new System.Drawing.Size(282, 155);
            this._pan_file_info.TabIndex = 34;
            // 
            // _txt_database_file
            // 
            this._txt_database_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_database_file.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_open_database_file});
            this._txt_database_file.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_database_file.Location = new System.Drawing.Point(91, 2);
            this._txt_database_file.Name = "_txt_database_file";
            this._txt_database_file.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._txt_database_file.Size = new System.Drawing.Size(189, 21);
            this._txt_database_file.TabIndex = 26;
            // 
            // _bsa_open_database_file
            // 
            this._bsa_open_database_file.Edge = ((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign)((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Near | SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Far)));
            this._bsa_open_database_file.ExtraText = "";
            this._bsa_open_database_file.Image = null;
            this._bsa_open_database_file.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.FixedRight;
            this._bsa_open_database_file.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_open_database_file.Text = "";
            this._bsa_open_database_file.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.NavigatorStack;
            this._bsa_open_database_file.UniqueName = "DCEF45CF9F3A458EDCEF45CF9F3A458E";
            this._bsa_open_database_file.Click += new System.EventHandler(this._bsa_open_database_file_Click);
            // 
            // _lbl_db
            // 
            this._lbl_db.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._lbl_db.Location = new System.Drawing.Point(3, 4);
            this._lbl_db.Name = "_lbl_db";
            this._lbl_db.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._lbl_db.Size = new System.Drawing.Size(83, 20);
            this._lbl_db.TabIndex = 27;
            this._lbl_db.Text = "Database File";
            this._lbl_db.Values.ExtraText = "";
            this._lbl_db.Values.Image = null;
            this._lbl_db.Values.Text = "Database File";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(2, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(437, 174);
            this.panel1.TabIndex = 38;
            this.panel1.Visible = false;
            // 
            // _btn_close
            // 
            this._btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_close.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_close.Location = new System.Drawing.Point(367, 9);
            this._btn_close.Name = "_btn_close";
            this._btn_close.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._btn_close.Size = new System.Drawing.Size(106, 37);
            this._btn_close.TabIndex = 17;
            this._btn_close.Text = "Cancel";
            this._btn_close.Values.ExtraText = "";
            this._btn_close.Values.Image = null;
            this._btn_close.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_close.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_close.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_close.Values.Text = "Cancel";
            this._btn_close.Click += new System.EventHandler(this._btn_close_Click);
            // 
            // _pan_data_source
            // 
            this._pan_data_source.Controls.Add(this.etchedLine3);
            this._pan_data_source.Controls.Add(this.etchedLine2);
            this._pan_data_source.Controls.Add(this.kryptonLabel8);
            this._pan_data_source.Controls.Add(this._rad_SOLRIFEN4);
            this._pan_data_source.Controls.Add(this._rad_SOLRIFEN5);
            this._pan_data_source.Controls.Add(this.etchedLine1);
            this._pan_data_source.Controls.Add(this.kryptonLabel7);
            this._pan_data_source.Controls.Add(this.kryptonLabel3);
            this._pan_data_source.Controls.Add(this._lbl_current_host_description);
            this._pan_data_source.Controls.Add(this.kryptonLabel5);
            this._pan_data_source.Controls.Add(this._lbl_current_host_type);
            this._pan_data_source.Controls.Add(this._grp_source);
            this._pan_data_source.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_data_source.Location = new System.Drawing.Point(0, 0);
            this._pan_data_source.Name = "_pan_data_source";
            this._pan_data_source.Size = new System.Drawing.Size(483, 409);
            this._pan_data_source.TabIndex = 18;
            // 
            // etchedLine3
            // 
            this.etchedLine3.Location = new System.Drawing.Point(7, 67);
            this.etchedLine3.Name = "etchedLine3";
            this.etchedLine3.Size = new System.Drawing.Size(467, 10);
            this.etchedLine3.TabIndex = 91;
            // 
            // etchedLine2
            // 
            this.etchedLine2.Location = new System.Drawing.Point(8, 91);
            this.etchedLine2.Name = "etchedLine2";
            this.etchedLine2.Size = new System.Drawing.Size(467, 10);
            this.etchedLine2.TabIndex = 90;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel8.Location = new System.Drawing.Point(11, 75);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel8.Size = new System.Drawing.Size(113, 20);
            this.kryptonLabel8.TabIndex = 89;
            this.kryptonLabel8.Text = "Select Source Type";
            this.kryptonLabel8.Values.ExtraText = "";
            this.kryptonLabel8.Values.Image = null;
            this.kryptonLabel8.Values.Text = "Select Source Type";
            // 
            // _rad_SOLRIFEN4
            // 
            this._rad_SOLRIFEN4.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._rad_SOLRIFEN4.Location = new System.Drawing.Point(311, 75);
            this._rad_SOLRIFEN4.Name = "_rad_SOLRIFEN4";
            this._rad_SOLRIFEN4.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._rad_SOLRIFEN4.Size = new System.Drawing.Size(108, 20);
            this._rad_SOLRIFEN4.TabIndex = 23;
            this._rad_SOLRIFEN4.Tag = "SOLRIFEN4";
            this._rad_SOLRIFEN4.Text = "SOLRIFEN 4 && Below";
            this._rad_SOLRIFEN4.Values.ExtraText = "";
            this._rad_SOLRIFEN4.Values.Image = null;
            this._rad_SOLRIFEN4.Values.Text = "SOLRIFEN 4 && Below";
            this._rad_SOLRIFEN4.CheckedChanged += new System.EventHandler(this._rad_SOLRIFEN5_CheckedChanged);
            // 
            // _rad_SOLRIFEN5
            // 
            this._rad_SOLRIFEN5.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._rad_SOLRIFEN5.Location = new System.Drawing.Point(150, 75);
            this._rad_SOLRIFEN5.Name = "_rad_SOLRIFEN5";
            this._rad_SOLRIFEN5.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._rad_SOLRIFEN5.Size = new System.Drawing.Size(110, 20);
            this._rad_SOLRIFEN5.TabIndex = 24;
            this._rad_SOLRIFEN5.Tag = "SOLRIFEN5";
            this._rad_SOLRIFEN5.Text = "SOLRIFEN 5 && Above";
            this._rad_SOLRIFEN5.Values.ExtraText = "";
            this._rad_SOLRIFEN5.Values.Image = null;
            this._rad_SOLRIFEN5.Values.Text = "SOLRIFEN 5 && Above";
            this._rad_SOLRIFEN5.CheckedChanged += new System.EventHandler(this._rad_SOLRIFEN5_CheckedChanged);
            // 
            // etchedLine1
            // 
            this.etchedLine1.Location = new System.Drawing.Point(220, 12);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(252, 10);
            this.etchedLine1.TabIndex = 88;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel7.Location = new System.Drawing.Point(11, 8);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel7.Size = new System.Drawing.Size(205, 20);
            this.kryptonLabel7.TabIndex = 87;
            this.kryptonLabel7.Text = "Current Host Manager (Destination)";
            this.kryptonLabel7.Values.ExtraText = "";
            this.kryptonLabel7.Values.Image = null;
            this.kryptonLabel7.Values.Text = "Current Host Manager (Destination)";
            // 
            // _pan_cabinets
            // 
            this._pan_cabinets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_cabinets.Location = new System.Drawing.Point(22, 52);
            this._pan_cabinets.Name = "_pan_cabinets";
            this._pan_cabinets.Size = new System.Drawing.Size(483, 397);
            this._pan_cabinets.TabIndex = 19;
            // 
            // _trv_treeview
            // 
            this._trv_treeview.CheckBoxes = true;
            this._trv_treeview.Dock = System.Windows.Forms.DockStyle.Fill;
            this._trv_treeview.Location = new System.Drawing.Point(0, 30);
            this._trv_treeview.Name = "_trv_treeview";
            this._trv_treeview.Size = new System.Drawing.Size(466, 174);
            this._trv_treeview.TabIndex = 117;
            this._trv_treeview.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this._trv_treeview_AfterCheck);
            this._trv_treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._trv_treeview_AfterSelect);
            // 
            // _prg_properties
            // 
            this._prg_properties.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._prg_properties.HelpVisible = false;
            this._prg_properties.Location = new System.Drawing.Point(0, 204);
            this._prg_properties.Name = "_prg_properties";
            this._prg_properties.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this._prg_properties.Size = new System.Drawing.Size(466, 139);
            this._prg_properties.TabIndex = 118;
            this._prg_properties.ToolbarVisible = false;
            this._prg_properties.ViewBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this._lnk_expand_collpase);
            this.panel4.Controls.Add(this._chk_keep_legacy_intact);
            this.panel4.Controls.Add(this._chk_select_all_cabinets);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(466, 30);
            this.panel4.TabIndex = 119;
            // 
            // _lnk_expand_collpase
            // 
            this._lnk_expand_collpase.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._lnk_expand_collpase.LinkBehavior = SOLRIFEN.Components.Toolkit.KryptonLinkBehavior.SystemDefault;
            this._lnk_expand_collpase.Location = new System.Drawing.Point(100, 3);
            this._lnk_expand_collpase.Name = "_lnk_expand_collpase";
            this._lnk_expand_collpase.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._lnk_expand_collpase.Size = new System.Drawing.Size(82, 20);
            this._lnk_expand_collpase.TabIndex = 3;
            this._lnk_expand_collpase.Text = "[ Expand All ]";
            this._lnk_expand_collpase.Values.ExtraText = "";
            this._lnk_expand_collpase.Values.Image = null;
            this._lnk_expand_collpase.Values.Text = "[ Expand All ]";
            this._lnk_expand_collpase.LinkClicked += new System.EventHandler(this._lnk_expand_collpase_LinkClicked);
            // 
            // _chk_keep_legacy_intact
            // 
            this._chk_keep_legacy_intact.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._chk_keep_legacy_intact.Location = new System.Drawing.Point(293, 5);
            this._chk_keep_legacy_intact.Name = "_chk_keep_legacy_intact";
            this._chk_keep_legacy_intact.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._chk_keep_legacy_intact.Size = new System.Drawing.Size(145, 20);
            this._chk_keep_legacy_intact.TabIndex = 120;
            this._chk_keep_legacy_intact.Text = "Keep Legacy Sturcture ";
            this.toolTip1.SetToolTip(this._chk_keep_legacy_intact, "Select this to keep the files where they are. This speeds up the migration proces" +
        "s.\\nHowever, you cannot modify the images with annotations as\\nthey will not be s" +
        "aved. ");
            this._chk_keep_legacy_intact.Values.ExtraText = "";
            this._chk_keep_legacy_intact.Values.Image = null;
            this._chk_keep_legacy_intact.Values.Text = "Keep Legacy Sturcture ";
            // 
            // _chk_select_all_cabinets
            // 
            this._chk_select_all_cabinets.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this._chk_select_all_cabinets.Location = new System.Drawing.Point(6, 3);
            this._chk_select_all_cabinets.Name = "_chk_select_all_cabinets";
            this._chk_select_all_cabinets.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._chk_select_all_cabinets.Size = new System.Drawing.Size(73, 20);
            this._chk_select_all_cabinets.TabIndex = 2;
            this._chk_select_all_cabinets.Text = "Select All";
            this._chk_select_all_cabinets.Values.ExtraText = "";
            this._chk_select_all_cabinets.Values.Image = null;
            this._chk_select_all_cabinets.Values.Text = "Select All";
            this._chk_select_all_cabinets.CheckedChanged += new System.EventHandler(this._chk_select_all_cabinets_CheckedChanged);
            // 
            // _pan_status
            // 
            this._pan_status.Controls.Add(this._lbl_staus);
            this._pan_status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pan_status.Location = new System.Drawing.Point(0, 343);
            this._pan_status.Name = "_pan_status";
            this._pan_status.Size = new System.Drawing.Size(466, 33);
            this._pan_status.TabIndex = 116;
            // 
            // _lbl_staus
            // 
            this._lbl_staus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbl_staus.Location = new System.Drawing.Point(1, -2);
            this._lbl_staus.Name = "_lbl_staus";
            this._lbl_staus.Size = new System.Drawing.Size(469, 35);
            this._lbl_staus.TabIndex = 87;
            this._lbl_staus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _erp_error
            // 
            this._erp_error.ContainerControl = this;
            // 
            // _btn_back
            // 
            this._btn_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_back.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_back.Enabled = false;
            this._btn_back.Location = new System.Drawing.Point(129, 9);
            this._btn_back.Name = "_btn_back";
            this._btn_back.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._btn_back.Size = new System.Drawing.Size(113, 37);
            this._btn_back.TabIndex = 38;
            this._btn_back.Text = "Back";
            this._btn_back.Values.ExtraText = "";
            this._btn_back.Values.Image = null;
            this._btn_back.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_back.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_back.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_back.Values.Text = "Back";
            this._btn_back.Click += new System.EventHandler(this._btn_back_Click);
            // 
            // _btn_next
            // 
            this._btn_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_next.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_next.Location = new System.Drawing.Point(248, 9);
            this._btn_next.Name = "_btn_next";
            this._btn_next.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this._btn_next.Size = new System.Drawing.Size(113, 37);
            this._btn_next.TabIndex = 39;
            this._btn_next.Text = "Next";
            this._btn_next.Values.ExtraText = "";
            this._btn_next.Values.Image = null;
            this._btn_next.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_next.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_next.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_next.Values.Text = "Next";
            this._btn_next.Click += new System.EventHandler(this._btn_next_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._btn_next);
            this.panel3.Controls.Add(this._btn_back);
            this.panel3.Controls.Add(this._btn_close);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 461);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(483, 53);
            this.panel3.TabIndex = 40;
            // 
            // _pan_mainer
            // 
            this._pan_mainer.Controls.Add(this._pan_data_source);
            this._pan_mainer.Controls.Add(this._pan_list);
            this._pan_mainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_mainer.Location = new System.Drawing.Point(0, 52);
            this._pan_mainer.Name = "_pan_mainer";
            this._pan_mainer.Size = new System.Drawing.Size(483, 409);
            this._pan_mainer.TabIndex = 41;
            // 
            // _pan_list
            // 
            this._pan_list.Controls.Add(this.kryptonLabel9);
            this._pan_list.Controls.Add(this._pan_item_list_base);
            this._pan_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_list.Location = new System.Drawing.Point(0, 0);
            this._pan_list.Name = "_pan_list";
            this._pan_list.Size = new System.Drawing.Size(483, 409);
            this._pan_list.TabIndex = 21;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel9.Location = new System.Drawing.Point(5, 3);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Custom;
            this.kryptonLabel9.Size = new System.Drawing.Size(209, 20);
            this.kryptonLabel9.TabIndex = 122;
            this.kryptonLabel9.Text = "List of Items In Selected Data Source";
            this.kryptonLabel9.Values.ExtraText = "";
            this.kryptonLabel9.Values.Image = null;
            this.kryptonLabel9.Values.Text = "List of Items In Selected Data Source";
            // 
            // _pan_item_list_base
            // 
            this._pan_item_list_base.Controls.Add(this._pan_item_list);
            this._pan_item_list_base.Controls.Add(this._prg_properties);
            this._pan_item_list_base.Controls.Add(this._pan_status);
            this._pan_item_list_base.Location = new System.Drawing.Point(8, 26);
            this._pan_item_list_base.Name = "_pan_item_list_base";
            this._pan_item_list_base.Size = new System.Drawing.Size(466, 376);
            this._pan_item_list_base.TabIndex = 121;
            // 
            // _pan_item_list
            // 
            this._pan_item_list.Controls.Add(this._trv_treeview);
            this._pan_item_list.Controls.Add(this.panel4);
            this._pan_item_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_item_list.Location = new System.Drawing.Point(0, 0);
            this._pan_item_list.Name = "_pan_item_list";
            this._pan_item_list.Size = new System.Drawing.Size(466, 204);
            this._pan_item_list.TabIndex = 120;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this._tsl_status,
            this._tsp_progress,
            this._tsl_elapsed});
            this.statusStrip1.Location = new System.Drawing.Point(0, 514);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(483, 25);
            this.statusStrip1.TabIndex = 89;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 20);
            // 
            // _tsl_status
            // 
            this._tsl_status.AutoSize = false;
            this._tsl_status.Name = "_tsl_status";
            this._tsl_status.Size = new System.Drawing.Size(200, 20);
            this._tsl_status.Text = "Ready...";
            this._tsl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tsp_progress
            // 
            this._tsp_progress.Name = "_tsp_progress";
            this._tsp_progress.Size = new System.Drawing.Size(100, 19);
            this._tsp_progress.ToolTipText = "Import Progress";
            this._tsp_progress.Visible = false;
            // 
            // _tsl_elapsed
            // 
            this._tsl_elapsed.Name = "_tsl_elapsed";
            this._tsl_elapsed.Size = new System.Drawing.Size(268, 20);
            this._tsl_elapsed.Spring = true;
            this._tsl_elapsed.Text = "00:00:00";
            this._tsl_elapsed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tmr_elapsed
            // 
            this._tmr_elapsed.Interval = 1000;
            // 
            // _hdp_header
            // 
            this._hdp_header.BackColor = System.Drawing.Color.Green;
            this._hdp_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdp_header.ForeColor = System.Drawing.Color.White;
            this._hdp_header.GradientColorOne = System.Drawing.Color.Green;
            this._hdp_header.GradientColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(187)))), ((int)(((byte)(222)))));
            this._hdp_header.Location = new System.Drawing.Point(0, 0);
            this._hdp_header.Name = "_hdp_header";
            this._hdp_header.Size = new System.Drawing.Size(483, 52);
            this._hdp_header.SubTitle = "";
            this._hdp_header.TabIndex = 13;
            this._hdp_header.Title = "System Migration Wizard";
            // 
            // MigrateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(483, 539);
            this.Controls.Add(this._pan_mainer);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this._pan_cabinets);
            this.Controls.Add(this._hdp_header);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MigrateManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Migration Manager";
            this.Load += new System.EventHandler(this.MigrateManager_Load);
            this._grp_source.ResumeLayout(false);
            this._pan_standalone_server.ResumeLayout(false);
            this._pan_standalone_server.PerformLayout();
            this._pan_description.ResumeLayout(false);
            this._pan_description.PerformLayout();
            this._pan_server.ResumeLayout(false);
            this._pan_server_info.ResumeLayout(false);
            this._pan_server_info.PerformLayout();
            this._pan_file_info.ResumeLayout(false);
            this._pan_file_info.PerformLayout();
            this._pan_data_source.ResumeLayout(false);
            this._pan_data_source.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this._pan_status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).EndInit();
            this.panel3.ResumeLayout(false);
            this._pan_mainer.ResumeLayout(false);
            this._pan_list.ResumeLayout(false);
            this._pan_list.PerformLayout();
            this._pan_item_list_base.ResumeLayout(false);
            this._pan_item_list.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        } // End of InitializeComponent

        #endregion        
    } // End of Partial Class
} // End of NameSpace
