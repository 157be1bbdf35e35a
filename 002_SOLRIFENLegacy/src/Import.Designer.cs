namespace SOLRIFEN.Legacy
{
    partial class Import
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
            this._rad_existing_cabinet = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._rad_new_cabinet = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._pan_new_cabinet = new System.Windows.Forms.Panel();
            this._txt_cabinet_name = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_apply_name = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this._grb_import_cabinets = new System.Windows.Forms.GroupBox();
            this._lvw_cabinet_list = new System.Windows.Forms.ListView();
            this._col_cabinet_name = new System.Windows.Forms.ColumnHeader();
            this._col_cabinet_description = new System.Windows.Forms.ColumnHeader();
            this._col_cabinet_inuse = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this._lbl_data_size = new System.Windows.Forms.Label();
            this._lbl_cabinet_count = new System.Windows.Forms.Label();
            this._chk_select_all = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this.viewSwitch1 = new SOLRIFEN.Components.ViewSwitch();
            this._lbl_no_cabinets = new System.Windows.Forms.Label();
            this._txt_select_file = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_select_file = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this._btn_import = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_cancel = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._rad_SOLRIFEN4 = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._rad_SOLRIFEN5 = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._lbl_staus = new System.Windows.Forms.Label();
            this._sts_status = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsp_progress = new System.Windows.Forms.ToolStripProgressBar();
            this._tsl_elapsed = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonLabel1 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this._tmr_elapsed = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this._pan_new_cabinet.SuspendLayout();
            this._grb_import_cabinets.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._sts_status.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _rad_existing_cabinet
            // 
            this._rad_existing_cabinet.Enabled = false;
            this._rad_existing_cabinet.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.NormalControl;
            this._rad_existing_cabinet.Location = new System.Drawing.Point(153, 178);
            this._rad_existing_cabinet.Name = "_rad_existing_cabinet";
            this._rad_existing_cabinet.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._rad_existing_cabinet.Size = new System.Drawing.Size(145, 20);
            this._rad_existing_cabinet.TabIndex = 14;
            this._rad_existing_cabinet.Text = "Select Existing Cabinet";
            this._rad_existing_cabinet.Values.ExtraText = "";
            this._rad_existing_cabinet.Values.Image = null;
            this._rad_existing_cabinet.Values.Text = "Select Existing Cabinet";
            this._rad_existing_cabinet.Visible = false;
            this._rad_existing_cabinet.CheckedChanged += new System.EventHandler(this._rad_existing_cabinet_CheckedChanged);
            // 
            // _rad_new_cabinet
            // 
            this._rad_new_cabinet.Checked = true;
            this._rad_new_cabinet.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.NormalControl;
            this._rad_new_cabinet.Location = new System.Drawing.Point(13, 180);
            this._rad_new_cabinet.Name = "_rad_new_cabinet";
            this._rad_new_cabinet.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._rad_new_cabinet.Size = new System.Drawing.Size(131, 20);
            this._rad_new_cabinet.TabIndex = 15;
            this._rad_new_cabinet.Text = "Create New Cabinet";
            this._rad_new_cabinet.Values.ExtraText = "";
            this._rad_new_cabinet.Values.Image = null;
            this._rad_new_cabinet.Values.Text = "Create New Cabinet";
            this._rad_new_cabinet.Visible = false;
            this._rad_new_cabinet.CheckedChanged += new System.EventHandler(this._rad_new_cabinet_CheckedChanged);
            // 
            // _pan_new_cabinet
            // 
            this._pan_new_cabinet.Controls.Add(this._txt_cabinet_name);
            this._pan_new_cabinet.Location = new System.Drawing.Point(54, 169);
            this._pan_new_cabinet.Name = "_pan_new_cabinet";
            this._pan_new_cabinet.Size = new System.Drawing.Size(354, 20);
            this._pan_new_cabinet.TabIndex = 18;
            this._pan_new_cabinet.Visible = false;
            // 
            // _txt_cabinet_name
            // 
            this._txt_cabinet_name.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_apply_name});
            this._txt_cabinet_name.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_cabinet_name.Location = new System.Drawing.Point(11, 13);
            this._txt_cabinet_name.Name = "_txt_cabinet_name";
            this._txt_cabinet_name.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._txt_cabinet_name.Size = new System.Drawing.Size(343, 21);
            this._txt_cabinet_name.TabIndex = 0;
            this._txt_cabinet_name.Text = "(Type Name Here)";
            // 
            // _bsa_apply_name
            // 
            this._bsa_apply_name.Edge = ((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign)(((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Near | SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Bottom) 
            | SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Far)));
            this._bsa_apply_name.ExtraText = "";
            this._bsa_apply_name.Image = null;
            this._bsa_apply_name.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.FixedTop;
            this._bsa_apply_name.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.InputControl;
            this._bsa_apply_name.Text = "";
            this._bsa_apply_name.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.Tick;
            this._bsa_apply_name.UniqueName = "D90EAC4662DB431AD90EAC4662DB431A";
            this._bsa_apply_name.Click += new System.EventHandler(this._bsa_apply_name_Click);
            // 
            // _grb_import_cabinets
            // 
            this._grb_import_cabinets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grb_import_cabinets.Controls.Add(this._lvw_cabinet_list);
            this._grb_import_cabinets.Controls.Add(this.panel1);
            this._grb_import_cabinets.Controls.Add(this.viewSwitch1);
            this._grb_import_cabinets.Controls.Add(this._lbl_no_cabinets);
            this._grb_import_cabinets.Controls.Add(this._txt_select_file);
            this._grb_import_cabinets.Enabled = false;
            this._grb_import_cabinets.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grb_import_cabinets.ForeColor = System.Drawing.Color.Navy;
            this._grb_import_cabinets.Location = new System.Drawing.Point(4, 36);
            this._grb_import_cabinets.Name = "_grb_import_cabinets";
            this._grb_import_cabinets.Size = new System.Drawing.Size(450, 200);
            this._grb_import_cabinets.TabIndex = 19;
            this._grb_import_cabinets.TabStop = false;
            // 
            // _lvw_cabinet_list
            // 
            this._lvw_cabinet_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lvw_cabinet_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lvw_cabinet_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._col_cabinet_name,
            this._col_cabinet_description,
            this._col_cabinet_inuse});
            this._lvw_cabinet_list.FullRowSelect = true;
            this._lvw_cabinet_list.LabelEdit = true;
            this._lvw_cabinet_list.Location = new System.Drawing.Point(6, 54);
            this._lvw_cabinet_list.Name = "_lvw_cabinet_list";
            this._lvw_cabinet_list.Size = new System.Drawing.Size(438, 104);
            this._lvw_cabinet_list.TabIndex = 81;
            this._lvw_cabinet_list.UseCompatibleStateImageBehavior = false;
            this._lvw_cabinet_list.View = System.Windows.Forms.View.Details;
            this._lvw_cabinet_list.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._lvw_cabinet_list_ItemChecked);
            this._lvw_cabinet_list.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this._lvw_cabinet_list_AfterLabelEdit);
            this._lvw_cabinet_list.SelectedIndexChanged += new System.EventHandler(this._lvw_cabinet_list_SelectedIndexChanged);
            // 
            // _col_cabinet_name
            // 
            this._col_cabinet_name.Text = "Display Name";
            this._col_cabinet_name.Width = 165;
            // 
            // _col_cabinet_description
            // 
            this._col_cabinet_description.Text = "Description";
            this._col_cabinet_description.Width = 176;
            // 
            // _col_cabinet_inuse
            // 
            this._col_cabinet_inuse.Text = "In Use";
            this._col_cabinet_inuse.Width = 50;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._lbl_data_size);
            this.panel1.Controls.Add(this._lbl_cabinet_count);
            this.panel1.Controls.Add(this._chk_select_all);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 33);
            this.panel1.TabIndex = 116;
            // 
            // _lbl_data_size
            // 
            this._lbl_data_size.Location = new System.Drawing.Point(288, 6);
            this._lbl_data_size.Name = "_lbl_data_size";
            this._lbl_data_size.Size = new System.Drawing.Size(153, 19);
            this._lbl_data_size.TabIndex = 115;
            this._lbl_data_size.Text = "0 Bytes";
            this._lbl_data_size.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lbl_cabinet_count
            // 
            this._lbl_cabinet_count.BackColor = System.Drawing.Color.Transparent;
            this._lbl_cabinet_count.ForeColor = System.Drawing.Color.Navy;
            this._lbl_cabinet_count.Location = new System.Drawing.Point(122, 4);
            this._lbl_cabinet_count.Name = "_lbl_cabinet_count";
            this._lbl_cabinet_count.Size = new System.Drawing.Size(131, 21);
            this._lbl_cabinet_count.TabIndex = 83;
            this._lbl_cabinet_count.Text = "0 Cabinets In List";
            this._lbl_cabinet_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _chk_select_all
            // 
            this._chk_select_all.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.NormalControl;
            this._chk_select_all.Location = new System.Drawing.Point(3, 2);
            this._chk_select_all.Name = "_chk_select_all";
            this._chk_select_all.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._chk_select_all.Size = new System.Drawing.Size(37, 20);
            this._chk_select_all.TabIndex = 2;
            this._chk_select_all.Text = "All";
            this._chk_select_all.Values.ExtraText = "";
            this._chk_select_all.Values.Image = null;
            this._chk_select_all.Values.Text = "All";
            this._chk_select_all.CheckedChanged += new System.EventHandler(this._chk_select_all_CheckedChanged);
            // 
            // viewSwitch1
            // 
            this.viewSwitch1.ListView = this._lvw_cabinet_list;
            this.viewSwitch1.Location = new System.Drawing.Point(649, 23);
            this.viewSwitch1.Margin = new System.Windows.Forms.Padding(4);
            this.viewSwitch1.Name = "viewSwitch1";
            this.viewSwitch1.ShowView = SOLRIFEN.Components.ViewSwitch.SwitchView.Details;
            this.viewSwitch1.Size = new System.Drawing.Size(47, 29);
            this.viewSwitch1.TabIndex = 84;
            // 
            // _lbl_no_cabinets
            // 
            this._lbl_no_cabinets.AutoSize = true;
            this._lbl_no_cabinets.BackColor = System.Drawing.Color.White;
            this._lbl_no_cabinets.ForeColor = System.Drawing.Color.Navy;
            this._lbl_no_cabinets.Location = new System.Drawing.Point(202, 77);
            this._lbl_no_cabinets.Name = "_lbl_no_cabinets";
            this._lbl_no_cabinets.Size = new System.Drawing.Size(122, 15);
            this._lbl_no_cabinets.TabIndex = 82;
            this._lbl_no_cabinets.Text = "There are no Cabinets";
            // 
            // _txt_select_file
            // 
            this._txt_select_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_select_file.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_select_file});
            this._txt_select_file.InputControlStyle = SOLRIFEN.Components.Toolkit.InputControlStyle.Standalone;
            this._txt_select_file.Location = new System.Drawing.Point(5, 18);
            this._txt_select_file.Name = "_txt_select_file";
            this._txt_select_file.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._txt_select_file.ReadOnly = true;
            this._txt_select_file.Size = new System.Drawing.Size(439, 20);
            this._txt_select_file.TabIndex = 0;
            this._txt_select_file.Text = "(Select File)";
            // 
            // _bsa_select_file
            // 
            this._bsa_select_file.Edge = ((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign)(((SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Near | SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Bottom) 
            | SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Far)));
            this._bsa_select_file.ExtraText = "";
            this._bsa_select_file.Image = null;
            this._bsa_select_file.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.FixedTop;
            this._bsa_select_file.Text = "";
            this._bsa_select_file.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this._bsa_select_file.UniqueName = "A068EB57E91046FFA068EB57E91046FF";
            this._bsa_select_file.Click += new System.EventHandler(this._bsa_select_file_Click);
            // 
            // _btn_import
            // 
            this._btn_import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_import.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_import.Location = new System.Drawing.Point(239, 281);
            this._btn_import.Name = "_btn_import";
            this._btn_import.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._btn_import.Size = new System.Drawing.Size(103, 36);
            this._btn_import.TabIndex = 20;
            this._btn_import.Text = "Import";
            this._btn_import.Values.ExtraText = "";
            this._btn_import.Values.Image = null;
            this._btn_import.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_import.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_import.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_import.Values.Text = "Import";
            this._btn_import.Click += new System.EventHandler(this._btn_import_Click);
            // 
            // _btn_cancel
            // 
            this._btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_cancel.ButtonStyle = SOLRIFEN.Components.Toolkit.ButtonStyle.Standalone;
            this._btn_cancel.Location = new System.Drawing.Point(348, 281);
            this._btn_cancel.Name = "_btn_cancel";
            this._btn_cancel.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._btn_cancel.Size = new System.Drawing.Size(103, 36);
            this._btn_cancel.TabIndex = 21;
            this._btn_cancel.Text = "Cancel";
            this._btn_cancel.Values.ExtraText = "";
            this._btn_cancel.Values.Image = null;
            this._btn_cancel.Values.ImageStates.ImageCheckedNormal = null;
            this._btn_cancel.Values.ImageStates.ImageCheckedPressed = null;
            this._btn_cancel.Values.ImageStates.ImageCheckedTracking = null;
            this._btn_cancel.Values.Text = "Cancel";
            this._btn_cancel.Click += new System.EventHandler(this._btn_cancel_Click);
            // 
            // _rad_SOLRIFEN4
            // 
            this._rad_SOLRIFEN4.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.NormalControl;
            this._rad_SOLRIFEN4.Location = new System.Drawing.Point(307, 11);
            this._rad_SOLRIFEN4.Name = "_rad_SOLRIFEN4";
            this._rad_SOLRIFEN4.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._rad_SOLRIFEN4.Size = new System.Drawing.Size(108, 20);
            this._rad_SOLRIFEN4.TabIndex = 23;
            this._rad_SOLRIFEN4.Tag = "SOLRIFEN4";
            this._rad_SOLRIFEN4.Text = "SOLRIFEN 4 && Below";
            this._rad_SOLRIFEN4.Values.ExtraText = "";
            this._rad_SOLRIFEN4.Values.Image = null;
            this._rad_SOLRIFEN4.Values.Text = "SOLRIFEN 4 && Below";
            this._rad_SOLRIFEN4.CheckedChanged += new System.EventHandler(this._rad_SOLRIFEN_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this._rad_SOLRIFEN4);
            this.groupBox2.Controls.Add(this._rad_SOLRIFEN5);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(450, 38);
            this.groupBox2.TabIndex = 85;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Backup Source";
            // 
            // _rad_SOLRIFEN5
            // 
            this._rad_SOLRIFEN5.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.NormalControl;
            this._rad_SOLRIFEN5.Location = new System.Drawing.Point(146, 12);
            this._rad_SOLRIFEN5.Name = "_rad_SOLRIFEN5";
            this._rad_SOLRIFEN5.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this._rad_SOLRIFEN5.Size = new System.Drawing.Size(110, 20);
            this._rad_SOLRIFEN5.TabIndex = 24;
            this._rad_SOLRIFEN5.Tag = "SOLRIFEN5";
            this._rad_SOLRIFEN5.Text = "SOLRIFEN 5 && Above";
            this._rad_SOLRIFEN5.Values.ExtraText = "";
            this._rad_SOLRIFEN5.Values.Image = null;
            this._rad_SOLRIFEN5.Values.Text = "SOLRIFEN 5 && Above";
            this._rad_SOLRIFEN5.CheckedChanged += new System.EventHandler(this._rad_SOLRIFEN_CheckedChanged);
            // 
            // _lbl_staus
            // 
            this._lbl_staus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbl_staus.Location = new System.Drawing.Point(7, 239);
            this._lbl_staus.Name = "_lbl_staus";
            this._lbl_staus.Size = new System.Drawing.Size(444, 37);
            this._lbl_staus.TabIndex = 86;
            this._lbl_staus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _sts_status
            // 
            this._sts_status.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._sts_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this._tsl_status,
            this._tsp_progress,
            this._tsl_elapsed});
            this._sts_status.Location = new System.Drawing.Point(0, 376);
            this._sts_status.Name = "_sts_status";
            this._sts_status.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this._sts_status.Size = new System.Drawing.Size(465, 25);
            this._sts_status.TabIndex = 87;
            this._sts_status.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 20);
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
            this._tsl_elapsed.Size = new System.Drawing.Size(250, 20);
            this._tsl_elapsed.Spring = true;
            this._tsl_elapsed.Text = "00:00:00";
            this._tsl_elapsed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = SOLRIFEN.Components.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(4, 213);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(99, 20);
            this.kryptonLabel1.TabIndex = 117;
            this.kryptonLabel1.Text = "Cabinet Analysis";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Cabinet Analysis";
            // 
            // _hdp_header
            // 
            this._hdp_header.BackColor = System.Drawing.Color.Green;
            this._hdp_header.DisplayTheme = SOLRIFEN.Components.HeaderPanel.Theme.Bright;
            this._hdp_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdp_header.ForeColor = System.Drawing.Color.White;
            this._hdp_header.GradientColorOne = System.Drawing.Color.Green;
            this._hdp_header.GradientColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(187)))), ((int)(((byte)(222)))));
            this._hdp_header.Location = new System.Drawing.Point(0, 0);
            this._hdp_header.Name = "_hdp_header";
            this._hdp_header.Size = new System.Drawing.Size(465, 52);
            this._hdp_header.SubTitle = "Import Data Into System";
            this._hdp_header.TabIndex = 12;
            this._hdp_header.Title = "Cabinet Import";
            // 
            // _tmr_elapsed
            // 
            this._tmr_elapsed.Interval = 1000;
            this._tmr_elapsed.Tick += new System.EventHandler(this._tmr_elapsed_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this._grb_import_cabinets);
            this.panel2.Controls.Add(this.kryptonLabel1);
            this.panel2.Controls.Add(this._lbl_staus);
            this.panel2.Controls.Add(this._pan_new_cabinet);
            this.panel2.Controls.Add(this._btn_cancel);
            this.panel2.Controls.Add(this._btn_import);
            this.panel2.Controls.Add(this._rad_new_cabinet);
            this.panel2.Controls.Add(this._rad_existing_cabinet);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(465, 324);
            this.panel2.TabIndex = 118;
            // 
            // Import
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(465, 401);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this._sts_status);
            this.Controls.Add(this._hdp_header);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Import";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Data";
            this.Load += new System.EventHandler(this.Import_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Import_FormClosing);
            this.Resize += new System.EventHandler(this.Import_Resize);
            this._pan_new_cabinet.ResumeLayout(false);
            this._pan_new_cabinet.PerformLayout();
            this._grb_import_cabinets.ResumeLayout(false);
            this._grb_import_cabinets.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this._sts_status.ResumeLayout(false);
            this._sts_status.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SOLRIFEN.Components.HeaderPanel _hdp_header;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_existing_cabinet;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_new_cabinet;
        private System.Windows.Forms.Panel _pan_new_cabinet;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_cabinet_name;
        private System.Windows.Forms.GroupBox _grb_import_cabinets;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_select_file;
        private SOLRIFEN.Components.Toolkit.ButtonSpecAny _bsa_select_file;
        private SOLRIFEN.Components.Toolkit.KryptonCheckBox _chk_select_all;
        private System.Windows.Forms.Label _lbl_cabinet_count;
        private System.Windows.Forms.Label _lbl_no_cabinets;
        private System.Windows.Forms.ListView _lvw_cabinet_list;
        private System.Windows.Forms.ColumnHeader _col_cabinet_name;
        private System.Windows.Forms.ColumnHeader _col_cabinet_description;
        private System.Windows.Forms.ColumnHeader _col_cabinet_inuse;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_import;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_cancel;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_SOLRIFEN4;
        private SOLRIFEN.Components.ViewSwitch viewSwitch1;
        private System.Windows.Forms.Label _lbl_data_size;
        private SOLRIFEN.Components.Toolkit.ButtonSpecAny _bsa_apply_name;
        private System.Windows.Forms.GroupBox groupBox2;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_SOLRIFEN5;
        private System.Windows.Forms.Label _lbl_staus;
        private System.Windows.Forms.StatusStrip _sts_status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel _tsl_status;
        private System.Windows.Forms.ToolStripProgressBar _tsp_progress;
        private System.Windows.Forms.ToolStripStatusLabel _tsl_elapsed;
        private System.Windows.Forms.Timer _tmr_elapsed;
        private System.Windows.Forms.Panel panel2;
    }
}
