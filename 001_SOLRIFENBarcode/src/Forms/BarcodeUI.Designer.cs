using System.Drawing;
using System.Windows.Forms;
using SOLRIFEN.Barcode;
using SOLRIFEN.Barcode.Properties;
namespace SOLRIFEN.Barcode.Forms
{
    partial class BarcodeUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeUI));
            this._ctm_fields = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_refresh_fields = new System.Windows.Forms.ToolStripMenuItem();
            this._erp_error = new System.Windows.Forms.ErrorProvider(this.components);
            this._sts_status = new System.Windows.Forms.StatusStrip();
            this._tsl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonPanel1 = new Components.Toolkit.KryptonPanel();
            this._nav_config = new Components.Navigator.KryptonNavigator();
            this._page_2 = new Components.Navigator.KryptonPage();
            this._spl_splitter_main = new Components.Toolkit.KryptonSplitContainer();
            this._pan_fields = new System.Windows.Forms.Panel();
            this._pic_sample = new System.Windows.Forms.PictureBox();
            this._btn_close = new Components.Toolkit.KryptonButton();
            this._pan_mappings = new System.Windows.Forms.Panel();
            this._lvw_cabinet_fields = new System.Windows.Forms.ListView();
            this.panel7 = new System.Windows.Forms.Panel();
            this._btn_reset = new Components.Toolkit.KryptonButton();
            this._btn_down = new System.Windows.Forms.Button();
            this._btn_up = new System.Windows.Forms.Button();
            this.kryptonHeader2 = new Components.Toolkit.KryptonHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this._lbl_current_cabinet = new System.Windows.Forms.Label();
            this._btn_add_job = new Components.Toolkit.KryptonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._lvw_cabinet_list = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this._ctm_cabinet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_refresh_cabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonHeader6 = new Components.Toolkit.KryptonHeader();
            this._grp_settings = new System.Windows.Forms.GroupBox();
            this._pan_result = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._lbl_result = new System.Windows.Forms.Label();
            this.kryptonLabel3 = new Components.Toolkit.KryptonLabel();
            this._lnk_view_file = new System.Windows.Forms.LinkLabel();
            this._cmb_source = new Components.Toolkit.KryptonComboBox();
            this._btn_get_image = new Components.Toolkit.KryptonDropButton();
            this._ctm_get_item = new Components.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new Components.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new Components.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new Components.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItem2 = new Components.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems2 = new Components.Toolkit.KryptonContextMenuItems();
            this.kryptonLabel2 = new Components.Toolkit.KryptonLabel();
            this._cmb_mode = new Components.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new Components.Toolkit.KryptonLabel();
            this._txt_title = new Components.Toolkit.KryptonTextBox();
            this._pan_user_or_folder = new System.Windows.Forms.Panel();
            this._pan_folder = new System.Windows.Forms.Panel();
            this.kryptonLabel5 = new Components.Toolkit.KryptonLabel();
            this._txt_folder = new Components.Toolkit.KryptonTextBox();
            this._bsa_select_folder = new Components.Toolkit.ButtonSpecAny();
            this._pan_user = new System.Windows.Forms.Panel();
            this.kryptonLabel4 = new Components.Toolkit.KryptonLabel();
            this._cmb_user = new Components.Toolkit.KryptonComboBox();
            this._pan_hide = new System.Windows.Forms.Panel();
            this._lvw_job = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this._ctm_job = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_enable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_view = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_remove_selected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_remove_all = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonHeader4 = new Components.Toolkit.KryptonHeader();
            this._bsa_hide = new Components.Toolkit.ButtonSpecAny();
            this._pan_show = new System.Windows.Forms.Panel();
            this._hdr_show = new Components.Toolkit.KryptonHeader();
            this._bsa_show = new Components.Toolkit.ButtonSpecAny();
            this._pan_setup = new System.Windows.Forms.Panel();
            this._btn_cancel = new Components.Toolkit.KryptonButton();
            this._lbl_header = new System.Windows.Forms.Label();
            this._btn_setup_bridge = new Components.Toolkit.KryptonButton();
            this._lbl_info = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.kryptonHeader1 = new Components.Toolkit.KryptonHeader();
            this._lvw_connections = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this._hdp_header = new Components.HeaderPanel(this.components);
            this._ctm_fields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).BeginInit();
            this._sts_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nav_config)).BeginInit();
            this._nav_config.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._page_2)).BeginInit();
            this._page_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spl_splitter_main)).BeginInit();
            this._spl_splitter_main.Panel1.SuspendLayout();
            this._spl_splitter_main.Panel2.SuspendLayout();
            this._spl_splitter_main.SuspendLayout();
            this._pan_fields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pic_sample)).BeginInit();
            this._pan_mappings.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this._ctm_cabinet.SuspendLayout();
            this._grp_settings.SuspendLayout();
            this._pan_result.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_mode)).BeginInit();
            this._pan_user_or_folder.SuspendLayout();
            this._pan_folder.SuspendLayout();
            this._pan_user.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_user)).BeginInit();
            this._pan_hide.SuspendLayout();
            this._ctm_job.SuspendLayout();
            this._pan_show.SuspendLayout();
            this._pan_setup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ctm_fields
            // 
            this._ctm_fields.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_fields.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_refresh_fields});
            this._ctm_fields.Name = "contextMenuStrip1";
            this._ctm_fields.Size = new System.Drawing.Size(114, 26);
            // 
            // _mnu_refresh_fields
            // 
            this._mnu_refresh_fields.Name = "_mnu_refresh_fields";
            this._mnu_refresh_fields.Size = new System.Drawing.Size(113, 22);
            this._mnu_refresh_fields.Text = "Refresh";
            this._mnu_refresh_fields.Click += new System.EventHandler(this._mnu_refresh_fields_Click);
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
            this._sts_status.Location = new System.Drawing.Point(0, 438);
            this._sts_status.Name = "_sts_status";
            this._sts_status.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this._sts_status.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this._sts_status.Size = new System.Drawing.Size(852, 22);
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
            this.kryptonPanel1.Size = new System.Drawing.Size(852, 384);
            this.kryptonPanel1.TabIndex = 19;
            // 
            // _nav_config
            // 
            this._nav_config.Bar.BarMapExtraText = Components.Navigator.MapKryptonPageText.None;
            this._nav_config.Bar.BarMapImage = Components.Navigator.MapKryptonPageImage.Small;
            this._nav_config.Bar.BarMapText = Components.Navigator.MapKryptonPageText.TextTitle;
            this._nav_config.Bar.BarOrientation = Components.Toolkit.VisualOrientation.Left;
            this._nav_config.Bar.ItemSizing = Components.Navigator.BarItemSizing.SameHeight;
            this._nav_config.Bar.TabBorderStyle = Components.Toolkit.TabBorderStyle.RoundedEqualSmall;
            this._nav_config.Bar.TabStyle = Components.Toolkit.TabStyle.LowProfile;
            this._nav_config.Button.ButtonDisplayLogic = Components.Navigator.ButtonDisplayLogic.None;
            this._nav_config.Button.CloseButtonAction = Components.Navigator.CloseButtonAction.None;
            this._nav_config.Button.CloseButtonDisplay = Components.Navigator.ButtonDisplay.Hide;
            this._nav_config.Button.ContextButtonAction = Components.Navigator.ContextButtonAction.SelectPage;
            this._nav_config.Button.ContextButtonDisplay = Components.Navigator.ButtonDisplay.Logic;
            this._nav_config.Button.ContextMenuMapImage = Components.Navigator.MapKryptonPageImage.Small;
            this._nav_config.Button.ContextMenuMapText = Components.Navigator.MapKryptonPageText.TextTitle;
            this._nav_config.Button.NextButtonAction = Components.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._nav_config.Button.NextButtonDisplay = Components.Navigator.ButtonDisplay.Logic;
            this._nav_config.Button.PreviousButtonAction = Components.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._nav_config.Button.PreviousButtonDisplay = Components.Navigator.ButtonDisplay.Logic;
            this._nav_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this._nav_config.Location = new System.Drawing.Point(0, 0);
            this._nav_config.Name = "_nav_config";
            this._nav_config.NavigatorMode = Components.Navigator.NavigatorMode.BarTabGroup;
            this._nav_config.Pages.AddRange(new Components.Navigator.KryptonPage[] {
            this._page_2});
            this._nav_config.SelectedIndex = 0;
            this._nav_config.Size = new System.Drawing.Size(852, 384);
            this._nav_config.TabIndex = 45;
            this._nav_config.Text = "kryptonNavigator1";
            // 
            // _page_2
            // 
            this._page_2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._page_2.Controls.Add(this._spl_splitter_main);
            this._page_2.Flags = 65534;
            this._page_2.LastVisibleSet = true;
            this._page_2.MinimumSize = new System.Drawing.Size(50, 50);
            this._page_2.Name = "_page_2";
            this._page_2.Size = new System.Drawing.Size(827, 382);
            this._page_2.Tag = "";
            this._page_2.Text = "View / Configure Barcode Jobs";
            this._page_2.TextTitle = "";
            this._page_2.ToolTipTitle = "Page ToolTip";
            this._page_2.UniqueName = "45A0A5164745436245A0A51647454362";
            // 
            // _spl_splitter_main
            // 
            this._spl_splitter_main.Cursor = System.Windows.Forms.Cursors.Default;
            this._spl_splitter_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this._spl_splitter_main.Location = new System.Drawing.Point(0, 0);
            this._spl_splitter_main.Name = "_spl_splitter_main";
            // 
            // _spl_splitter_main.Panel1
            // 
            this._spl_splitter_main.Panel1.Controls.Add(this._pan_fields);
            // 
            // _spl_splitter_main.Panel2
            // 
            this._spl_splitter_main.Panel2.Controls.Add(this._pan_hide);
            this._spl_splitter_main.Panel2.Controls.Add(this._pan_show);
            this._spl_splitter_main.SeparatorStyle = Components.Toolkit.SeparatorStyle.HighProfile;
            this._spl_splitter_main.Size = new System.Drawing.Size(827, 382);
            this._spl_splitter_main.SplitterDistance = 612;
            this._spl_splitter_main.TabIndex = 44;
            // 
            // _pan_fields
            // 
            this._pan_fields.Controls.Add(this._pic_sample);
            this._pan_fields.Controls.Add(this._btn_close);
            this._pan_fields.Controls.Add(this._pan_mappings);
            this._pan_fields.Controls.Add(this.panel2);
            this._pan_fields.Controls.Add(this._btn_add_job);
            this._pan_fields.Controls.Add(this.panel1);
            this._pan_fields.Controls.Add(this._grp_settings);
            this._pan_fields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_fields.Location = new System.Drawing.Point(0, 0);
            this._pan_fields.Name = "_pan_fields";
            this._pan_fields.Size = new System.Drawing.Size(612, 382);
            this._pan_fields.TabIndex = 43;
            // 
            // _pic_sample
            // 
            this._pic_sample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pic_sample.Location = new System.Drawing.Point(424, 341);
            this._pic_sample.Name = "_pic_sample";
            this._pic_sample.Size = new System.Drawing.Size(182, 32);
            this._pic_sample.TabIndex = 115;
            this._pic_sample.TabStop = false;
            this._pic_sample.Visible = false;
            // 
            // _btn_close
            // 
            this._btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_close.Location = new System.Drawing.Point(315, 339);
            this._btn_close.Name = "_btn_close";
            this._btn_close.Size = new System.Drawing.Size(103, 35);
            this._btn_close.TabIndex = 114;
            this._btn_close.Values.Text = "Close";
            this._btn_close.Click += new System.EventHandler(this._btn_close_Click);
            // 
            // _pan_mappings
            // 
            this._pan_mappings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_mappings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pan_mappings.Controls.Add(this._lvw_cabinet_fields);
            this._pan_mappings.Controls.Add(this.panel7);
            this._pan_mappings.Controls.Add(this.kryptonHeader2);
            this._pan_mappings.Location = new System.Drawing.Point(208, 204);
            this._pan_mappings.Name = "_pan_mappings";
            this._pan_mappings.Size = new System.Drawing.Size(399, 130);
            this._pan_mappings.TabIndex = 113;
            // 
            // _lvw_cabinet_fields
            // 
            this._lvw_cabinet_fields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lvw_cabinet_fields.CheckBoxes = true;
            this._lvw_cabinet_fields.ContextMenuStrip = this._ctm_fields;
            this._lvw_cabinet_fields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_cabinet_fields.FullRowSelect = true;
            this._lvw_cabinet_fields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_cabinet_fields.HideSelection = false;
            this._lvw_cabinet_fields.Location = new System.Drawing.Point(0, 20);
            this._lvw_cabinet_fields.Name = "_lvw_cabinet_fields";
            this._lvw_cabinet_fields.Size = new System.Drawing.Size(367, 108);
            this._lvw_cabinet_fields.TabIndex = 97;
            this._lvw_cabinet_fields.UseCompatibleStateImageBehavior = false;
            this._lvw_cabinet_fields.View = System.Windows.Forms.View.Details;
            this._lvw_cabinet_fields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._lvw_cabinet_fields_ItemCheck);
            this._lvw_cabinet_fields.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._lvw_cabinet_fields_ItemChecked);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this._btn_reset);
            this.panel7.Controls.Add(this._btn_down);
            this.panel7.Controls.Add(this._btn_up);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(367, 20);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(30, 108);
            this.panel7.TabIndex = 119;
            // 
            // _btn_reset
            // 
            this._btn_reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btn_reset.Location = new System.Drawing.Point(0, 31);
            this._btn_reset.Name = "_btn_reset";
            this._btn_reset.Orientation = Components.Toolkit.VisualOrientation.Left;
            this._btn_reset.Size = new System.Drawing.Size(30, 46);
            this._btn_reset.TabIndex = 3;
            this._btn_reset.Values.Text = "Reset";
            this._btn_reset.Click += new System.EventHandler(this._btn_reset_Click);
            // 
            // _btn_down
            // 
            this._btn_down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._btn_down.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this._btn_down.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_down.Font = new System.Drawing.Font("Webdings", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this._btn_down.Location = new System.Drawing.Point(0, 77);
            this._btn_down.Name = "_btn_down";
            this._btn_down.Size = new System.Drawing.Size(30, 31);
            this._btn_down.TabIndex = 2;
            this._btn_down.Text = "6";
            this._btn_down.UseVisualStyleBackColor = true;
            this._btn_down.Click += new System.EventHandler(this._btn_down_Click);
            // 
            // _btn_up
            // 
            this._btn_up.Dock = System.Windows.Forms.DockStyle.Top;
            this._btn_up.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this._btn_up.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this._btn_up.Font = new System.Drawing.Font("Webdings", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this._btn_up.Location = new System.Drawing.Point(0, 0);
            this._btn_up.Name = "_btn_up";
            this._btn_up.Size = new System.Drawing.Size(30, 31);
            this._btn_up.TabIndex = 1;
            this._btn_up.Text = "5";
            this._btn_up.UseVisualStyleBackColor = true;
            this._btn_up.Click += new System.EventHandler(this._btn_up_Click);
            // 
            // kryptonHeader2
            // 
            this.kryptonHeader2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader2.HeaderStyle = Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader2.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader2.Name = "kryptonHeader2";
            this.kryptonHeader2.Size = new System.Drawing.Size(397, 20);
            this.kryptonHeader2.StateCommon.Border.DrawBorders = Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader2.StateCommon.Border.ImageStyle = Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader2.TabIndex = 96;
            this.kryptonHeader2.Values.Description = "";
            this.kryptonHeader2.Values.Heading = "Selected Cabinet\'s Fields and Barcode Mapping";
            this.kryptonHeader2.Values.Image = null;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this._lbl_current_cabinet);
            this.panel2.Location = new System.Drawing.Point(206, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 22);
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
            // _btn_add_job
            // 
            this._btn_add_job.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_add_job.Location = new System.Drawing.Point(206, 340);
            this._btn_add_job.Name = "_btn_add_job";
            this._btn_add_job.Size = new System.Drawing.Size(103, 35);
            this._btn_add_job.TabIndex = 101;
            this._btn_add_job.Values.Text = "Save";
            this._btn_add_job.Click += new System.EventHandler(this._btn_add_job_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._lvw_cabinet_list);
            this.panel1.Controls.Add(this.kryptonHeader6);
            this.panel1.Location = new System.Drawing.Point(4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(198, 374);
            this.panel1.TabIndex = 41;
            // 
            // _lvw_cabinet_list
            // 
            this._lvw_cabinet_list.BackColor = System.Drawing.Color.White;
            this._lvw_cabinet_list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lvw_cabinet_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this._lvw_cabinet_list.ContextMenuStrip = this._ctm_cabinet;
            this._lvw_cabinet_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_cabinet_list.FullRowSelect = true;
            this._lvw_cabinet_list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_cabinet_list.HideSelection = false;
            this._lvw_cabinet_list.Location = new System.Drawing.Point(0, 20);
            this._lvw_cabinet_list.Name = "_lvw_cabinet_list";
            this._lvw_cabinet_list.Size = new System.Drawing.Size(196, 352);
            this._lvw_cabinet_list.TabIndex = 96;
            this._lvw_cabinet_list.UseCompatibleStateImageBehavior = false;
            this._lvw_cabinet_list.View = System.Windows.Forms.View.Details;
            this._lvw_cabinet_list.SelectedIndexChanged += new System.EventHandler(this._lvw_cabinet_list_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 171;
            // 
            // _ctm_cabinet
            // 
            this._ctm_cabinet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_cabinet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_refresh_cabinet});
            this._ctm_cabinet.Name = "contextMenuStrip1";
            this._ctm_cabinet.Size = new System.Drawing.Size(114, 26);
            // 
            // _mnu_refresh_cabinet
            // 
            this._mnu_refresh_cabinet.Name = "_mnu_refresh_cabinet";
            this._mnu_refresh_cabinet.Size = new System.Drawing.Size(113, 22);
            this._mnu_refresh_cabinet.Text = "Refresh";
            this._mnu_refresh_cabinet.Click += new System.EventHandler(this._mnu_refresh_cabinet_Click);
            // 
            // kryptonHeader6
            // 
            this.kryptonHeader6.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader6.HeaderStyle = Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader6.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader6.Name = "kryptonHeader6";
            this.kryptonHeader6.Size = new System.Drawing.Size(196, 20);
            this.kryptonHeader6.StateCommon.Border.DrawBorders = Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader6.StateCommon.Border.ImageStyle = Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader6.TabIndex = 94;
            this.kryptonHeader6.Values.Description = "";
            this.kryptonHeader6.Values.Heading = "List of Cabinets";
            this.kryptonHeader6.Values.Image = null;
            // 
            // _grp_settings
            // 
            this._grp_settings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grp_settings.Controls.Add(this._pan_result);
            this._grp_settings.Controls.Add(this.kryptonLabel3);
            this._grp_settings.Controls.Add(this._lnk_view_file);
            this._grp_settings.Controls.Add(this._cmb_source);
            this._grp_settings.Controls.Add(this._btn_get_image);
            this._grp_settings.Controls.Add(this.kryptonLabel2);
            this._grp_settings.Controls.Add(this._cmb_mode);
            this._grp_settings.Controls.Add(this.kryptonLabel1);
            this._grp_settings.Controls.Add(this._txt_title);
            this._grp_settings.Controls.Add(this._pan_user_or_folder);
            this._grp_settings.ForeColor = System.Drawing.Color.Navy;
            this._grp_settings.Location = new System.Drawing.Point(208, 29);
            this._grp_settings.Name = "_grp_settings";
            this._grp_settings.Size = new System.Drawing.Size(399, 169);
            this._grp_settings.TabIndex = 40;
            this._grp_settings.TabStop = false;
            // 
            // _pan_result
            // 
            this._pan_result.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_result.AutoScroll = true;
            this._pan_result.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(228)))), ((int)(((byte)(241)))));
            this._pan_result.Controls.Add(this.label1);
            this._pan_result.Controls.Add(this._lbl_result);
            this._pan_result.Location = new System.Drawing.Point(309, 21);
            this._pan_result.Name = "_pan_result";
            this._pan_result.Size = new System.Drawing.Size(79, 111);
            this._pan_result.TabIndex = 106;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Navy;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "INFO";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbl_result
            // 
            this._lbl_result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbl_result.Location = new System.Drawing.Point(5, 27);
            this._lbl_result.Name = "_lbl_result";
            this._lbl_result.Size = new System.Drawing.Size(70, 77);
            this._lbl_result.TabIndex = 0;
            this._lbl_result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(7, 75);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(45, 19);
            this.kryptonLabel3.TabIndex = 108;
            this.kryptonLabel3.Values.Text = "Source";
            // 
            // _lnk_view_file
            // 
            this._lnk_view_file.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lnk_view_file.AutoSize = true;
            this._lnk_view_file.Location = new System.Drawing.Point(319, 150);
            this._lnk_view_file.Name = "_lnk_view_file";
            this._lnk_view_file.Size = new System.Drawing.Size(69, 13);
            this._lnk_view_file.TabIndex = 1;
            this._lnk_view_file.TabStop = true;
            this._lnk_view_file.Text = "[ VIEW FILE ]";
            this._lnk_view_file.Visible = false;
            this._lnk_view_file.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnk_view_file_LinkClicked);
            // 
            // _cmb_source
            // 
            this._cmb_source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_source.DropDownWidth = 181;
            this._cmb_source.Location = new System.Drawing.Point(69, 74);
            this._cmb_source.Name = "_cmb_source";
            this._cmb_source.Size = new System.Drawing.Size(222, 21);
            this._cmb_source.TabIndex = 107;
            this._cmb_source.SelectedIndexChanged += new System.EventHandler(this._cmb_source_SelectedIndexChanged);
            // 
            // _btn_get_image
            // 
            this._btn_get_image.KryptonContextMenu = this._ctm_get_item;
            this._btn_get_image.Location = new System.Drawing.Point(69, 135);
            this._btn_get_image.Name = "_btn_get_image";
            this._btn_get_image.Size = new System.Drawing.Size(222, 28);
            this._btn_get_image.TabIndex = 103;
            this._btn_get_image.Values.Text = "Get Document (Recognition)";
            this._btn_get_image.Click += new System.EventHandler(this._mnu_getfromscan_Click);
            // 
            // _ctm_get_item
            // 
            this._ctm_get_item.Items.AddRange(new Components.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuItems2});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new Components.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1,
            this.kryptonContextMenuSeparator1,
            this.kryptonContextMenuItem2});
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.Text = "Scan";
            this.kryptonContextMenuItem1.Click += new System.EventHandler(this._mnu_getfromscan_Click);
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.Text = "Open File";
            this.kryptonContextMenuItem2.Click += new System.EventHandler(this._mnu_getfromfile_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(7, 48);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(41, 19);
            this.kryptonLabel2.TabIndex = 3;
            this.kryptonLabel2.Values.Text = "Mode";
            // 
            // _cmb_mode
            // 
            this._cmb_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_mode.DropDownWidth = 181;
            this._cmb_mode.Items.AddRange(new object[] {
            "Batch (First Page)",
            "Batch (Last Page)",
            "Multiread"});
            this._cmb_mode.Location = new System.Drawing.Point(69, 47);
            this._cmb_mode.Name = "_cmb_mode";
            this._cmb_mode.Size = new System.Drawing.Size(222, 21);
            this._cmb_mode.TabIndex = 2;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(7, 22);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(53, 19);
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.Values.Text = "Job Title";
            // 
            // _txt_title
            // 
            this._txt_title.Location = new System.Drawing.Point(69, 21);
            this._txt_title.Name = "_txt_title";
            this._txt_title.Size = new System.Drawing.Size(222, 20);
            this._txt_title.TabIndex = 0;
            // 
            // _pan_user_or_folder
            // 
            this._pan_user_or_folder.Controls.Add(this._pan_folder);
            this._pan_user_or_folder.Controls.Add(this._pan_user);
            this._pan_user_or_folder.Location = new System.Drawing.Point(4, 94);
            this._pan_user_or_folder.Name = "_pan_user_or_folder";
            this._pan_user_or_folder.Size = new System.Drawing.Size(297, 38);
            this._pan_user_or_folder.TabIndex = 113;
            this._pan_user_or_folder.Visible = false;
            // 
            // _pan_folder
            // 
            this._pan_folder.Controls.Add(this.kryptonLabel5);
            this._pan_folder.Controls.Add(this._txt_folder);
            this._pan_folder.Location = new System.Drawing.Point(5, 4);
            this._pan_folder.Name = "_pan_folder";
            this._pan_folder.Size = new System.Drawing.Size(290, 27);
            this._pan_folder.TabIndex = 112;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(-2, 3);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(43, 19);
            this.kryptonLabel5.TabIndex = 110;
            this.kryptonLabel5.Values.Text = "Folder";
            // 
            // _txt_folder
            // 
            this._txt_folder.ButtonSpecs.AddRange(new Components.Toolkit.ButtonSpecAny[] {
            this._bsa_select_folder});
            this._txt_folder.Location = new System.Drawing.Point(60, 3);
            this._txt_folder.Name = "_txt_folder";
            this._txt_folder.Size = new System.Drawing.Size(222, 20);
            this._txt_folder.TabIndex = 111;
            // 
            // _bsa_select_folder
            // 
            this._bsa_select_folder.Style = Components.Toolkit.PaletteButtonStyle.Inherit;
            this._bsa_select_folder.ToolTipStyle = Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_select_folder.Type = Components.Toolkit.PaletteButtonSpecStyle.DropDown;
            this._bsa_select_folder.UniqueName = "663E522F9F3041A3663E522F9F3041A3";
            this._bsa_select_folder.Click += new System.EventHandler(this._bsa_select_folder_Click);
            // 
            // _pan_user
            // 
            this._pan_user.Controls.Add(this.kryptonLabel4);
            this._pan_user.Controls.Add(this._cmb_user);
            this._pan_user.Location = new System.Drawing.Point(5, 4);
            this._pan_user.Name = "_pan_user";
            this._pan_user.Size = new System.Drawing.Size(290, 27);
            this._pan_user.TabIndex = 111;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(-2, 3);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(33, 19);
            this.kryptonLabel4.TabIndex = 110;
            this.kryptonLabel4.Values.Text = "User";
            // 
            // _cmb_user
            // 
            this._cmb_user.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_user.DropDownWidth = 181;
            this._cmb_user.Location = new System.Drawing.Point(60, 3);
            this._cmb_user.Name = "_cmb_user";
            this._cmb_user.Size = new System.Drawing.Size(222, 21);
            this._cmb_user.TabIndex = 109;
            // 
            // _pan_hide
            // 
            this._pan_hide.Controls.Add(this._lvw_job);
            this._pan_hide.Controls.Add(this.kryptonHeader4);
            this._pan_hide.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_hide.Location = new System.Drawing.Point(29, 0);
            this._pan_hide.Name = "_pan_hide";
            this._pan_hide.Size = new System.Drawing.Size(181, 382);
            this._pan_hide.TabIndex = 114;
            // 
            // _lvw_job
            // 
            this._lvw_job.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._lvw_job.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lvw_job.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this._lvw_job.ContextMenuStrip = this._ctm_job;
            this._lvw_job.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_job.FullRowSelect = true;
            this._lvw_job.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_job.HideSelection = false;
            this._lvw_job.Location = new System.Drawing.Point(0, 23);
            this._lvw_job.Name = "_lvw_job";
            this._lvw_job.Size = new System.Drawing.Size(181, 359);
            this._lvw_job.TabIndex = 96;
            this._lvw_job.UseCompatibleStateImageBehavior = false;
            this._lvw_job.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 150;
            // 
            // _ctm_job
            // 
            this._ctm_job.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._ctm_job.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_enable,
            this.toolStripSeparator1,
            this._mnu_view,
            this._mnu_remove_selected,
            this.toolStripSeparator2,
            this._mnu_remove_all});
            this._ctm_job.Name = "contextMenuStrip1";
            this._ctm_job.Size = new System.Drawing.Size(165, 104);
            // 
            // _mnu_enable
            // 
            this._mnu_enable.Name = "_mnu_enable";
            this._mnu_enable.Size = new System.Drawing.Size(164, 22);
            this._mnu_enable.Text = "Enable / Run";
            this._mnu_enable.Click += new System.EventHandler(this._mnu_enable_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // _mnu_view
            // 
            this._mnu_view.Name = "_mnu_view";
            this._mnu_view.Size = new System.Drawing.Size(164, 22);
            this._mnu_view.Text = "View Sample";
            this._mnu_view.Click += new System.EventHandler(this._mnu_view_Click);
            // 
            // _mnu_remove_selected
            // 
            this._mnu_remove_selected.Name = "_mnu_remove_selected";
            this._mnu_remove_selected.Size = new System.Drawing.Size(164, 22);
            this._mnu_remove_selected.Text = "Remove Selected";
            this._mnu_remove_selected.Click += new System.EventHandler(this._mnu_remove_selected_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // _mnu_remove_all
            // 
            this._mnu_remove_all.Name = "_mnu_remove_all";
            this._mnu_remove_all.Size = new System.Drawing.Size(164, 22);
            this._mnu_remove_all.Text = "Remove All ";
            this._mnu_remove_all.Visible = false;
            this._mnu_remove_all.Click += new System.EventHandler(this._mnu_remove_all_Click);
            // 
            // kryptonHeader4
            // 
            this.kryptonHeader4.ButtonSpecs.AddRange(new Components.Toolkit.ButtonSpecAny[] {
            this._bsa_hide});
            this.kryptonHeader4.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader4.HeaderStyle = Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader4.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader4.Name = "kryptonHeader4";
            this.kryptonHeader4.Size = new System.Drawing.Size(181, 23);
            this.kryptonHeader4.StateCommon.Border.DrawBorders = Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader4.StateCommon.Border.ImageStyle = Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader4.TabIndex = 94;
            this.kryptonHeader4.Values.Description = "";
            this.kryptonHeader4.Values.Heading = "List of Existing Jobs";
            this.kryptonHeader4.Values.Image = null;
            // 
            // _bsa_hide
            // 
            this._bsa_hide.Edge = Components.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._bsa_hide.Style = Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_hide.ToolTipStyle = Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_hide.Type = Components.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this._bsa_hide.UniqueName = "528A117B94EA4357528A117B94EA4357";
            this._bsa_hide.Click += new System.EventHandler(this._bsa_hide_Click);
            // 
            // _pan_show
            // 
            this._pan_show.Controls.Add(this._hdr_show);
            this._pan_show.Dock = System.Windows.Forms.DockStyle.Left;
            this._pan_show.Location = new System.Drawing.Point(0, 0);
            this._pan_show.Name = "_pan_show";
            this._pan_show.Size = new System.Drawing.Size(29, 382);
            this._pan_show.TabIndex = 115;
            this._pan_show.Visible = false;
            // 
            // _hdr_show
            // 
            this._hdr_show.ButtonSpecs.AddRange(new Components.Toolkit.ButtonSpecAny[] {
            this._bsa_show});
            this._hdr_show.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hdr_show.HeaderStyle = Components.Toolkit.HeaderStyle.Secondary;
            this._hdr_show.Location = new System.Drawing.Point(0, 0);
            this._hdr_show.Name = "_hdr_show";
            this._hdr_show.Orientation = Components.Toolkit.VisualOrientation.Right;
            this._hdr_show.Size = new System.Drawing.Size(29, 382);
            this._hdr_show.StateCommon.Border.DrawBorders = Components.Toolkit.PaletteDrawBorders.Bottom;
            this._hdr_show.StateCommon.Border.ImageStyle = Components.Toolkit.PaletteImageStyle.Inherit;
            this._hdr_show.TabIndex = 95;
            this._hdr_show.Values.Description = "";
            this._hdr_show.Values.Heading = "                                       LIST OF EXISTING JOBS";
            this._hdr_show.Values.Image = null;
            // 
            // _bsa_show
            // 
            this._bsa_show.Edge = Components.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._bsa_show.Orientation = Components.Toolkit.PaletteButtonOrientation.FixedBottom;
            this._bsa_show.Style = Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_show.ToolTipStyle = Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_show.Type = Components.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this._bsa_show.UniqueName = "528A117B94EA4357528A117B94EA4357";
            this._bsa_show.Click += new System.EventHandler(this._bsa_show_Click);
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
            this._pan_setup.Size = new System.Drawing.Size(852, 384);
            this._pan_setup.TabIndex = 46;
            // 
            // _btn_cancel
            // 
            this._btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_cancel.Location = new System.Drawing.Point(140, 339);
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
            this._lbl_header.Size = new System.Drawing.Size(732, 26);
            this._lbl_header.TabIndex = 25;
            this._lbl_header.Text = "BARCODE MODULE MANAGEMENT (SETUP)";
            this._lbl_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btn_setup_bridge
            // 
            this._btn_setup_bridge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btn_setup_bridge.Location = new System.Drawing.Point(20, 339);
            this._btn_setup_bridge.Name = "_btn_setup_bridge";
            this._btn_setup_bridge.Size = new System.Drawing.Size(114, 35);
            this._btn_setup_bridge.TabIndex = 0;
            this._btn_setup_bridge.Values.Text = "SETUP";
            this._btn_setup_bridge.Click += new System.EventHandler(this._btn_setup_barcode_Click);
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
            this._lbl_info.Size = new System.Drawing.Size(822, 164);
            this._lbl_info.TabIndex = 26;
            this._lbl_info.Text = resources.GetString("_lbl_info.Text");
            this._lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(6, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(195, 426);
            this.panel4.TabIndex = 42;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.HeaderStyle = Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(193, 21);
            this.kryptonHeader1.StateCommon.Border.DrawBorders = Components.Toolkit.PaletteDrawBorders.Bottom;
            this.kryptonHeader1.StateCommon.Border.ImageStyle = Components.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonHeader1.TabIndex = 95;
            this.kryptonHeader1.Values.Description = "";
            this.kryptonHeader1.Values.Heading = "List of Jobs";
            this.kryptonHeader1.Values.Image = null;
            // 
            // _lvw_connections
            // 
            this._lvw_connections.ContextMenuStrip = this._ctm_job;
            this._lvw_connections.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_connections.FullRowSelect = true;
            this._lvw_connections.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_connections.Location = new System.Drawing.Point(0, 21);
            this._lvw_connections.Name = "_lvw_connections";
            this._lvw_connections.Size = new System.Drawing.Size(193, 403);
            this._lvw_connections.TabIndex = 39;
            this._lvw_connections.UseCompatibleStateImageBehavior = false;
            this._lvw_connections.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "Save As (Alias)";
            this.columnHeader1.Width = 174;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(206, 180);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(374, 241);
            this.panel3.TabIndex = 43;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(206, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(374, 165);
            this.panel5.TabIndex = 44;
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
            this._hdp_header.Size = new System.Drawing.Size(852, 54);
            this._hdp_header.SubTitle = "Configure Barcode Jobs";
            this._hdp_header.TabIndex = 11;
            this._hdp_header.Title = "Barcode Management";
            this._hdp_header.Click += new System.EventHandler(this._hdp_header_Click);
            // 
            // BarcodeUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(852, 460);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this._sts_status);
            this.Controls.Add(this._hdp_header);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "BarcodeUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Barcode Manager";
            this.Load += new System.EventHandler(this.BarcodeUI_Load);
            this._ctm_fields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._erp_error)).EndInit();
            this._sts_status.ResumeLayout(false);
            this._sts_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nav_config)).EndInit();
            this._nav_config.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._page_2)).EndInit();
            this._page_2.ResumeLayout(false);
            this._spl_splitter_main.Panel1.ResumeLayout(false);
            this._spl_splitter_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spl_splitter_main)).EndInit();
            this._spl_splitter_main.ResumeLayout(false);
            this._pan_fields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pic_sample)).EndInit();
            this._pan_mappings.ResumeLayout(false);
            this._pan_mappings.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._ctm_cabinet.ResumeLayout(false);
            this._grp_settings.ResumeLayout(false);
            this._grp_settings.PerformLayout();
            this._pan_result.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cmb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_mode)).EndInit();
            this._pan_user_or_folder.ResumeLayout(false);
            this._pan_folder.ResumeLayout(false);
            this._pan_folder.PerformLayout();
            this._pan_user.ResumeLayout(false);
            this._pan_user.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_user)).EndInit();
            this._pan_hide.ResumeLayout(false);
            this._pan_hide.PerformLayout();
            this._ctm_job.ResumeLayout(false);
            this._pan_show.ResumeLayout(false);
            this._pan_show.PerformLayout();
            this._pan_setup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Components.HeaderPanel _hdp_header;
        private enum MoveType { Up, Down };
        private ErrorProvider _erp_error;
        private ContextMenuStrip _ctm_fields;
        private ToolStripMenuItem _mnu_refresh_fields;
        private StatusStrip _sts_status;
        private ToolStripStatusLabel _tsl_status;
        private Components.Toolkit.KryptonPanel kryptonPanel1;
        private Panel _pan_fields;
        private Panel panel1;
        private Components.Toolkit.KryptonHeader kryptonHeader6;
        private GroupBox _grp_settings;
        private Components.Navigator.KryptonNavigator _nav_config;
        private Components.Navigator.KryptonPage _page_2;
        private ListView _lvw_cabinet_list;
        private ColumnHeader columnHeader3;
        private Components.Toolkit.KryptonButton _btn_add_job;
        private Panel _pan_setup;
        private Components.Toolkit.KryptonButton _btn_setup_bridge;
        private Label _lbl_info;
        private Label _lbl_header;
        private Panel panel2;
        private Label _lbl_current_cabinet;
        private Components.Toolkit.KryptonButton _btn_cancel;
        private ContextMenuStrip _ctm_job;
        private ToolStripMenuItem _mnu_remove_selected;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem _mnu_remove_all;
        private Panel _pan_mappings;
        private ListView _lvw_cabinet_fields;
        private Components.Toolkit.KryptonHeader kryptonHeader2;
        private Panel panel7;
        private Button _btn_down;
        private Button _btn_up;
        private Components.Toolkit.KryptonLabel kryptonLabel1;
        private Components.Toolkit.KryptonTextBox _txt_title;
        private Components.Toolkit.KryptonButton _btn_reset;
        private Components.Toolkit.KryptonLabel kryptonLabel2;
        private Components.Toolkit.KryptonComboBox _cmb_mode;
        private Components.Toolkit.KryptonDropButton _btn_get_image;
        private Components.Toolkit.KryptonContextMenu _ctm_get_item;
        private Components.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private Components.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private Components.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private Components.Toolkit.KryptonContextMenuItem kryptonContextMenuItem2;
        private Components.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private System.ComponentModel.BackgroundWorker _worker;
        private Panel panel4;
        private Components.Toolkit.KryptonHeader kryptonHeader1;
        private ListView _lvw_connections;
        private ColumnHeader columnHeader1;
        private Panel panel3;
        private Panel panel5;
        private ImageList _img_list;
        private Panel _pan_hide;
        private ListView _lvw_job;
        private ColumnHeader columnHeader5;
        private Components.Toolkit.KryptonHeader kryptonHeader4;

        private Components.Toolkit.KryptonSplitContainer _spl_splitter_main;
        private Color _assigned_color=Color.Red;
        private Color _not_assigned_color = Color.Gray;
        private Components.Toolkit.ButtonSpecAny _bsa_hide;
        private Panel _pan_show;
        private Components.Toolkit.KryptonHeader _hdr_show;
        private Components.Toolkit.ButtonSpecAny _bsa_show;
        private int _expand_width = 0;

        private Panel _pan_result;
        private Label label1;
        private PictureBox _pic_sample;
        private LinkLabel _lnk_view_file;
        private Label _lbl_result;
        private Components.Toolkit.KryptonButton _btn_close;
        private Components.Toolkit.KryptonLabel kryptonLabel3;
        private Components.Toolkit.KryptonComboBox _cmb_source;
        private Panel _pan_user;
        private Components.Toolkit.KryptonLabel kryptonLabel4;
        private Components.Toolkit.KryptonComboBox _cmb_user;
        private ToolStripMenuItem _mnu_refresh_cabinet;
        private ContextMenuStrip _ctm_cabinet;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem _mnu_enable;
        private BarcodeManager _barcode_manager;
        private string _current_filename;
        private Panel _pan_user_or_folder;
        private Panel _pan_folder;
        private Components.Toolkit.KryptonTextBox _txt_folder;
        private Components.Toolkit.ButtonSpecAny _bsa_select_folder;
        private Components.Toolkit.KryptonLabel kryptonLabel5;
        private ToolStripMenuItem _mnu_view;
    }
}
