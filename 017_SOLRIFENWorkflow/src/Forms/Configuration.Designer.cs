namespace SOLRIFEN.Workflow.Forms
{
    partial class Configuration
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuration));
            this.kryptonNavigator1 = new SOLRIFEN.Components.Navigator.KryptonNavigator();
            this.kryptonPage1 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this._pan_wizard = new System.Windows.Forms.Panel();
            this._pan_wizard_header = new System.Windows.Forms.Panel();
            this._lbl_wizard_header = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._lst_activity_list_0 = new SOLRIFEN.Components.Toolkit.KryptonListBox();
            this.kryptonLabel24 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_start_activity = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonLabel21 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._btn_delete_activity = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_add_activity = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.kryptonLabel4 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_activity_description = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_activity_title = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.kryptonLabel7 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_users = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._lbl_cabinet_description = new System.Windows.Forms.Label();
            this.kryptonLabel8 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lbl_cabinet_inuse = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._lvw_cabinet_fields = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.kryptonLabel3 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._txt_title = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._cmb_cabinet = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.kryptonHeaderGroup2 = new SOLRIFEN.Components.Toolkit.KryptonHeaderGroup();
            this._lst_users = new SOLRIFEN.Components.Toolkit.KryptonCheckedListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this._btn_assign_activity = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_remove_assignment = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.kryptonHeader2 = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this._lst_groups = new SOLRIFEN.Components.Toolkit.KryptonCheckedListBox();
            this.kryptonHeader1 = new SOLRIFEN.Components.Toolkit.KryptonHeader();
            this.kryptonHeaderGroup3 = new SOLRIFEN.Components.Toolkit.KryptonHeaderGroup();
            this._tvw_assigned_owners = new System.Windows.Forms.TreeView();
            this.kryptonHeaderGroup1 = new SOLRIFEN.Components.Toolkit.KryptonHeaderGroup();
            this._lst_activity_list_1 = new SOLRIFEN.Components.Toolkit.KryptonListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.kryptonHeaderGroup6 = new SOLRIFEN.Components.Toolkit.KryptonHeaderGroup();
            this.panel4 = new System.Windows.Forms.Panel();
            this._btn_assign_logic = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_remove_logic = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.kryptonLabel28 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_operand_type = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._pan_operands = new System.Windows.Forms.Panel();
            this.kryptonTextBox1 = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this.kryptonLabel26 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonLabel27 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_operation = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonLabel22 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonComboBox4 = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this._pan_target = new System.Windows.Forms.Panel();
            this.lblFalseReject = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_false_target_activity = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.lblTrueAccept = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this._cmb_true_target_activity = new SOLRIFEN.Components.Toolkit.KryptonComboBox();
            this.kryptonHeaderGroup4 = new SOLRIFEN.Components.Toolkit.KryptonHeaderGroup();
            this._lst_activity_list_2 = new SOLRIFEN.Components.Toolkit.KryptonListBox();
            this.kryptonLabel17 = new SOLRIFEN.Components.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup5 = new SOLRIFEN.Components.Toolkit.KryptonHeaderGroup();
            this._tvw_assigned_logic = new System.Windows.Forms.TreeView();
            this._pan_wizard_buttons = new System.Windows.Forms.Panel();
            this._btn_new_workflow = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_next = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_prev = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.kryptonPage2 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this.kryptonSplitContainer1 = new SOLRIFEN.Components.Toolkit.KryptonSplitContainer();
            this._lvw_workflows = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this._lvw_details = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonContextMenu1 = new SOLRIFEN.Components.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new SOLRIFEN.Components.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new SOLRIFEN.Components.Toolkit.KryptonContextMenuItem();
            this._pan_setup = new System.Windows.Forms.Panel();
            this._btn_cancel = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._lbl_header = new System.Windows.Forms.Label();
            this._btn_setup_workflow = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._lbl_info = new System.Windows.Forms.Label();
            this._pan_configuration = new System.Windows.Forms.Panel();
            this._pan_base = new System.Windows.Forms.Panel();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this.kryptonWorkspaceCell1 = new SOLRIFEN.Components.Workspace.KryptonWorkspaceCell();
            this.kryptonPage3 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this.kryptonPage4 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this.kryptonWorkspaceSequence1 = new SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence();
            this.kryptonWorkspaceSequence3 = new SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence();
            this.kryptonWorkspaceSequence4 = new SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence();
            this.kryptonPage6 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this.kryptonPage8 = new SOLRIFEN.Components.Navigator.KryptonPage();
            this.kryptonPage10 = new SOLRIFEN.Components.Navigator.KryptonPage();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            this.kryptonPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this._pan_wizard.SuspendLayout();
            this._pan_wizard_header.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_start_activity)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_users)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).BeginInit();
            this.kryptonHeaderGroup6.Panel.SuspendLayout();
            this.kryptonHeaderGroup6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_operand_type)).BeginInit();
            this._pan_operands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_operation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox4)).BeginInit();
            this._pan_target.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_false_target_activity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_true_target_activity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).BeginInit();
            this.kryptonHeaderGroup5.Panel.SuspendLayout();
            this.kryptonHeaderGroup5.SuspendLayout();
            this._pan_wizard_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.kryptonPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this._pan_setup.SuspendLayout();
            this._pan_configuration.SuspendLayout();
            this._pan_base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).BeginInit();
            this.kryptonWorkspaceCell1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage10)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Button.ButtonDisplayLogic = SOLRIFEN.Components.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = SOLRIFEN.Components.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = SOLRIFEN.Components.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new SOLRIFEN.Components.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(776, 456);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Controls.Add(this.panel1);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(774, 430);
            this.kryptonPage1.Text = "Configure Workflow";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "8F8A3A0FEE104409FB96C5529F0C4878";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._pan_wizard);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 430);
            this.panel1.TabIndex = 0;
            // 
            // _pan_wizard
            // 
            this._pan_wizard.Controls.Add(this._pan_wizard_header);
            this._pan_wizard.Controls.Add(this.tabControl1);
            this._pan_wizard.Controls.Add(this._pan_wizard_buttons);
            this._pan_wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_wizard.Location = new System.Drawing.Point(0, 0);
            this._pan_wizard.Name = "_pan_wizard";
            this._pan_wizard.Size = new System.Drawing.Size(774, 430);
            this._pan_wizard.TabIndex = 1;
            // 
            // _pan_wizard_header
            // 
            this._pan_wizard_header.Controls.Add(this._lbl_wizard_header);
            this._pan_wizard_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._pan_wizard_header.Location = new System.Drawing.Point(0, 0);
            this._pan_wizard_header.Name = "_pan_wizard_header";
            this._pan_wizard_header.Size = new System.Drawing.Size(774, 23);
            this._pan_wizard_header.TabIndex = 1;
            // 
            // _lbl_wizard_header
            // 
            this._lbl_wizard_header.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this._lbl_wizard_header.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbl_wizard_header.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_wizard_header.ForeColor = System.Drawing.Color.White;
            this._lbl_wizard_header.Location = new System.Drawing.Point(0, 0);
            this._lbl_wizard_header.Name = "_lbl_wizard_header";
            this._lbl_wizard_header.Size = new System.Drawing.Size(774, 23);
            this._lbl_wizard_header.TabIndex = 0;
            this._lbl_wizard_header.Text = "Name Your Workflow and List Possible Activities";
            this._lbl_wizard_header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(774, 384);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(766, 358);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = ">>";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox2.Controls.Add(this._lst_activity_list_0);
            this.groupBox2.Controls.Add(this.kryptonLabel24);
            this.groupBox2.Controls.Add(this._cmb_start_activity);
            this.groupBox2.Controls.Add(this.kryptonLabel21);
            this.groupBox2.Controls.Add(this._btn_delete_activity);
            this.groupBox2.Controls.Add(this._btn_add_activity);
            this.groupBox2.Controls.Add(this.kryptonLabel4);
            this.groupBox2.Controls.Add(this._txt_activity_description);
            this.groupBox2.Controls.Add(this.kryptonLabel6);
            this.groupBox2.Controls.Add(this._txt_activity_title);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.groupBox2.Location = new System.Drawing.Point(379, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(382, 343);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "List of Activities";
            // 
            // _lst_activity_list_0
            // 
            this._lst_activity_list_0.Location = new System.Drawing.Point(52, 132);
            this._lst_activity_list_0.Name = "_lst_activity_list_0";
            this._lst_activity_list_0.Size = new System.Drawing.Size(291, 117);
            this._lst_activity_list_0.StateActive.Border.DrawBorders = SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Top | SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Bottom | SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Left | SOLRIFEN.Components.Toolkit.PaletteDrawBorders.Right;
            this._lst_activity_list_0.TabIndex = 9;
            // 
            // kryptonLabel24
            // 
            this.kryptonLabel24.AutoSize = false;
            this.kryptonLabel24.Location = new System.Drawing.Point(223, 255);
            this.kryptonLabel24.Name = "kryptonLabel24";
            this.kryptonLabel24.Size = new System.Drawing.Size(120, 19);
            this.kryptonLabel24.TabIndex = 14;
            this.kryptonLabel24.Values.Text = "ACTIVITY COUNT: 0";
            this.kryptonLabel24.Visible = false;
            // 
            // _cmb_start_activity
            // 
            this._cmb_start_activity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_start_activity.DropDownWidth = 219;
            this._cmb_start_activity.Location = new System.Drawing.Point(136, 280);
            this._cmb_start_activity.Name = "_cmb_start_activity";
            this._cmb_start_activity.Size = new System.Drawing.Size(207, 21);
            this._cmb_start_activity.TabIndex = 12;
            // 
            // kryptonLabel21
            // 
            this.kryptonLabel21.Location = new System.Drawing.Point(52, 282);
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.Size = new System.Drawing.Size(62, 19);
            this.kryptonLabel21.TabIndex = 13;
            this.kryptonLabel21.Values.Text = "Start With";
            // 
            // _btn_delete_activity
            // 
            this._btn_delete_activity.Location = new System.Drawing.Point(261, 103);
            this._btn_delete_activity.Name = "_btn_delete_activity";
            this._btn_delete_activity.Size = new System.Drawing.Size(82, 25);
            this._btn_delete_activity.TabIndex = 11;
            this._btn_delete_activity.Values.Text = "Remove";
            this._btn_delete_activity.Click += new System.EventHandler(this._btn_remove_activity_Click);
            // 
            // _btn_add_activity
            // 
            this._btn_add_activity.Location = new System.Drawing.Point(136, 101);
            this._btn_add_activity.Name = "_btn_add_activity";
            this._btn_add_activity.Size = new System.Drawing.Size(82, 25);
            this._btn_add_activity.TabIndex = 10;
            this._btn_add_activity.Values.Text = "Add";
            this._btn_add_activity.Click += new System.EventHandler(this._btn_add_activity_Click);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(52, 54);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(69, 19);
            this.kryptonLabel4.TabIndex = 8;
            this.kryptonLabel4.Values.Text = "Description";
            // 
            // _txt_activity_description
            // 
            this._txt_activity_description.Location = new System.Drawing.Point(136, 52);
            this._txt_activity_description.Multiline = true;
            this._txt_activity_description.Name = "_txt_activity_description";
            this._txt_activity_description.Size = new System.Drawing.Size(207, 45);
            this._txt_activity_description.TabIndex = 7;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(52, 26);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(73, 19);
            this.kryptonLabel6.TabIndex = 6;
            this.kryptonLabel6.Values.Text = "Activity Title";
            // 
            // _txt_activity_title
            // 
            this._txt_activity_title.Location = new System.Drawing.Point(136, 26);
            this._txt_activity_title.Name = "_txt_activity_title";
            this._txt_activity_title.Size = new System.Drawing.Size(207, 20);
            this._txt_activity_title.TabIndex = 4;
            this._txt_activity_title.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txt_activity_title_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox1.Controls.Add(this.kryptonLabel7);
            this.groupBox1.Controls.Add(this._cmb_users);
            this.groupBox1.Controls.Add(this._lbl_cabinet_description);
            this.groupBox1.Controls.Add(this.kryptonLabel8);
            this.groupBox1.Controls.Add(this._lbl_cabinet_inuse);
            this.groupBox1.Controls.Add(this.kryptonLabel5);
            this.groupBox1.Controls.Add(this._lvw_cabinet_fields);
            this.groupBox1.Controls.Add(this.kryptonLabel3);
            this.groupBox1.Controls.Add(this.kryptonLabel2);
            this.groupBox1.Controls.Add(this.kryptonLabel1);
            this.groupBox1.Controls.Add(this._txt_title);
            this.groupBox1.Controls.Add(this._cmb_cabinet);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.groupBox1.Location = new System.Drawing.Point(11, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 345);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Workflow Description";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(25, 55);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(33, 19);
            this.kryptonLabel7.TabIndex = 16;
            this.kryptonLabel7.Values.Text = "User";
            // 
            // _cmb_users
            // 
            this._cmb_users.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_users.DropDownWidth = 219;
            this._cmb_users.Location = new System.Drawing.Point(100, 53);
            this._cmb_users.Name = "_cmb_users";
            this._cmb_users.Size = new System.Drawing.Size(207, 21);
            this._cmb_users.TabIndex = 15;
            // 
            // _lbl_cabinet_description
            // 
            this._lbl_cabinet_description.Location = new System.Drawing.Point(100, 133);
            this._lbl_cabinet_description.Name = "_lbl_cabinet_description";
            this._lbl_cabinet_description.Size = new System.Drawing.Size(207, 32);
            this._lbl_cabinet_description.TabIndex = 14;
            this._lbl_cabinet_description.Text = "(NONE)";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(25, 132);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(69, 19);
            this.kryptonLabel8.TabIndex = 12;
            this.kryptonLabel8.Values.Text = "Description";
            // 
            // _lbl_cabinet_inuse
            // 
            this._lbl_cabinet_inuse.Location = new System.Drawing.Point(100, 107);
            this._lbl_cabinet_inuse.Name = "_lbl_cabinet_inuse";
            this._lbl_cabinet_inuse.Size = new System.Drawing.Size(28, 19);
            this._lbl_cabinet_inuse.TabIndex = 11;
            this._lbl_cabinet_inuse.Values.Text = "Yes";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(25, 107);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(42, 19);
            this.kryptonLabel5.TabIndex = 10;
            this.kryptonLabel5.Values.Text = "In Use";
            // 
            // _lvw_cabinet_fields
            // 
            this._lvw_cabinet_fields.BackColor = System.Drawing.Color.LightSteelBlue;
            this._lvw_cabinet_fields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lvw_cabinet_fields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._lvw_cabinet_fields.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lvw_cabinet_fields.ForeColor = System.Drawing.Color.Navy;
            this._lvw_cabinet_fields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_cabinet_fields.Location = new System.Drawing.Point(31, 171);
            this._lvw_cabinet_fields.Name = "_lvw_cabinet_fields";
            this._lvw_cabinet_fields.Size = new System.Drawing.Size(313, 132);
            this._lvw_cabinet_fields.TabIndex = 9;
            this._lvw_cabinet_fields.UseCompatibleStateImageBehavior = false;
            this._lvw_cabinet_fields.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 144;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 111;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(25, 82);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(50, 19);
            this.kryptonLabel3.TabIndex = 8;
            this.kryptonLabel3.Values.Text = "Cabinet";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(25, 80);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(6, 2);
            this.kryptonLabel2.TabIndex = 7;
            this.kryptonLabel2.Values.Text = "";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(25, 27);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(32, 19);
            this.kryptonLabel1.TabIndex = 6;
            this.kryptonLabel1.Values.Text = "Title";
            // 
            // _txt_title
            // 
            this._txt_title.Location = new System.Drawing.Point(100, 27);
            this._txt_title.Name = "_txt_title";
            this._txt_title.Size = new System.Drawing.Size(207, 20);
            this._txt_title.TabIndex = 4;
            // 
            // _cmb_cabinet
            // 
            this._cmb_cabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_cabinet.DropDownWidth = 219;
            this._cmb_cabinet.Location = new System.Drawing.Point(100, 80);
            this._cmb_cabinet.Name = "_cmb_cabinet";
            this._cmb_cabinet.Size = new System.Drawing.Size(207, 21);
            this._cmb_cabinet.TabIndex = 3;
            this._cmb_cabinet.SelectedIndexChanged += new System.EventHandler(this._cmb_cabinet_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage2.Controls.Add(this.kryptonHeaderGroup2);
            this.tabPage2.Controls.Add(this.kryptonHeaderGroup3);
            this.tabPage2.Controls.Add(this.kryptonHeaderGroup1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(766, 358);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = ">>";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup2.HeaderStylePrimary = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(229, 3);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this._lst_users);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.panel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonHeader2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this._lst_groups);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonHeader1);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(289, 352);
            this.kryptonHeaderGroup2.TabIndex = 27;
            // 
            // _lst_users
            // 
            this._lst_users.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lst_users.Location = new System.Drawing.Point(0, 170);
            this._lst_users.Name = "_lst_users";
            this._lst_users.Size = new System.Drawing.Size(287, 148);
            this._lst_users.TabIndex = 24;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._btn_assign_activity);
            this.panel3.Controls.Add(this._btn_remove_assignment);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 318);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(287, 32);
            this.panel3.TabIndex = 29;
            // 
            // _btn_assign_activity
            // 
            this._btn_assign_activity.Dock = System.Windows.Forms.DockStyle.Left;
            this._btn_assign_activity.Location = new System.Drawing.Point(0, 0);
            this._btn_assign_activity.Name = "_btn_assign_activity";
            this._btn_assign_activity.Size = new System.Drawing.Size(108, 32);
            this._btn_assign_activity.TabIndex = 13;
            this._btn_assign_activity.Values.Text = "Assign";
            this._btn_assign_activity.Click += new System.EventHandler(this._btn_assign_activity_Click);
            // 
            // _btn_remove_assignment
            // 
            this._btn_remove_assignment.Dock = System.Windows.Forms.DockStyle.Right;
            this._btn_remove_assignment.Location = new System.Drawing.Point(179, 0);
            this._btn_remove_assignment.Name = "_btn_remove_assignment";
            this._btn_remove_assignment.Size = new System.Drawing.Size(108, 32);
            this._btn_remove_assignment.TabIndex = 14;
            this._btn_remove_assignment.Values.Text = "Remove";
            this._btn_remove_assignment.Click += new System.EventHandler(this._btn_remove_assignment_Click);
            // 
            // kryptonHeader2
            // 
            this.kryptonHeader2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader2.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader2.Location = new System.Drawing.Point(0, 149);
            this.kryptonHeader2.Name = "kryptonHeader2";
            this.kryptonHeader2.Size = new System.Drawing.Size(287, 21);
            this.kryptonHeader2.TabIndex = 24;
            this.kryptonHeader2.Values.Description = "";
            this.kryptonHeader2.Values.Heading = "List of Users";
            this.kryptonHeader2.Values.Image = null;
            // 
            // _lst_groups
            // 
            this._lst_groups.Dock = System.Windows.Forms.DockStyle.Top;
            this._lst_groups.Location = new System.Drawing.Point(0, 21);
            this._lst_groups.Name = "_lst_groups";
            this._lst_groups.Size = new System.Drawing.Size(287, 128);
            this._lst_groups.TabIndex = 23;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.HeaderStyle = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeader1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(287, 21);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "";
            this.kryptonHeader1.Values.Heading = "List of Groups";
            this.kryptonHeader1.Values.Image = null;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonHeaderGroup3.HeaderStylePrimary = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(518, 3);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this._tvw_assigned_owners);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(245, 352);
            this.kryptonHeaderGroup3.TabIndex = 28;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "List of Assigned Activities";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup3.ValuesSecondary.Heading = "Select to view details";
            // 
            // _tvw_assigned_owners
            // 
            this._tvw_assigned_owners.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvw_assigned_owners.Location = new System.Drawing.Point(0, 0);
            this._tvw_assigned_owners.Name = "_tvw_assigned_owners";
            this._tvw_assigned_owners.Size = new System.Drawing.Size(243, 310);
            this._tvw_assigned_owners.TabIndex = 0;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonHeaderGroup1.HeaderStylePrimary = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this._lst_activity_list_1);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(226, 352);
            this.kryptonHeaderGroup1.TabIndex = 26;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "List of Activities";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Select Activity and Assign Owner";
            // 
            // _lst_activity_list_1
            // 
            this._lst_activity_list_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lst_activity_list_1.Location = new System.Drawing.Point(0, 0);
            this._lst_activity_list_1.Name = "_lst_activity_list_1";
            this._lst_activity_list_1.Size = new System.Drawing.Size(224, 310);
            this._lst_activity_list_1.TabIndex = 11;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage3.Controls.Add(this.kryptonHeaderGroup6);
            this.tabPage3.Controls.Add(this.kryptonHeaderGroup4);
            this.tabPage3.Controls.Add(this.kryptonLabel17);
            this.tabPage3.Controls.Add(this.kryptonHeaderGroup5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(766, 358);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = ">>";
            // 
            // kryptonHeaderGroup6
            // 
            this.kryptonHeaderGroup6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup6.HeaderStylePrimary = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup6.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup6.Location = new System.Drawing.Point(229, 3);
            this.kryptonHeaderGroup6.Name = "kryptonHeaderGroup6";
            // 
            // kryptonHeaderGroup6.Panel
            // 
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.panel4);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.panel2);
            this.kryptonHeaderGroup6.Size = new System.Drawing.Size(289, 352);
            this.kryptonHeaderGroup6.TabIndex = 49;
            this.kryptonHeaderGroup6.ValuesPrimary.Heading = "Assing Path";
            this.kryptonHeaderGroup6.ValuesPrimary.Image = null;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this._btn_assign_logic);
            this.panel4.Controls.Add(this._btn_remove_logic);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 298);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(287, 32);
            this.panel4.TabIndex = 29;
            // 
            // _btn_assign_logic
            // 
            this._btn_assign_logic.Dock = System.Windows.Forms.DockStyle.Left;
            this._btn_assign_logic.Location = new System.Drawing.Point(0, 0);
            this._btn_assign_logic.Name = "_btn_assign_logic";
            this._btn_assign_logic.Size = new System.Drawing.Size(108, 32);
            this._btn_assign_logic.TabIndex = 31;
            this._btn_assign_logic.Values.Text = "Assign";
            this._btn_assign_logic.Click += new System.EventHandler(this._btn_assign_logic_Click);
            // 
            // _btn_remove_logic
            // 
            this._btn_remove_logic.Dock = System.Windows.Forms.DockStyle.Right;
            this._btn_remove_logic.Location = new System.Drawing.Point(179, 0);
            this._btn_remove_logic.Name = "_btn_remove_logic";
            this._btn_remove_logic.Size = new System.Drawing.Size(108, 32);
            this._btn_remove_logic.TabIndex = 32;
            this._btn_remove_logic.Values.Text = "Remove";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.kryptonLabel28);
            this.panel2.Controls.Add(this._cmb_operand_type);
            this.panel2.Controls.Add(this._pan_operands);
            this.panel2.Controls.Add(this._pan_target);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(287, 330);
            this.panel2.TabIndex = 46;
            // 
            // kryptonLabel28
            // 
            this.kryptonLabel28.Location = new System.Drawing.Point(14, 20);
            this.kryptonLabel28.Name = "kryptonLabel28";
            this.kryptonLabel28.Size = new System.Drawing.Size(35, 19);
            this.kryptonLabel28.TabIndex = 45;
            this.kryptonLabel28.Values.Text = "Type";
            // 
            // _cmb_operand_type
            // 
            this._cmb_operand_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_operand_type.DropDownWidth = 155;
            this._cmb_operand_type.Location = new System.Drawing.Point(75, 20);
            this._cmb_operand_type.Name = "_cmb_operand_type";
            this._cmb_operand_type.Size = new System.Drawing.Size(194, 21);
            this._cmb_operand_type.TabIndex = 0;
            this._cmb_operand_type.Tag = "A";
            this._cmb_operand_type.SelectedIndexChanged += new System.EventHandler(this._cmb_operand_source_SelectedIndexChanged);
            // 
            // _pan_operands
            // 
            this._pan_operands.BackColor = System.Drawing.Color.Transparent;
            this._pan_operands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pan_operands.Controls.Add(this.kryptonTextBox1);
            this._pan_operands.Controls.Add(this.kryptonLabel26);
            this._pan_operands.Controls.Add(this.kryptonLabel27);
            this._pan_operands.Controls.Add(this._cmb_operation);
            this._pan_operands.Controls.Add(this.kryptonLabel22);
            this._pan_operands.Controls.Add(this.kryptonComboBox4);
            this._pan_operands.Location = new System.Drawing.Point(17, 62);
            this._pan_operands.Name = "_pan_operands";
            this._pan_operands.Size = new System.Drawing.Size(256, 90);
            this._pan_operands.TabIndex = 44;
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonTextBox1.Location = new System.Drawing.Point(57, 61);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(194, 20);
            this.kryptonTextBox1.TabIndex = 11;
            // 
            // kryptonLabel26
            // 
            this.kryptonLabel26.Location = new System.Drawing.Point(0, 61);
            this.kryptonLabel26.Name = "kryptonLabel26";
            this.kryptonLabel26.Size = new System.Drawing.Size(39, 19);
            this.kryptonLabel26.TabIndex = 10;
            this.kryptonLabel26.Values.Text = "Value";
            // 
            // kryptonLabel27
            // 
            this.kryptonLabel27.Location = new System.Drawing.Point(-1, 5);
            this.kryptonLabel27.Name = "kryptonLabel27";
            this.kryptonLabel27.Size = new System.Drawing.Size(35, 19);
            this.kryptonLabel27.TabIndex = 9;
            this.kryptonLabel27.Values.Text = "Field";
            // 
            // _cmb_operation
            // 
            this._cmb_operation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._cmb_operation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_operation.DropDownWidth = 132;
            this._cmb_operation.Location = new System.Drawing.Point(57, 34);
            this._cmb_operation.Name = "_cmb_operation";
            this._cmb_operation.Size = new System.Drawing.Size(194, 21);
            this._cmb_operation.TabIndex = 15;
            // 
            // kryptonLabel22
            // 
            this.kryptonLabel22.Location = new System.Drawing.Point(-1, 36);
            this.kryptonLabel22.Name = "kryptonLabel22";
            this.kryptonLabel22.Size = new System.Drawing.Size(62, 19);
            this.kryptonLabel22.TabIndex = 39;
            this.kryptonLabel22.Values.Text = "Operation";
            // 
            // kryptonComboBox4
            // 
            this.kryptonComboBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBox4.DropDownWidth = 155;
            this.kryptonComboBox4.Location = new System.Drawing.Point(57, 5);
            this.kryptonComboBox4.Name = "kryptonComboBox4";
            this.kryptonComboBox4.Size = new System.Drawing.Size(194, 21);
            this.kryptonComboBox4.TabIndex = 0;
            this.kryptonComboBox4.Tag = "A";
            // 
            // _pan_target
            // 
            this._pan_target.BackColor = System.Drawing.Color.Transparent;
            this._pan_target.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pan_target.Controls.Add(this.lblFalseReject);
            this._pan_target.Controls.Add(this._cmb_false_target_activity);
            this._pan_target.Controls.Add(this.lblTrueAccept);
            this._pan_target.Controls.Add(this._cmb_true_target_activity);
            this._pan_target.Location = new System.Drawing.Point(18, 177);
            this._pan_target.Name = "_pan_target";
            this._pan_target.Size = new System.Drawing.Size(255, 62);
            this._pan_target.TabIndex = 28;
            // 
            // lblFalseReject
            // 
            this.lblFalseReject.Location = new System.Drawing.Point(0, 35);
            this.lblFalseReject.Name = "lblFalseReject";
            this.lblFalseReject.Size = new System.Drawing.Size(42, 19);
            this.lblFalseReject.TabIndex = 9;
            this.lblFalseReject.Values.Text = "Reject";
            // 
            // _cmb_false_target_activity
            // 
            this._cmb_false_target_activity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._cmb_false_target_activity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_false_target_activity.DropDownWidth = 155;
            this._cmb_false_target_activity.Location = new System.Drawing.Point(56, 32);
            this._cmb_false_target_activity.Name = "_cmb_false_target_activity";
            this._cmb_false_target_activity.Size = new System.Drawing.Size(194, 21);
            this._cmb_false_target_activity.TabIndex = 0;
            // 
            // lblTrueAccept
            // 
            this.lblTrueAccept.Location = new System.Drawing.Point(0, 8);
            this.lblTrueAccept.Name = "lblTrueAccept";
            this.lblTrueAccept.Size = new System.Drawing.Size(46, 19);
            this.lblTrueAccept.TabIndex = 9;
            this.lblTrueAccept.Values.Text = "Accept";
            // 
            // _cmb_true_target_activity
            // 
            this._cmb_true_target_activity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._cmb_true_target_activity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_true_target_activity.DropDownWidth = 155;
            this._cmb_true_target_activity.Location = new System.Drawing.Point(56, 7);
            this._cmb_true_target_activity.Name = "_cmb_true_target_activity";
            this._cmb_true_target_activity.Size = new System.Drawing.Size(194, 21);
            this._cmb_true_target_activity.TabIndex = 0;
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonHeaderGroup4.HeaderStylePrimary = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this._lst_activity_list_2);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(226, 352);
            this.kryptonHeaderGroup4.TabIndex = 47;
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "List of Activities";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup4.ValuesSecondary.Heading = "Select Activity and Assign Path";
            // 
            // _lst_activity_list_2
            // 
            this._lst_activity_list_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lst_activity_list_2.Location = new System.Drawing.Point(0, 0);
            this._lst_activity_list_2.Name = "_lst_activity_list_2";
            this._lst_activity_list_2.Size = new System.Drawing.Size(224, 310);
            this._lst_activity_list_2.TabIndex = 23;
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.Location = new System.Drawing.Point(560, -3);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Size = new System.Drawing.Size(6, 2);
            this.kryptonLabel17.TabIndex = 34;
            this.kryptonLabel17.Values.Text = "";
            // 
            // kryptonHeaderGroup5
            // 
            this.kryptonHeaderGroup5.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonHeaderGroup5.HeaderStylePrimary = SOLRIFEN.Components.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup5.Location = new System.Drawing.Point(518, 3);
            this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
            // 
            // kryptonHeaderGroup5.Panel
            // 
            this.kryptonHeaderGroup5.Panel.Controls.Add(this._tvw_assigned_logic);
            this.kryptonHeaderGroup5.Size = new System.Drawing.Size(245, 352);
            this.kryptonHeaderGroup5.TabIndex = 48;
            this.kryptonHeaderGroup5.ValuesPrimary.Heading = "List of Assigned Activities";
            this.kryptonHeaderGroup5.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup5.ValuesSecondary.Heading = "Select to view details";
            // 
            // _tvw_assigned_logic
            // 
            this._tvw_assigned_logic.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvw_assigned_logic.Location = new System.Drawing.Point(0, 0);
            this._tvw_assigned_logic.Name = "_tvw_assigned_logic";
            this._tvw_assigned_logic.Size = new System.Drawing.Size(243, 310);
            this._tvw_assigned_logic.TabIndex = 30;
            // 
            // _pan_wizard_buttons
            // 
            this._pan_wizard_buttons.BackColor = System.Drawing.Color.LightSteelBlue;
            this._pan_wizard_buttons.Controls.Add(this._btn_new_workflow);
            this._pan_wizard_buttons.Controls.Add(this._btn_next);
            this._pan_wizard_buttons.Controls.Add(this._btn_prev);
            this._pan_wizard_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pan_wizard_buttons.Location = new System.Drawing.Point(0, 384);
            this._pan_wizard_buttons.Name = "_pan_wizard_buttons";
            this._pan_wizard_buttons.Size = new System.Drawing.Size(774, 46);
            this._pan_wizard_buttons.TabIndex = 2;
            // 
            // _btn_new_workflow
            // 
            this._btn_new_workflow.Location = new System.Drawing.Point(11, 8);
            this._btn_new_workflow.Name = "_btn_new_workflow";
            this._btn_new_workflow.Size = new System.Drawing.Size(137, 30);
            this._btn_new_workflow.TabIndex = 2;
            this._btn_new_workflow.Values.Text = "New";
            this._btn_new_workflow.Click += new System.EventHandler(this._btn_new_workflow_Click);
            // 
            // _btn_next
            // 
            this._btn_next.Location = new System.Drawing.Point(630, 8);
            this._btn_next.Name = "_btn_next";
            this._btn_next.Size = new System.Drawing.Size(137, 30);
            this._btn_next.TabIndex = 1;
            this._btn_next.Values.Text = "Next";
            this._btn_next.Click += new System.EventHandler(this._btn_next_Click);
            // 
            // _btn_prev
            // 
            this._btn_prev.Enabled = false;
            this._btn_prev.Location = new System.Drawing.Point(472, 8);
            this._btn_prev.Name = "_btn_prev";
            this._btn_prev.Size = new System.Drawing.Size(136, 30);
            this._btn_prev.TabIndex = 0;
            this._btn_prev.Values.Text = "Back";
            this._btn_prev.Click += new System.EventHandler(this._btn_prev_Click);
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(774, 430);
            this.kryptonPage2.Text = "List of Workflows";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "D23A5377817C41114480CB5BFAB1AFE7";
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this._lvw_workflows);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this._lvw_details);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(774, 430);
            this.kryptonSplitContainer1.SplitterDistance = 237;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // _lvw_workflows
            // 
            this._lvw_workflows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this._lvw_workflows.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_workflows.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lvw_workflows.ForeColor = System.Drawing.Color.Navy;
            this._lvw_workflows.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_workflows.Location = new System.Drawing.Point(0, 25);
            this._lvw_workflows.Name = "_lvw_workflows";
            this._lvw_workflows.Size = new System.Drawing.Size(237, 405);
            this._lvw_workflows.TabIndex = 2;
            this._lvw_workflows.UseCompatibleStateImageBehavior = false;
            this._lvw_workflows.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 189;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(237, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // _lvw_details
            // 
            this._lvw_details.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this._lvw_details.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvw_details.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lvw_details.ForeColor = System.Drawing.Color.Navy;
            this._lvw_details.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvw_details.Location = new System.Drawing.Point(0, 25);
            this._lvw_details.Name = "_lvw_details";
            this._lvw_details.Size = new System.Drawing.Size(532, 405);
            this._lvw_details.TabIndex = 0;
            this._lvw_details.UseCompatibleStateImageBehavior = false;
            this._lvw_details.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 204;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 233;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(532, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 510);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(776, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(48, 17);
            this.toolStripStatusLabel1.Text = "Ready...";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new SOLRIFEN.Components.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new SOLRIFEN.Components.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1});
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // _pan_setup
            // 
            this._pan_setup.Controls.Add(this._btn_cancel);
            this._pan_setup.Controls.Add(this._lbl_header);
            this._pan_setup.Controls.Add(this._btn_setup_workflow);
            this._pan_setup.Controls.Add(this._lbl_info);
            this._pan_setup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_setup.Location = new System.Drawing.Point(0, 0);
            this._pan_setup.Name = "_pan_setup";
            this._pan_setup.Size = new System.Drawing.Size(776, 456);
            this._pan_setup.TabIndex = 13;
            // 
            // _btn_cancel
            // 
            this._btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._btn_cancel.Location = new System.Drawing.Point(665, 405);
            this._btn_cancel.Name = "_btn_cancel";
            this._btn_cancel.Size = new System.Drawing.Size(101, 35);
            this._btn_cancel.TabIndex = 31;
            this._btn_cancel.Values.Text = "CANCEL";
            // 
            // _lbl_header
            // 
            this._lbl_header.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._lbl_header.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_header.ForeColor = System.Drawing.Color.Navy;
            this._lbl_header.Location = new System.Drawing.Point(27, 18);
            this._lbl_header.Name = "_lbl_header";
            this._lbl_header.Size = new System.Drawing.Size(723, 26);
            this._lbl_header.TabIndex = 29;
            this._lbl_header.Text = "WORKFLOW MODULE MANAGEMENT (SETUP)";
            this._lbl_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btn_setup_workflow
            // 
            this._btn_setup_workflow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._btn_setup_workflow.Location = new System.Drawing.Point(545, 405);
            this._btn_setup_workflow.Name = "_btn_setup_workflow";
            this._btn_setup_workflow.Size = new System.Drawing.Size(114, 35);
            this._btn_setup_workflow.TabIndex = 28;
            this._btn_setup_workflow.Values.Text = "SETUP";
            this._btn_setup_workflow.Click += new System.EventHandler(this._btn_setup_workflow_Click);
            // 
            // _lbl_info
            // 
            this._lbl_info.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._lbl_info.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_info.ForeColor = System.Drawing.Color.Navy;
            this._lbl_info.Location = new System.Drawing.Point(27, 44);
            this._lbl_info.Name = "_lbl_info";
            this._lbl_info.Size = new System.Drawing.Size(723, 264);
            this._lbl_info.TabIndex = 30;
            this._lbl_info.Text = resources.GetString("_lbl_info.Text");
            this._lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pan_configuration
            // 
            this._pan_configuration.Controls.Add(this.kryptonNavigator1);
            this._pan_configuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_configuration.Location = new System.Drawing.Point(0, 0);
            this._pan_configuration.Name = "_pan_configuration";
            this._pan_configuration.Size = new System.Drawing.Size(776, 456);
            this._pan_configuration.TabIndex = 14;
            // 
            // _pan_base
            // 
            this._pan_base.Controls.Add(this._pan_configuration);
            this._pan_base.Controls.Add(this._pan_setup);
            this._pan_base.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_base.Location = new System.Drawing.Point(0, 54);
            this._pan_base.Name = "_pan_base";
            this._pan_base.Size = new System.Drawing.Size(776, 456);
            this._pan_base.TabIndex = 15;
            // 
            // _hdp_header
            // 
            this._hdp_header.BackColor = System.Drawing.Color.Green;
            this._hdp_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdp_header.ForeColor = System.Drawing.Color.White;
            this._hdp_header.GradientColorOne = System.Drawing.Color.Green;
            this._hdp_header.GradientColorTwo = System.Drawing.Color.FromArgb(174, 187, 222);
            this._hdp_header.Location = new System.Drawing.Point(0, 0);
            this._hdp_header.Margin = new System.Windows.Forms.Padding(2);
            this._hdp_header.Name = "_hdp_header";
            this._hdp_header.Size = new System.Drawing.Size(776, 54);
            this._hdp_header.SubTitle = "Configure Workflows";
            this._hdp_header.TabIndex = 12;
            this._hdp_header.Title = "Workflow Configuration";
            // 
            // kryptonWorkspaceCell1
            // 
            this.kryptonWorkspaceCell1.AllowPageDrag = true;
            this.kryptonWorkspaceCell1.AllowTabFocus = false;
            this.kryptonWorkspaceCell1.Name = "kryptonWorkspaceCell1";
            this.kryptonWorkspaceCell1.Pages.AddRange(new SOLRIFEN.Components.Navigator.KryptonPage[] {
            this.kryptonPage3,
            this.kryptonPage4});
            this.kryptonWorkspaceCell1.SelectedIndex = 0;
            this.kryptonWorkspaceCell1.UniqueName = "B863BF2714DA4E43D9915DEBE7E139CC";
            // 
            // kryptonPage3
            // 
            this.kryptonPage3.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage3.Flags = 65534;
            this.kryptonPage3.LastVisibleSet = true;
            this.kryptonPage3.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage3.Name = "kryptonPage3";
            this.kryptonPage3.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage3.Text = "kryptonPage3";
            this.kryptonPage3.ToolTipTitle = "Page ToolTip";
            this.kryptonPage3.UniqueName = "F4071C76A88B4777A0B4AC841BDE167D";
            // 
            // kryptonPage4
            // 
            this.kryptonPage4.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage4.Flags = 65534;
            this.kryptonPage4.LastVisibleSet = true;
            this.kryptonPage4.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage4.Name = "kryptonPage4";
            this.kryptonPage4.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage4.Text = "kryptonPage4";
            this.kryptonPage4.ToolTipTitle = "Page ToolTip";
            this.kryptonPage4.UniqueName = "45530F128F3C48E83680F192B0429118";
            // 
            // kryptonWorkspaceSequence1
            // 
            this.kryptonWorkspaceSequence1.UniqueName = "CBE1A2D9B66B4FC716BF7D8E2E26E780";
            // 
            // kryptonWorkspaceSequence3
            // 
            this.kryptonWorkspaceSequence3.UniqueName = "749BA2023A74402B919CBE2C0EDA8DDF";
            // 
            // kryptonWorkspaceSequence4
            // 
            this.kryptonWorkspaceSequence4.UniqueName = "1BEFDE3025784DE44D96FC19122E8425";
            // 
            // kryptonPage6
            // 
            this.kryptonPage6.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage6.Flags = 65534;
            this.kryptonPage6.LastVisibleSet = true;
            this.kryptonPage6.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage6.Name = "kryptonPage6";
            this.kryptonPage6.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage6.Text = "kryptonPage6";
            this.kryptonPage6.ToolTipTitle = "Page ToolTip";
            this.kryptonPage6.UniqueName = "940536D5F91144621BB2A0C6C4683298";
            // 
            // kryptonPage8
            // 
            this.kryptonPage8.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage8.Flags = 65534;
            this.kryptonPage8.LastVisibleSet = true;
            this.kryptonPage8.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage8.Name = "kryptonPage8";
            this.kryptonPage8.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage8.Text = "kryptonPage8";
            this.kryptonPage8.ToolTipTitle = "Page ToolTip";
            this.kryptonPage8.UniqueName = "C93817A4603B423D1E9A528BFF4086FB";
            // 
            // kryptonPage10
            // 
            this.kryptonPage10.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage10.Flags = 65534;
            this.kryptonPage10.LastVisibleSet = true;
            this.kryptonPage10.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage10.Name = "kryptonPage10";
            this.kryptonPage10.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage10.Text = "kryptonPage10";
            this.kryptonPage10.ToolTipTitle = "Page ToolTip";
            this.kryptonPage10.UniqueName = "C70BDFEE4A24416D368F56E47E6D970E";
            // 
            // Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(776, 532);
            this.Controls.Add(this._pan_base);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this._hdp_header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Workflow Configuration";
            this.Load += new System.EventHandler(this.Configuration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            this.kryptonPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this._pan_wizard.ResumeLayout(false);
            this._pan_wizard_header.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_start_activity)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_users)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_cabinet)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.kryptonHeaderGroup6.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).EndInit();
            this.kryptonHeaderGroup6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_operand_type)).EndInit();
            this._pan_operands.ResumeLayout(false);
            this._pan_operands.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_operation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox4)).EndInit();
            this._pan_target.ResumeLayout(false);
            this._pan_target.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_false_target_activity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cmb_true_target_activity)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            this.kryptonHeaderGroup5.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).EndInit();
            this.kryptonHeaderGroup5.ResumeLayout(false);
            this._pan_wizard_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.kryptonPage2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this._pan_setup.ResumeLayout(false);
            this._pan_configuration.ResumeLayout(false);
            this._pan_base.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).EndInit();
            this.kryptonWorkspaceCell1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SOLRIFEN.Components.Navigator.KryptonNavigator kryptonNavigator1;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage1;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private SOLRIFEN.Components.HeaderPanel _hdp_header;
        private SOLRIFEN.Components.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ListView _lvw_details;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel _pan_wizard;
        private System.Windows.Forms.Panel _pan_wizard_header;
        private System.Windows.Forms.Label _lbl_wizard_header;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel _pan_wizard_buttons;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_next;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_prev;
        private System.Windows.Forms.GroupBox groupBox2;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel6;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_activity_title;
        private System.Windows.Forms.GroupBox groupBox1;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel3;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel2;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel1;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_title;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_cabinet;
        private SOLRIFEN.Components.Toolkit.KryptonListBox _lst_activity_list_0;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel4;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_activity_description;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_delete_activity;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_add_activity;
        private SOLRIFEN.Components.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private SOLRIFEN.Components.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private SOLRIFEN.Components.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_new_workflow;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel8;
        private SOLRIFEN.Components.Toolkit.KryptonLabel _lbl_cabinet_inuse;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.ListView _lvw_cabinet_fields;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TabPage tabPage3;
        private SOLRIFEN.Components.Toolkit.KryptonListBox _lst_activity_list_1;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_remove_assignment;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_assign_activity;
        private System.Windows.Forms.TreeView _tvw_assigned_owners;
        private SOLRIFEN.Components.Toolkit.KryptonCheckedListBox _lst_users;
        private SOLRIFEN.Components.Toolkit.KryptonCheckedListBox _lst_groups;
        private SOLRIFEN.Components.Toolkit.KryptonListBox _lst_activity_list_2;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_operand_type;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_operation;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_remove_logic;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_assign_logic;
        private System.Windows.Forms.TreeView _tvw_assigned_logic;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel17;
        private SOLRIFEN.Components.Toolkit.KryptonLabel lblFalseReject;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_false_target_activity;
        private System.Windows.Forms.Panel _pan_target;
        private SOLRIFEN.Components.Toolkit.KryptonLabel lblTrueAccept;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_true_target_activity;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel22;
        private System.Windows.Forms.Label _lbl_cabinet_description;
        private System.Windows.Forms.Panel _pan_setup;
        private System.Windows.Forms.Panel _pan_configuration;
        private System.Windows.Forms.Panel _pan_base;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_cancel;
        private System.Windows.Forms.Label _lbl_header;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_setup_workflow;
        private System.Windows.Forms.Label _lbl_info;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel21;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_start_activity;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel24;
        private System.Windows.Forms.ListView _lvw_workflows;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel28;
        private System.Windows.Forms.Panel _pan_operands;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox kryptonTextBox1;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel26;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel27;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox kryptonComboBox4;
        private SOLRIFEN.Components.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell1;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage3;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage4;
        private SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence1;
        private SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence3;
        private SOLRIFEN.Components.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence4;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage6;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage8;
        private SOLRIFEN.Components.Navigator.KryptonPage kryptonPage10;
        private System.Windows.Forms.Panel panel2;
        private SOLRIFEN.Components.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private System.Windows.Forms.Panel panel3;
        private SOLRIFEN.Components.Toolkit.KryptonHeader kryptonHeader2;
        private SOLRIFEN.Components.Toolkit.KryptonHeader kryptonHeader1;
        private SOLRIFEN.Components.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private SOLRIFEN.Components.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private SOLRIFEN.Components.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private SOLRIFEN.Components.Toolkit.KryptonHeaderGroup kryptonHeaderGroup5;
        private SOLRIFEN.Components.Toolkit.KryptonHeaderGroup kryptonHeaderGroup6;
        private System.Windows.Forms.Panel panel4;
        private SOLRIFEN.Components.Toolkit.KryptonLabel kryptonLabel7;
        private SOLRIFEN.Components.Toolkit.KryptonComboBox _cmb_users;
    }
}
