namespace SOLRIFEN.Canon
{
    partial class P150Manager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P150Manager));
            this._tlt_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this._rad_users = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._rad_shared = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._rad_my_pictures = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._chk_remove_path = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this._lst_paths = new SOLRIFEN.Components.Toolkit.KryptonListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_remove = new System.Windows.Forms.ToolStripMenuItem();
            this._pan_shared = new System.Windows.Forms.Panel();
            this._lst_users = new SOLRIFEN.Components.Toolkit.KryptonCheckedListBox();
            this._txt_shared_path = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_browse = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this._pan_my_pictures = new System.Windows.Forms.Panel();
            this._lnk_my_documents = new SOLRIFEN.Components.Toolkit.KryptonLinkLabel();
            this._pan_scan_folder = new System.Windows.Forms.Panel();
            this.kryptonLinkLabel1 = new SOLRIFEN.Components.Toolkit.KryptonLinkLabel();
            this._btn_save = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_close = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this._pan_shared.SuspendLayout();
            this._pan_my_pictures.SuspendLayout();
            this._pan_scan_folder.SuspendLayout();
            this.SuspendLayout();
            // 
            // _rad_users
            // 
            this._rad_users.Checked = true;
            this._rad_users.Location = new System.Drawing.Point(23, 14);
            this._rad_users.Name = "_rad_users";
            this._rad_users.Size = new System.Drawing.Size(111, 19);
            this._rad_users.TabIndex = 0;
            this._rad_users.Values.Text = "P150 Scan Folder";
            this._rad_users.CheckedChanged += new System.EventHandler(this._rad_users_CheckedChanged);
            // 
            // _rad_shared
            // 
            this._rad_shared.Location = new System.Drawing.Point(162, 14);
            this._rad_shared.Name = "_rad_shared";
            this._rad_shared.Size = new System.Drawing.Size(84, 19);
            this._rad_shared.TabIndex = 1;
            this._rad_shared.Values.Text = "Shared Path";
            this._rad_shared.CheckedChanged += new System.EventHandler(this._rad_shared_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this._rad_my_pictures);
            this.groupBox1.Controls.Add(this._rad_shared);
            this.groupBox1.Controls.Add(this._rad_users);
            this.groupBox1.Location = new System.Drawing.Point(7, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 40);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Save Files To";
            // 
            // _rad_my_pictures
            // 
            this._rad_my_pictures.Location = new System.Drawing.Point(303, 14);
            this._rad_my_pictures.Name = "_rad_my_pictures";
            this._rad_my_pictures.Size = new System.Drawing.Size(82, 19);
            this._rad_my_pictures.TabIndex = 2;
            this._rad_my_pictures.Values.Text = "My Pictures";
            this._rad_my_pictures.CheckedChanged += new System.EventHandler(this._rad_my_pictures_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this._chk_remove_path);
            this.groupBox2.Controls.Add(this._lst_paths);
            this.groupBox2.Controls.Add(this._pan_shared);
            this.groupBox2.Controls.Add(this._pan_my_pictures);
            this.groupBox2.Controls.Add(this._pan_scan_folder);
            this.groupBox2.Location = new System.Drawing.Point(7, 51);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(395, 194);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // _chk_remove_path
            // 
            this._chk_remove_path.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._chk_remove_path.Location = new System.Drawing.Point(10, 166);
            this._chk_remove_path.Name = "_chk_remove_path";
            this._chk_remove_path.Size = new System.Drawing.Size(118, 19);
            this._chk_remove_path.TabIndex = 3;
            this._chk_remove_path.Values.Text = "Remove Old Paths";
            this._chk_remove_path.CheckedChanged += new System.EventHandler(this._chk_remove_path_CheckedChanged);
            // 
            // _lst_paths
            // 
            this._lst_paths.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lst_paths.ContextMenuStrip = this.contextMenuStrip1;
            this._lst_paths.Location = new System.Drawing.Point(8, 201);
            this._lst_paths.Name = "_lst_paths";
            this._lst_paths.Size = new System.Drawing.Size(374, 21);
            this._lst_paths.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_remove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 26);
            // 
            // _mnu_remove
            // 
            this._mnu_remove.Name = "_mnu_remove";
            this._mnu_remove.Size = new System.Drawing.Size(117, 22);
            this._mnu_remove.Text = "Remove";
            this._mnu_remove.Click += new System.EventHandler(this._mnu_remove_Click);
            // 
            // _pan_shared
            // 
            this._pan_shared.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_shared.Controls.Add(this._lst_users);
            this._pan_shared.Controls.Add(this._txt_shared_path);
            this._pan_shared.Location = new System.Drawing.Point(4, 11);
            this._pan_shared.Name = "_pan_shared";
            this._pan_shared.Size = new System.Drawing.Size(385, 147);
            this._pan_shared.TabIndex = 1;
            // 
            // _lst_users
            // 
            this._lst_users.Location = new System.Drawing.Point(4, 30);
            this._lst_users.Name = "_lst_users";
            this._lst_users.Size = new System.Drawing.Size(373, 114);
            this._lst_users.TabIndex = 1;
            // 
            // _txt_shared_path
            // 
            this._txt_shared_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_shared_path.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_browse});
            this._txt_shared_path.Location = new System.Drawing.Point(4, 3);
            this._txt_shared_path.Name = "_txt_shared_path";
            this._txt_shared_path.Size = new System.Drawing.Size(373, 21);
            this._txt_shared_path.TabIndex = 0;
            this._txt_shared_path.Text = "(Select Path)";
            // 
            // _bsa_browse
            // 
            this._bsa_browse.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Standalone;
            this._bsa_browse.ToolTipStyle = SOLRIFEN.Components.Toolkit.LabelStyle.ToolTip;
            this._bsa_browse.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this._bsa_browse.UniqueName = "8742DC98583345358742DC9858334535";
            this._bsa_browse.Click += new System.EventHandler(this._bsa_browse_Click);
            // 
            // _pan_my_pictures
            // 
            this._pan_my_pictures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_my_pictures.Controls.Add(this._lnk_my_documents);
            this._pan_my_pictures.Location = new System.Drawing.Point(5, 12);
            this._pan_my_pictures.Name = "_pan_my_pictures";
            this._pan_my_pictures.Size = new System.Drawing.Size(385, 147);
            this._pan_my_pictures.TabIndex = 4;
            // 
            // _lnk_my_documents
            // 
            this._lnk_my_documents.AutoSize = false;
            this._lnk_my_documents.LinkBehavior = SOLRIFEN.Components.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this._lnk_my_documents.Location = new System.Drawing.Point(3, 3);
            this._lnk_my_documents.Name = "_lnk_my_documents";
            this._lnk_my_documents.Size = new System.Drawing.Size(378, 48);
            this._lnk_my_documents.TabIndex = 0;
            this._lnk_my_documents.Values.Text = "My Documents";
            this._lnk_my_documents.LinkClicked += new System.EventHandler(this._lnk_my_documents_LinkClicked);
            // 
            // _pan_scan_folder
            // 
            this._pan_scan_folder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan_scan_folder.Controls.Add(this.kryptonLinkLabel1);
            this._pan_scan_folder.Location = new System.Drawing.Point(5, 11);
            this._pan_scan_folder.Name = "_pan_scan_folder";
            this._pan_scan_folder.Size = new System.Drawing.Size(380, 147);
            this._pan_scan_folder.TabIndex = 0;
            // 
            // kryptonLinkLabel1
            // 
            this.kryptonLinkLabel1.AutoSize = false;
            this.kryptonLinkLabel1.LinkBehavior = SOLRIFEN.Components.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.kryptonLinkLabel1.Location = new System.Drawing.Point(0, 9);
            this.kryptonLinkLabel1.Name = "kryptonLinkLabel1";
            this.kryptonLinkLabel1.Size = new System.Drawing.Size(378, 48);
            this.kryptonLinkLabel1.TabIndex = 1;
            this.kryptonLinkLabel1.Values.Text = "Folder Path Here";
            // 
            // _btn_save
            // 
            this._btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_save.Location = new System.Drawing.Point(205, 251);
            this._btn_save.Name = "_btn_save";
            this._btn_save.Size = new System.Drawing.Size(95, 36);
            this._btn_save.TabIndex = 2;
            this._btn_save.Values.Text = "Save Setting";
            this._btn_save.Click += new System.EventHandler(this._btn_save_Click);
            // 
            // _btn_close
            // 
            this._btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_close.Location = new System.Drawing.Point(306, 251);
            this._btn_close.Name = "_btn_close";
            this._btn_close.Size = new System.Drawing.Size(95, 36);
            this._btn_close.TabIndex = 4;
            this._btn_close.Values.Text = "Close";
            this._btn_close.Click += new System.EventHandler(this._btn_close_Click);
            // 
            // P150Manager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(409, 293);
            this.Controls.Add(this._btn_save);
            this.Controls.Add(this._btn_close);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "P150Manager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Canon P150 Manager";
            this.Load += new System.EventHandler(this.Plugin_Load);
            this.Shown += new System.EventHandler(this.Plugin_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this._pan_shared.ResumeLayout(false);
            this._pan_shared.PerformLayout();
            this._pan_my_pictures.ResumeLayout(false);
            this._pan_scan_folder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip _tlt_tooltip;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_users;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_shared;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel _pan_shared;
        private SOLRIFEN.Components.Toolkit.KryptonTextBox _txt_shared_path;
        private SOLRIFEN.Components.Toolkit.ButtonSpecAny _bsa_browse;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_save;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_close;
        private SOLRIFEN.Components.Toolkit.KryptonListBox _lst_paths;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem _mnu_remove;
        private SOLRIFEN.Components.Toolkit.KryptonCheckBox _chk_remove_path;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_my_pictures;
        private System.Windows.Forms.Panel _pan_my_pictures;
        private SOLRIFEN.Components.Toolkit.KryptonLinkLabel _lnk_my_documents;
        private System.Windows.Forms.Panel _pan_scan_folder;
        private SOLRIFEN.Components.Toolkit.KryptonCheckedListBox _lst_users;
        private SOLRIFEN.Components.Toolkit.KryptonLinkLabel kryptonLinkLabel1;
    }
}
