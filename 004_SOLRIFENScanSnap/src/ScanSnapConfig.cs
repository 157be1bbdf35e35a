/*
 * Shows a dialog that picks the folder where scans are saved for the signed-in user and stores
 * that choice. When the form is shown, it first makes sure the settings tables exist and closes if
 * they cannot be created. On multi-user products it then fills the list with every other user.
 * Saving builds the folder path under the host data folder and creates the folder. For a shared
 * choice it also gives each listed user an in-tray path to that folder. Finally it stores the path
 * for the current user through scanSnapInfoManager. The form also describes itself to the host as
 * a plugin and hands out fresh instances of itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.ScanSnap.Utils;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;

namespace SOLRIFEN.ScanSnap
{
    /// <summary>
    /// Acts both as the configuration window and as the plugin object the host queries, so the
    /// interface members below sit beside the UI handlers.
    /// </summary>
    public class ScanSnapConfig : KryptonForm, IPlugin, INotifyIntrayRefresh, IPluginWithUI, IDMSUIFunctions
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip _tlt_tooltip;
        private KryptonRadioButton _rad_user;
        private KryptonRadioButton _rad_shared;
        private GroupBox _gb_save_to;
        private GroupBox groupBox2;
        private Panel _pan_shared;
        private KryptonTextBox _txt_shared_path;
        private ButtonSpecAny _bsa_browse;
        private KryptonButton _btn_save;
        private KryptonButton _btn_close;
        private KryptonCheckBox _chk_set_default;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem _mnu_remove;
        private Panel _pan_config;
        private HeaderPanel _hdp_header;
        private DMSUIFunctionalities _solrifen_functionlities;
        private Panel _pan_base;
        private Panel _pan_setup;
        private KryptonListBox _lst_users;
        /// <summary>
        /// Created in the constructor. Every stored scan path for a user is written or read through
        /// this one instance.
        /// </summary>
        private ScanSnapInfoManager scanSnapInfoManager;

        public event NotifyTrayRefeshEventHandler NotifyIntrayRefresh;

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
            this._tlt_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this._rad_user = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._rad_shared = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._gb_save_to = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._pan_shared = new System.Windows.Forms.Panel();
            this._lst_users = new SOLRIFEN.Components.Toolkit.KryptonListBox();
            this._txt_shared_path = new SOLRIFEN.Components.Toolkit.KryptonTextBox();
            this._bsa_browse = new SOLRIFEN.Components.Toolkit.ButtonSpecAny();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_remove = new System.Windows.Forms.ToolStripMenuItem();
            this._btn_save = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_close = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._chk_set_default = new SOLRIFEN.Components.Toolkit.KryptonCheckBox();
            this._pan_config = new System.Windows.Forms.Panel();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this._pan_base = new System.Windows.Forms.Panel();
            this._pan_setup = new System.Windows.Forms.Panel();
            this._gb_save_to.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._pan_shared.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this._pan_config.SuspendLayout();
            this._pan_base.SuspendLayout();
            this.SuspendLayout();
            // 
            // _rad_user
            // 
            this._rad_user.Checked = true;
            this._rad_user.Location = new System.Drawing.Point(56, 16);
            this._rad_user.Name = "_rad_user";
            this._rad_user.Size = new System.Drawing.Size(118, 19);
            this._rad_user.TabIndex = 0;
            this._rad_user.Values.Text = "My ScanSnap Path";
            this._rad_user.CheckedChanged += new System.EventHandler(this._rad_users_CheckedChanged);
            // 
            // _rad_shared
            // 
            this._rad_shared.Location = new System.Drawing.Point(218, 16);
            this._rad_shared.Name = "_rad_shared";
            this._rad_shared.Size = new System.Drawing.Size(95, 19);
            this._rad_shared.TabIndex = 1;
            this._rad_shared.Values.Text = "A Shared Path";
            this._rad_shared.CheckedChanged += new System.EventHandler(this._rad_shared_CheckedChanged);
            // 
            // _gb_save_to
            // 
            this._gb_save_to.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._gb_save_to.Controls.Add(this._rad_shared);
            this._gb_save_to.Controls.Add(this._rad_user);
            this._gb_save_to.Location = new System.Drawing.Point(7, 6);
            this._gb_save_to.Name = "_gb_save_to";
            this._gb_save_to.Size = new System.Drawing.Size(361, 40);
            this._gb_save_to.TabIndex = 2;
            this._gb_save_to.TabStop = false;
            this._gb_save_to.Text = "Save Files To";
            this._gb_save_to.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this._pan_shared);
            this.groupBox2.Location = new System.Drawing.Point(7, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 0);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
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
            this._pan_shared.Size = new System.Drawing.Size(350, 3);
            this._pan_shared.TabIndex = 1;
            // 
            // _lst_users
            // 
            this._lst_users.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lst_users.ContextMenuStrip = this.contextMenuStrip1;
            this._lst_users.Location = new System.Drawing.Point(4, 30);
            this._lst_users.Name = "_lst_users";
            this._lst_users.Size = new System.Drawing.Size(341, 0);
            this._lst_users.TabIndex = 1;
            // 
            // _txt_shared_path
            // 
            this._txt_shared_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._txt_shared_path.ButtonSpecs.AddRange(new SOLRIFEN.Components.Toolkit.ButtonSpecAny[] {
            this._bsa_browse});
            this._txt_shared_path.Location = new System.Drawing.Point(4, 2);
            this._txt_shared_path.Name = "_txt_shared_path";
            this._txt_shared_path.Size = new System.Drawing.Size(341, 21);
            this._txt_shared_path.TabIndex = 0;
            this._txt_shared_path.Text = "(Select Path)";
            // 
            // _bsa_browse
            // 
            this._bsa_browse.Style = SOLRIFEN.Components.Toolkit.PaletteButtonStyle.Form;
            this._bsa_browse.Type = SOLRIFEN.Components.Toolkit.PaletteButtonSpecStyle.LogoAdd;
            this._bsa_browse.UniqueName = "8742DC98583345358742DC9858334535";
            this._bsa_browse.Click += new System.EventHandler(this._bsa_browse_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_remove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(201, 48);
            // 
            // _mnu_remove
            // 
            this._mnu_remove.Name = "_mnu_remove";
            this._mnu_remove.Size = new System.Drawing.Size(200, 22);
            this._mnu_remove.Text = "Remove From My Share";
            this._mnu_remove.Click += new System.EventHandler(this._mnu_remove_Click);
            // 
            // _btn_save
            // 
            this._btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_save.Location = new System.Drawing.Point(171, 96);
            this._btn_save.Name = "_btn_save";
            this._btn_save.Size = new System.Drawing.Size(95, 36);
            this._btn_save.TabIndex = 2;
            this._btn_save.Values.Text = "Save Setting";
            this._btn_save.Click += new System.EventHandler(this._btn_save_Click);
            // 
            // _btn_close
            // 
            this._btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_close.Location = new System.Drawing.Point(272, 96);
            this._btn_close.Name = "_btn_close";
            this._btn_close.Size = new System.Drawing.Size(95, 36);
            this._btn_close.TabIndex = 4;
            this._btn_close.Values.Text = "Close";
            this._btn_close.Click += new System.EventHandler(this._btn_close_Click);
            // 
            // _chk_set_default
            // 
            this._chk_set_default.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._chk_set_default.Location = new System.Drawing.Point(7, 52);
            this._chk_set_default.Name = "_chk_set_default";
            this._chk_set_default.Size = new System.Drawing.Size(218, 19);
            this._chk_set_default.TabIndex = 5;
            this._chk_set_default.Values.Text = "Set As Default Manager For ScanSnap";
            // 
            // _pan_config
            // 
            this._pan_config.Controls.Add(this._chk_set_default);
            this._pan_config.Controls.Add(this._gb_save_to);
            this._pan_config.Controls.Add(this._btn_close);
            this._pan_config.Controls.Add(this._btn_save);
            this._pan_config.Controls.Add(this.groupBox2);
            this._pan_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_config.Location = new System.Drawing.Point(0, 0);
            this._pan_config.Name = "_pan_config";
            this._pan_config.Size = new System.Drawing.Size(374, 144);
            this._pan_config.TabIndex = 6;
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
            this._hdp_header.Size = new System.Drawing.Size(374, 54);
            this._hdp_header.SubTitle = "Configure ScanSnap";
            this._hdp_header.TabIndex = 13;
            this._hdp_header.Title = "ScanSnap Configuration";
            // 
            // _pan_base
            // 
            this._pan_base.Controls.Add(this._pan_config);
            this._pan_base.Controls.Add(this._pan_setup);
            this._pan_base.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_base.Location = new System.Drawing.Point(0, 54);
            this._pan_base.Name = "_pan_base";
            this._pan_base.Size = new System.Drawing.Size(374, 144);
            this._pan_base.TabIndex = 14;
            // 
            // _pan_setup
            // 
            this._pan_setup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan_setup.Location = new System.Drawing.Point(0, 0);
            this._pan_setup.Name = "_pan_setup";
            this._pan_setup.Size = new System.Drawing.Size(374, 144);
            this._pan_setup.TabIndex = 7;
            // 
            // ScanSnapConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(374, 198);
            this.Controls.Add(this._pan_base);
            this.Controls.Add(this._hdp_header);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanSnapConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScanSnap Manager";
            this.Load += new System.EventHandler(this.ScanSnapConfig_Load);
            this.Shown += new System.EventHandler(this.ScanSnapConfig_Shown);
            this._gb_save_to.ResumeLayout(false);
            this._gb_save_to.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this._pan_shared.ResumeLayout(false);
            this._pan_shared.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this._pan_config.ResumeLayout(false);
            this._pan_config.PerformLayout();
            this._pan_base.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public ScanSnapConfig()
        {
            InitializeComponent();
            this.scanSnapInfoManager = new ScanSnapInfoManager();
        }  

        #region UI Commands

        private void _btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Works out the folder, creates it on disk, registers shared in-tray paths if needed, then
        /// saves the path for the current user and closes.
        /// </summary>
        private void _btn_save_Click(object sender, EventArgs e)
        {
            // Stays empty when a multi-user product has neither radio checked, and the empty
            // string is then what gets stored.
            string _scanned_path = string.Empty;

            //if the single user product was purchase, set the scanpath to the location ou this user in the default local drive
            if (ProductSettings.IsSingleUserProductType) //singleuser
            {
                // Single-user products always use the personal folder, whatever the radios show.
                _scanned_path = GetUserScanSnapFolder();
                this.CreateUserScanSnapFolder();

                // Resets the radios so the form matches the personal path that was just stored.
                this._rad_shared.Checked = false;
                this._rad_user.Checked = true;
            }
            else
            {
                if (this._rad_user.Checked)
                {
                    _scanned_path = GetUserScanSnapFolder();
                    this.CreateUserScanSnapFolder();
                }
                else if (this._rad_shared.Checked)
                {
                    _scanned_path = GetSharedScanSnapFolder();
                    this.CreateSharedScanSnapFolder();

                    UserIntrayPathManager _mgr = new UserIntrayPathManager();

                    // Every user in the list gets an entry, not only highlighted ones. The list
                    // holds IUser objects put there by LoadUsers, so the cast in the loop holds.
                    foreach (IUser _user in this._lst_users.Items)
                    {
                        IUserIntrayPath _path = new UserIntrayPath(_user.ID, _scanned_path, string.Empty);
                        _mgr.Add(ref _path); //add to new scanned location
                    }
                }
            }

            // Stored under the current user's ID. ScanSnapInfoManager.Add deletes that user's
            // earlier row first, so saving again replaces rather than duplicates.
            scanSnapInfoManager.Add(new ScanSnapInfo(CoreSingletonManager.CoreGlobals.Current_User.ID, _scanned_path));

            //set as default
            this.SetAsDefaultProgram(this._chk_set_default.Checked);

            SOLRIFENMessage.ShowMessage(@"Configuration Saved!", string.Empty, @"Saved", MessageResponseType.OK);
            this.Close();
        }

        private void _bsa_browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog _fbd = new FolderBrowserDialog())
            {
                _fbd.ShowNewFolderButton = true;
                if (_fbd.ShowDialog() == DialogResult.OK)
                    this._txt_shared_path.Text = _fbd.SelectedPath;

                _fbd.Dispose();
            }
        }

        /// <summary>
        /// Removes, for the users selected in the list, the in-tray entry that points at the current
        /// user's shared folder. Neither the folder on disk nor the stored setting is touched.
        /// </summary>
        private void _mnu_remove_Click(object sender, EventArgs e)
        {
            string _folder_name = GetSharedScanSnapFolder();
            UserIntrayPathManager _mgr = new UserIntrayPathManager();

            foreach (IUser _user in this._lst_users.SelectedItems)
            {
                IUserIntrayPath _path = new UserIntrayPath(_user.ID, _folder_name, string.Empty);
                _mgr.Delete(_path); 
            }
        }

        /// <summary>
        /// A single-user product keeps the save-to group hidden, so its window is shorter (height
        /// 180 against 227).
        /// </summary>
        private void _rad_users_CheckedChanged(object sender, EventArgs e)
        {
            if (!ProductSettings.IsSingleUserProductType)
                this.Size = new Size(380, 227);
            else
                this.Size = new Size(380, 180);
        }

        /// <summary>
        /// Grows the window to 435 high. The shared panel and user list start with zero height and
        /// are anchored on all sides, so they stretch into the added space.
        /// </summary>
        private void _rad_shared_CheckedChanged(object sender, EventArgs e)
        {
            this.Size = new Size(380, 435);
        }

        /// <summary>
        /// The save-to group is hidden in the designer and only made visible here for multi-user
        /// products.
        /// </summary>
        private void ScanSnapConfig_Load(object sender, EventArgs e)
        {
            if (!ProductSettings.IsSingleUserProductType)
            {
                this._gb_save_to.Visible = true;
                this.Size = new Size(380, 227);
            }
            else
                this.Size = new Size(380, 180);

            this._chk_set_default.Checked = IsDefaultProgram();
        }

        /// <summary>
        /// Runs after the form is on screen. If the tables cannot be created, an error with code
        /// SCN02 is shown and the form closes before any user is loaded.
        /// </summary>
        private void ScanSnapConfig_Shown(object sender, EventArgs e)
        {
            ScanSnapBackgroundManager _mgr = new ScanSnapBackgroundManager();

            if (_mgr.CheckAndInstallTables())
            {
                if (!ProductSettings.IsSingleUserProductType) //if multi user
                {
                    this.LoadUsers();
                }
            }
            else
            {
                SOLRIFENMessage.ShowMessage(
                    @"Unable to create System Tables. Please re-launch ScanSnap Manager. If problem persists, contact vendor",
                    "SCN02", "Error!", MessageResponseType.OK, SOLRIFENMessageBoxIcon.Error);

                this.Close();
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Fills the share list with every user except the current one and, when HideInbuiltUser is
        /// set, the inbuilt administrator.
        /// </summary>
        private void LoadUsers()
        {
            UserManager _mgr = new UserManager();
            Collection<IUser> _users = _mgr.GetAll();

            foreach (IUser _user in _users)
            {
                //dont display inbuilt user or current user
                if (ProductSettings.HideInbuiltUser && _user.Username.ToLowerInvariant() ==
                    InbuiltAccess.Admin.ToString()
                        .ToLowerInvariant()) continue;

                // This match is exact and case-sensitive on the username.
                if (_user.Username == CoreSingletonManager.CoreGlobals.Current_User.Username) continue;

                _lst_users.Items.Add(_user);
            }
        }

        private string GetUserDefaultScanSnapFolder()
        {
            return scanSnapInfoManager.Get(CoreSingletonManager.CoreGlobals.Current_User.ID).ScanPath;
        }

        private void InitializeManagers()
        {
            IDMSUIFunctions _idf = this.scanSnapInfoManager as IDMSUIFunctions;
            _idf.UISideFunctions = this.UISideFunctions;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates a missing parent folder under the data folder.
        /// </summary>
        private void CreateUserScanSnapFolder()
        {
            string _folder_name = GetUserScanSnapFolder();

            if (!Directory.Exists(_folder_name))
                Directory.CreateDirectory(_folder_name);
        }

        private void CreateSharedScanSnapFolder()
        {
            string _folder_name = GetSharedScanSnapFolder();

            if (!Directory.Exists(_folder_name))
                Directory.CreateDirectory(_folder_name);
        }

        private static string GetUserScanSnapFolder()
        {
            string _folder_name = Path.Combine(CoreSingletonManager.CoreGlobals.Paths.DataFolderPath,
                @"ScanSnap\" + CoreSingletonManager.CoreGlobals.Current_User.Username);
            return _folder_name;
        }

        private string GetSharedScanSnapFolder()
        {
            // A folder chosen with the browse button is the shared folder; until one is chosen
            // the text box shows "(Select Path)" and a folder under the data folder is used.
            if (Path.IsPathRooted(this._txt_shared_path.Text))
                return this._txt_shared_path.Text;

            string _folder_name = Path.Combine(CoreSingletonManager.CoreGlobals.Paths.DataFolderPath,
                @"ScanSnap\" + CoreSingletonManager.CoreGlobals.Current_User.Username + "_ScanSnapShared");

            return _folder_name;
        }

        void SetAsDefaultProgram(bool set)
        {
            
        }

        bool IsDefaultProgram()
        {

            return false;
        }

        #endregion

        #region IPlugin Members

        /// <summary>
        /// Builds a new properties object on every read. The version comes from this assembly, and
        /// the type marks the plugin as an independent scanner with its own UI.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                return new PluginProperties
                       {
                           Name = ProductSettings.ProductName + " ScanSnap",
                           Description = "ScanSnap Scanner Management Tool",
                           Version = Assembly.GetExecutingAssembly().GetName().Version,
                           Link = ProductSettings.ProductPluginURL,
                           Author = ProductSettings.ProductCompany,
                           Image = SOLRIFEN.ScanSnap.Properties.Resources.ScanSnap,
                           Type = PluginType.INDEPENDENT_SCANNER,
                           HasUI = true,
                           MenuText = "ScanSnap",
                           PassKey = SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "PASSKEY_SECRET_PLACEHOLDER"),
                           GroupID = "{58459374-39FE-4B18-9D6C-EFFDC9F59FF3}",
                           GroupName = "ScanSnap"
                       };
            }
        }

        public string HostStartupPath { private get; set; }

        public string UniqueID
        {
            get { return "{4C60B38D-37A4-4565-BB87-7CC65F1652B6}"; }
        }

        /// <summary>
        /// Returns a new set on each call, listing the product types this plugin reports as
        /// supported.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                return new HashSet<ProductType>()
                       {
                           ProductType.Workgroup,
                           ProductType.Small_Business,
                           ProductType.Enterprise,
                           ProductType.MULTIUSER,
                           ProductType.ULTIMATE,
                           ProductType.SINGLEUSER_CAPTURE,
                       };
            }
        }

        /// <summary>
        /// Returns a separate form with its own settings manager, not this instance.
        /// </summary>
        public object CreateInstance()
        {
            return new ScanSnapConfig();
        }

        #endregion

        #region IDMSUIFunctions

        public DMSUIFunctionalities UISideFunctions { get; set; }

        #endregion

    }
}
