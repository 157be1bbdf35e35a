/*
 * Switches the application between a shared online data store and a local offline copy, and adds a
 * toolbar button that does the switch. The offline copy is the data source with a fixed alias.
 * When the plugin is integrated, a background worker runs Initialize. Initialize finds the offline
 * source, builds a data host for each side and maps cabinet IDs by cabinet name, and the completed
 * handler then adds the button and a mode label. Going offline copies chosen users, their rights,
 * system settings, user settings and module files into the offline host, then makes the offline
 * source the default; going online only changes the default back. Either switch takes effect after
 * a restart, and progress is reported through SwitchStatusChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SOLRIFEN.Shared;
using System.IO;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Components;
using System.Collections;
using System.Globalization;
using SOLRIFEN.Shared.Security;

namespace SOLRIFEN.Syncronize
{
    public class SynBackgroundService:IPlugin, IDMSUIFunctions,IIntegrateMDIWithoutRibbon,IIntegrateMDIWithRibbon
    {
        /// <summary>
        /// Raised with (current, total, text) progress during the offline copy steps; every raise
        /// is guarded by a null check, so it is fine for no handler to be attached.
        /// </summary>
        internal event SwitchStatusChangedEventHandler SwitchStatusChanged;
        private IDataSourceSettingManager DataSourceSettingManager { get; set; }
        /// <summary>
        /// Alias that marks the local offline data source in the data source configuration;
        /// matching trims both sides.
        /// </summary>
        public readonly string ALIAS = "SOLRIFEN-Syncronization-Localhost";
        /// <summary>
        /// Setting title under which the serialized online DataSource is stored in the offline
        /// host, so the online source can be found again while running offline.
        /// </summary>
        public readonly string ODS = "SyncronizerOnlineDataSource";
        /// <summary>
        /// Setting title for the last synchronization date kept in the offline host.
        /// </summary>
        public readonly string LSD = "LastSyncronizationDate";
        /// <summary>
        /// Maps cabinet IDs between the hosts by cabinet name. The key side depends on Mode when it
        /// was built: online mode maps online ID to offline ID, offline mode maps offline ID to
        /// online ID.
        /// </summary>
        public Hashtable CabinetMap { get; set; }
        private IStateManager StateManager { get; set; }
        private ISettingManager SettingManager { get; set; }
        private Form MDI;
        /// <summary>
        /// Status window shown during a switch; it is closed again before the restart prompt.
        /// </summary>
        private Form _status;
        public SyncMode Mode { get; set; }
        internal IDataHost OnlineDataHost { get; set; }
        internal IDataHost OfflineDataHost { get; set; }
        internal DataSource OfflineDataSource { get; set; }
        internal DataSource OnlineDataSource { get; set; }
        /// <summary>
        /// Cached result of IsSyncHostExisting; Initialize refreshes it only while
        /// OfflineDataSource is still null.
        /// </summary>
        internal bool SyncHostExist { get; set; }
        #region Loading
        /// <summary>
        /// Initializes hosts for both offline and online browsing
        /// </summary>
        /// <returns>true if the sync host exists</returns>
        internal bool Initialize()
        {
            // The managers come from the host's registry, keyed by the interface's full type name.
            DataSourceSettingManager = UISideFunctions.Managers[typeof(IDataSourceSettingManager).ToString()] as IDataSourceSettingManager;
            StateManager = (IStateManager)UISideFunctions.Managers[typeof(IStateManager).ToString()];
            SettingManager = (ISettingManager)UISideFunctions.Managers[typeof(ISettingManager).ToString()];
            // Once an offline source has been found, later calls keep the earlier SyncHostExist
            // and Mode instead of scanning the configurations again.
            if (OfflineDataSource == null)
                SyncHostExist = IsSyncHostExisting();
            if (SyncHostExist)
            {
                // The order matters. In offline mode GetOnlineDataSource reads the stored online
                // source through OfflineDataHost, SetOnlineDataHost needs OnlineDataSource, and
                // GetCabinetMaps needs both hosts.
                SetOfflineDataHost();
                GetOnlineDataSource();
                SetOnlineDataHost();
                GetCabinetMaps();
            }
            return SyncHostExist;
        }

        /// <summary>
        /// Scans the configured data sources for the first one whose alias matches ALIAS and
        /// records it as OfflineDataSource. Mode is set from that source's Default flag: when the
        /// offline copy is the default, the app is running offline. With no match, Mode falls back
        /// to Online and the method returns false.
        /// </summary>
        internal bool IsSyncHostExisting()
        {
            foreach (DataSource d in DataSourceManager.GetDataSourceConfigurations())
            {
                if (d.Alias.Trim() == ALIAS.Trim())// I decided to use alias instead of name
                {
                    OfflineDataSource = d;
                    if (d.Default)
                        this.Mode = SyncMode.Offline;
                    else
                        Mode = SyncMode.Online;
                    return true;
                }
            }
            this.Mode = SyncMode.Online;
            return false;
        }

        /// <summary>
        /// In online mode the current data source is the online one. In offline mode it is read
        /// back from the ODS setting that SwitchToSyncDataSource wrote into the offline host. If
        /// that setting is absent, OnlineDataSource keeps its earlier value.
        /// </summary>
        private void GetOnlineDataSource()
        {
            if (Mode == SyncMode.Online)
                OnlineDataSource = this.UISideFunctions.CurrentDataSource;
            else 
            {
                SystemSettingManager ssm = new SystemSettingManager();
                ssm.CustomDataHost = OfflineDataHost;
                ISystemSetting s = ssm.Get(ODS);
                if (s != null)
                    OnlineDataSource = Serializer.Deserialize<DataSource>((byte[])s.Value);
            }
        }

        /// <summary>
        /// Finds the loaded plugin whose UniqueID equals the offline source's UniqueID and creates
        /// a fresh host instance authenticated for that source. If no plugin matches,
        /// OfflineDataHost is left unchanged.
        /// </summary>
        private void SetOfflineDataHost()
        {
            DataHostAuthentication a = new DataHostAuthentication(this.OfflineDataSource);

            foreach (IPlugin p in UISideFunctions.CurrentPlugins)
            {
                if (p.UniqueID == OfflineDataSource.UniqueID) // we need to get the exact data host for current data source
                {
                    IDataHost d = p as IDataHost;
                    OfflineDataHost = d.CreateNewInstance();
                    OfflineDataHost.Initialize(a);
                    break;
                }
            }
        }

        private void SetOnlineDataHost()
        {
            // While online, the host the application already uses is the online host, so no second
            // connection is made.
            if (Mode == SyncMode.Online)
            {
                OnlineDataHost = UISideFunctions.CurrentHost;
                return;
            }

            DataHostAuthentication a = new DataHostAuthentication(this.OnlineDataSource);
            foreach (IPlugin p in UISideFunctions.CurrentPlugins)
            {
                if (p.UniqueID == OnlineDataSource.UniqueID) // we need to get the exact data host for current data source
                {
                    IDataHost d = p as IDataHost;
                    OnlineDataHost = d.CreateNewInstance();
                    OnlineDataHost.Initialize(a);
                    break;
                }
            }
        }
        #endregion

        #region SyncData
        #region Switching
        #region Online
        /// <summary>
        /// Records Online as the synchronization mode in the offline host, then rewrites the data
        /// source configuration file so the online source becomes the default. The running session
        /// keeps its current host until the restart.
        /// </summary>
        private void SwitchToOnlineDataSource()
        {
            _status = StateManager.ShowStatus("Switching You To Online Mode. Please Wait...");
            //adding/updating the syncronization mode setting
            SystemSettingManager ssm = new SystemSettingManager();
            ssm.CustomDataHost = OfflineDataHost;
            SystemSetting s = new SystemSetting();
            s.Title = "SyncronizationMode";
            // Setting values are stored as serialized bytes; the mode is kept as its enum name,
            // "Online".
            s.Value = Serializer.Serialize<string>(SyncMode.Online.ToString());
            s.Description = "";
            ssm.Add(s);

            Collection<DataSource> ds = DataSourceManager.GetDataSourceConfigurations();
            string path = DataSourceManager.GetDataSourceConfigurationPath();
            DataSourceManager.ChangeDefaultDatasouce(OnlineDataSource,ds,path);

            if (_status != null)
                _status.Close();
            DialogResult c=SOLRIFENMessage.ShowMessage("You Have Been Switched To Online Data Source.\nPlease restart application to view online data", "SNC036", "Please Restart", 
                MessageResponseType.Information,SOLRIFENMessageBoxIcon.Information,false,"Restart","Cancel","","");
            // Restart logs the current user out of the database first; Cancel leaves the new
            // default to apply on the next launch.
            if (c == DialogResult.Yes)
            {
                StateManager.LogOutOfDB(this.UISideFunctions.CurrentUser.ID);
                Application.Restart();
            }
        }

        private bool SaveOnlineUserSettings(int userid)
        {
            try
            {
                IUserSettingManager mgr = this.UISideFunctions.Managers[typeof(IUserSettingManager).ToString()] as IUserSettingManager;
                IUserSettingManager m_mgr = mgr.CreateNewInstance();
                m_mgr.CustomDataHost = OnlineDataHost;
                Collection<IUserSetting> sm = mgr.Get(userid);
                m_mgr.Add(sm);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Offline
        /// <summary>
        /// Stores the online source and the Offline mode in the offline host, then makes the
        /// offline source the default in the configuration file. It returns false without writing
        /// anything when no online source is known.
        /// </summary>
        private bool SwitchToSyncDataSource()
        {
            ISystemSettingManager mgr = this.UISideFunctions.Managers[typeof(ISystemSettingManager).ToString()] as ISystemSettingManager;
            ISystemSettingManager m_mgr = mgr.CreateNewInstance();
            m_mgr.CustomDataHost = OfflineDataHost;

            // One setting object is filled in and added twice, first under ODS and then under
            // SyncronizationMode.
            ISystemSetting syn_settings = m_mgr.CreateConfiguration();
            //we need to save the previous data source as online source
            if (OnlineDataSource != null)
            {
                syn_settings.Title = ODS;
                syn_settings.Value = Serializer.Serialize<DataSource>(OnlineDataSource);
                syn_settings.Description = "";
                m_mgr.Add(syn_settings);
                syn_settings.Title = "SyncronizationMode";
                syn_settings.Value = Serializer.Serialize<string>(SyncMode.Offline.ToString());
                syn_settings.Description = "";
                m_mgr.Add(syn_settings);

                Collection<DataSource> cdc = DataSourceManager.GetDataSourceConfigurations();
                string p = DataSourceManager.GetDataSourceConfigurationPath();
                //We still need the online source
                OnlineDataSource = DataSourceManager.GetDataSourceConfiguration();
                DataSourceManager.ChangeDefaultDatasouce(OfflineDataSource,cdc,p);
                return true;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Switches User To offline mode
        /// </summary>
        /// <returns>true if switching is successfull, false otherwise</returns>
        public bool SwitchToOfflineMode()
        {
            // GetCabinetMaps runs first because SaveOfflineUserDetails translates the cabinet IDs
            // of rights through CabinetMap. The results of the copy steps are not checked; only
            // SwitchToSyncDataSource decides the return value.
            _status = StateManager.ShowStatus("Switching You To Offline Mode. Please Wait...");
            GetCabinetMaps();
            SaveOfflineUserDetails();
            SaveOfflineSystemSettings();
            CopyOfflineModules();
            LogOfAllOfflineUsers();
            if (_status != null)
                _status.Close();
            return SwitchToSyncDataSource();
        }

        public void SwitchToOnineMode()
        {
            SwitchToOnlineDataSource();
        }
        #region Save Info For Use Offline

        /// <summary>
        /// Copies a chosen set of users from the online host into the offline host, together with
        /// their rights and user settings. Any exception ends the copy and returns false.
        /// </summary>
        private bool SaveOfflineUserDetails()
        {
            try
            {
                if (SwitchStatusChanged != null)
                    SwitchStatusChanged(this, new SwitchStatus(0, 0, "Saving User Details..."));

                UserManager um = new UserManager();
                um.CustomDataHost = OnlineDataHost;// we need all users
                UserManager m_mgr = new UserManager();
                m_mgr.CustomDataHost = OfflineDataHost;

                UserRightManager rmgr = new UserRightManager();
                rmgr.CustomDataHost = OnlineDataHost; // we need all rights
                UserRightManager m_rmgr = new UserRightManager();
                m_rmgr.CustomDataHost = OfflineDataHost;
                // Returns an empty string when no online sync admin is configured. The check below
                // skips it when empty or when it is the current user, who is appended separately.
                string username = GetOnlineAdminUsername();
                Collection<SearchParameter> p = new Collection<SearchParameter>();
                p.Add(new SearchParameter("Username", InbuiltAccess.Admin.ToString(), ComparismType.Equal));
                if(username!=null && username!=string.Empty && username!=this.UISideFunctions.CurrentUser.Username)
                p.Add(new SearchParameter("Username", username, ComparismType.Equal));
                // The parameters are combined with Or. For example, with the stored admin "jsmith"
                // the query returns the built-in administrator and jsmith, and then the current
                // user is added.
                Collection<IUser> users = um.Get(p, SearchUsing.OR);
                users.Add(UISideFunctions.CurrentUser);
                int k = 1;
                // Home folders for copied users go under <offline path>/Cabinets/Users/<username>.
                string fpath = Path.Combine(Path.Combine(OfflineDataSource.Path, GlobalPaths.FolderNames.Cabinets.ToString()), GlobalPaths.FolderNames.Users.ToString());

                foreach (IUser u in users)
                {
                    if(SwitchStatusChanged!=null)
                        SwitchStatusChanged(this, new SwitchStatus(k++, users.Count, "Saving User " + u.Username));
                    // The online rights are read with the online ID, before Add gives the record
                    // its offline ID.
                    Collection<IUserRight> rights = rmgr.Get(u.ID);
                    IUser m_user = m_mgr.Get(u.Username);
                    string hpath = Path.Combine(fpath, u.Username);
                    // A user missing offline, or found with ID 0, is added from the online record.
                    // Add takes the user by ref, so m_user holds what Add returns, and that ID is
                    // given to the rights below.
                    if(m_user==null)
                    {
                        m_user = u;
                        m_mgr.Add(ref m_user, hpath);
                    }
                    else if(m_user.ID==0)
                    {
                        m_user = u;
                        m_mgr.Add(ref m_user,hpath);
                    }

                    Collection<IUserRight> m_rights = new Collection<IUserRight>();

                    int j = 1;
                    foreach (IUserRight r in rights)
                    {
                        if (SwitchStatusChanged != null) SwitchStatusChanged(this, new SwitchStatus(j++, rights.Count, string.Format(CultureInfo.InvariantCulture,"Saving User {0}'s rights", u.Username)));

                        IUserRight m_r = r;
                        // CabinetID 0 is copied with only the user ID changed. For other rights
                        // the online cabinet ID is translated: if cabinet 7 online has the same
                        // name as cabinet 3 offline, CabinetMap holds 7→3 and the right is saved
                        // with 3. Rights whose cabinet has no name match are skipped.
                        if (r.CabinetID == 0)
                            m_r.UserID = m_user.ID;
                        else
                        {
                            if (CabinetMap[r.CabinetID] == null)
                                continue;
                            m_r.UserID = m_user.ID;
                            m_r.CabinetID = (int)CabinetMap[m_r.CabinetID];
                        }

                        m_rights.Add(m_r);
                    }
                    // All translated rights for one user are written in a single call.
                    m_rmgr.Add(ref m_rights);

                    this.SaveOfflineUserSettings(u);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// builds a map of cabinet IDs between the offline and online hosts
        /// </summary>
        internal void GetCabinetMaps()
        {
            // The map is rebuilt from scratch on every call, so cabinets renamed or added since
            // the last call are picked up.
            if(this.CabinetMap==null)
                CabinetMap=new Hashtable();
            else
                CabinetMap.Clear();

            CabinetManager cm_off = new CabinetManager();
            CabinetManager cm_on = new CabinetManager();
            cm_off.CustomDataHost = this.OfflineDataHost;
            cm_on.CustomDataHost = this.OnlineDataHost;

            // Both cabinet lists are fetched once and compared pairwise by name, so the cost is
            // the product of the two counts.
            Collection<ICabinet> cabinets_on = cm_on.GetAll(false, false);

            Collection<ICabinet> cabinets_off = cm_off.GetAll(false, false);

            foreach (ICabinet c_off in cabinets_off)
            {
                foreach (ICabinet c_on in cabinets_on)
                {
                    if (c_on.Name == c_off.Name)
                    {
                        try
                        {
                            // Hashtable.Add throws on a duplicate key, and the empty catch ignores
                            // it. When names repeat, the first pair found for a key stays in the
                            // map.
                            if (Mode == SyncMode.Offline)
                                CabinetMap.Add(c_off.ID, c_on.ID);
                            else
                                CabinetMap.Add(c_on.ID, c_off.ID);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies every system setting from the registered manager, which uses the host currently
        /// in use, into the offline host; on failure it returns false.
        /// </summary>
        private bool SaveOfflineSystemSettings()
        {
            try
            {
                if (SwitchStatusChanged != null)
                    this.SwitchStatusChanged(this, new SwitchStatus(0, 0, "Saving System Settings..."));

                ISystemSettingManager mgr = this.UISideFunctions.Managers[typeof(ISystemSettingManager).ToString()] as ISystemSettingManager;
                ISystemSettingManager m_mgr = mgr.CreateNewInstance();
                m_mgr.CustomDataHost = OfflineDataHost;

                Collection<ISystemSetting> sm = mgr.GetAll();
                m_mgr.Add(sm);

                if (this.SwitchStatusChanged != null)
                    this.SwitchStatusChanged(this, new SwitchStatus(0, 0, "Sysem Settings Saved..."));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies one user's settings, looked up by that user's ID through the registered manager,
        /// into the offline host. The final progress value of 10 of 10 marks this step as complete.
        /// </summary>
        private bool SaveOfflineUserSettings(IUser user)
        {
            try
            {
                if (SwitchStatusChanged != null)
                    this.SwitchStatusChanged(this, new SwitchStatus(0, 0, string.Format(CultureInfo.InvariantCulture,"Saving {0}'s Settings...",user.Username)));

                IUserSettingManager mgr = this.UISideFunctions.Managers[typeof(IUserSettingManager).ToString()] as IUserSettingManager;
                IUserSettingManager m_mgr = mgr.CreateNewInstance();
                m_mgr.CustomDataHost = OfflineDataHost;

                Collection<IUserSetting> ss = mgr.Get(user.ID);
                m_mgr.Add(ss);

                if (SwitchStatusChanged != null)
                    SwitchStatusChanged(this, new SwitchStatus(10, 10, string.Format(CultureInfo.InvariantCulture,"{0}'s Settings Saved...",user.Username)));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// this is to make sure that when offline, you have all the updates from the host 
        /// </summary>
        private void CopyOfflineModules()
        {
            try
            {
                if (SwitchStatusChanged != null)
                    this.SwitchStatusChanged(this, new SwitchStatus(0, 0, "Copying/Updating Modules..."));

                string[] fpath = Directory.GetFiles(UISideFunctions.GlobalPaths.OtherPluginPath);
                for (int i = 0; i < fpath.Length; i++)
                {
                    // Progress runs from 0 to Length-1; with three files it reports 0/2, 1/2 and
                    // 2/2.
                    if (SwitchStatusChanged != null)
                        this.SwitchStatusChanged(this, new SwitchStatus(i, fpath.Length - 1, string.Format(CultureInfo.InvariantCulture,"Processing Module {0}...", fpath[i])));

                    File.Copy(fpath[i], Path.Combine(FileSystem.CreateFolder(Path.Combine(OfflineDataSource.Path, "Modules")),
                        Path.GetFileName(fpath[i])), true);                
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// This is important in ensuring that users are logged out when working offline
        /// </summary>
        private void LogOfAllOfflineUsers()
        {
            ISystemSettingManager mgr = new SystemSettingManager();
            mgr.CustomDataHost = OfflineDataHost;

            int count = new UserManager().GetAll().Count;

            for (int i = 0; i < count; i++)
            {
                mgr.Delete(SystemSettingTitles.LastEditTime.ToString()+i);
                mgr.Delete(SystemSettingTitles.CurrentUser.ToString()+i);
                mgr.Delete(SystemSettingTitles.UserSession.ToString()+i);
                mgr.Delete(SystemSettingTitles.LastIPAddress.ToString()+i);
            }
        }

        /// <summary>
        /// used to set up last date of sync for proper proceesing of schedule
        /// </summary>
      
        public void SaveLastSyncDate()
        {
            ISystemSettingManager mgr = new SystemSettingManager();
            mgr.CustomDataHost = this.OfflineDataHost;
            ISystemSetting s = new SystemSetting(LSD, Serializer.Serialize<DateTime>(DateTime.Now), "Last Sycronization Date");
            mgr.Add(s);
            
        }

     
        /// <summary>
        /// Expects SaveLastSyncDate to have run against the same offline host; there is no fallback
        /// when the setting is absent.
        /// </summary>
        public DateTime GetLastSyncDate()
        {
            ISystemSettingManager mgr = new SystemSettingManager();
            mgr.CustomDataHost = this.OfflineDataHost;
            ISystemSetting s = mgr.Get(LSD);
            DateTime d = Serializer.Deserialize<DateTime>((byte[])s.Value);
            return d;
        }

        /// <summary>
        /// Reads the online sync admin's username through the registered system setting manager; it
        /// returns an empty string when that setting is not stored.
        /// </summary>
        private string GetOnlineAdminUsername()
        {
            string username = "";
            ISystemSettingManager mgr = this.UISideFunctions.Managers[typeof(ISystemSettingManager).ToString()] as ISystemSettingManager;
            ISystemSetting onlinesync_admin = mgr.Get(SystemSettingTitles.OnlineSyncAdmin.ToString());
            if (onlinesync_admin != null)
                username = Serializer.Deserialize<string>((byte[])onlinesync_admin.Value);
            return username;
        }
        #endregion
        #endregion
        #endregion

        #region IPlugin Members

        /// <summary>
        /// Builds a new properties object on every read. HasUI is false because the plugin works
        /// only through the toolbar button it adds.
        /// </summary>
        public PluginProperties PluginProperties
        {
#pragma warning disable 162
            get { return new PluginProperties 
            { 
                Name = ProductSettings.ProductName+" Syncronizer - Background Service", 
                Description = "Data Syncronization Tool",
                Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version, 
                Link = ProductSettings.ProductPluginURL, 
                Author = ProductSettings.ProductCompany, 
                Image = Properties.Resources.syncro, 
                Type = PluginType.MDI, 
                HasUI = false, 
                MenuText = "", 
                PassKey=SuperCryptor.Encrypt("PASS_KEY_PLACEHOLDER","PASS_KEY_SECRET_PLACEHOLDER"),
                GroupID="{12CE5138-0D14-4ac8-9B4D-8E0BF3CDD815}",
                GroupName="Syncronization"
            };
            }
            #pragma warning restore 162 
            
        }
        /// <summary>
        /// Only this class can read the value; the host sets it.
        /// </summary>
        public string HostStartupPath
        {
            private get;
            set;
        }
        public string UniqueID
        {
            get { return "{35F11FFA-F76E-47a2-9785-302453EFC634}"; }
        }

        /// <summary>
        /// Returns a new set on each read, listing all four product types.
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
#pragma warning disable 162
            get { HashSet<ProductType> h = new HashSet<ProductType>();
            h.Add(ProductType.Community);
            h.Add(ProductType.Standard);
            h.Add(ProductType.Professional);
            h.Add(ProductType.Enterprise);
            return h;
            }
 #pragma warning restore 162
        }
        #endregion

        #region IPluginUIFunctions Members

        public DMSUIFunctionalities UISideFunctions { get; set; }

        /// <summary>
        /// Initialize runs on a worker thread. The MDI window is passed as the worker argument and
        /// handed back as the result, so the completed handler can add controls to it.
        /// </summary>
        public void Integrate(IMDIWithToolStrip mdi)
        {
            BackgroundWorker _integration_worker = new BackgroundWorker();
            _integration_worker.DoWork+=new DoWorkEventHandler(_integration_worker_DoWork);
            _integration_worker.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            _integration_worker.RunWorkerAsync(mdi);
        }

        public void Integrate(IMDIWithRibbon mdi)
        {
            this.MDI = (Form)mdi;
            BackgroundWorker _integration_worker = new BackgroundWorker();
            _integration_worker.DoWork += new DoWorkEventHandler(_integration_worker_DoWork);
            _integration_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            _integration_worker.RunWorkerAsync(mdi);
        }
        #endregion

        void _integration_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The toolbar and status items are added only when an offline data source was found;
            // without one the plugin shows nothing.
            IMDIWithToolStrip mdi = e.Result as IMDIWithToolStrip;
            if (mdi != null)
            {
                if (SyncHostExist)
                {
                    //we need the items
                    mdi.ToolStrip.Items.AddRange(CreateToolItems());
                    // Inserting at position 4 requires the status strip to already hold at least
                    // four items; otherwise Insert throws.
                    mdi.StatusStrip.Items.Insert(4, new ToolStripLabel(Mode == SyncMode.Offline ? Properties.Resources.offline : Properties.Resources.online));
                }
            }
        }

        void _integration_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Initialize();
            e.Result = e.Argument;
        }

        #region Menu Items
        /// <summary>
        /// Returns a one-element array for AddRange. The button offers the opposite mode: when
        /// online it reads "Go Offline" with the go_offline image, when offline it reads "Go
        /// Online" with the go_online image.
        /// </summary>
        private ToolStripItem[] CreateToolItems()
        {
            ToolStripItem[] it = new ToolStripItem[1];
            ToolStripButton item4=new ToolStripButton(string.Format(CultureInfo.InvariantCulture,"Go {0}", Mode == SyncMode.Online ? "Offline" : "Online"), Mode == SyncMode.Offline ? Properties.Resources.go_online : Properties.Resources.go_offline, new EventHandler(_item1_Click));
            item4.DisplayStyle = SettingManager.ToolStripItemDisplayStyle;
            item4.Alignment = ToolStripItemAlignment.Right;
            it[0] = item4;
            return it;
        }


        private void _item3_Click(object sender, EventArgs e)
        {
            Syncronizer f = new Syncronizer();
            (f as IDMSUIFunctions).UISideFunctions = UISideFunctions;
            (f as IPlugin).HostStartupPath = HostStartupPath;
            f.MdiParent = MDI;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Show();
        }
        private void _item1_Click(object sender, EventArgs e)
        {
            DialogResult res=DialogResult.None;
            // The confirmation appears only when StateManager allows message SNC032. Otherwise res
            // stays None, and only an explicit No cancels the switch.
            if (StateManager.ShowMessage("SNC032"))
            {
                res = SOLRIFENMessage.ShowMessage(string.Format(CultureInfo.InvariantCulture,"Are you sure you want to switch to {1} Mode?", ProductSettings.ProductName, Mode == SyncMode.Online ? "Offline" : "Online"), "SNC032", "Please Restart",
                    MessageResponseType.YesNo, true);
            }

            if (res == DialogResult.No)
                return;

            // Going offline copies data and prompts a restart without a database logout. Going
            // online delegates to SwitchToOnlineDataSource, which shows its own prompt and logs
            // the user out before restarting.
            if (Mode == SyncMode.Online)
            {
                bool done = SwitchToOfflineMode();
                if (done)
                {
                    res = SOLRIFENMessage.ShowMessage(string.Format(CultureInfo.InvariantCulture,"You Have Been Switched To Offline Mode.\nPlease restart {0} now.", ProductSettings.ProductName), "SNC035", "Please Restart",
                        MessageResponseType.Information, false, "Restart", "Cancel", "", "");
                    if (res == DialogResult.Yes)
                    {
                        Application.Restart();
                    }
                }
                else
                    SOLRIFENMessage.ShowMessage("Could not switch Offline Mode.\nPlease re-launch Syncronizer to rectify the problem", "SNC037", "Please Re-Launch",
                        MessageResponseType.Error, false);
            }
            else
            {
                SwitchToOnineMode();
            }
        }
        #endregion
    }
}
