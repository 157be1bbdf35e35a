/*
 * Adds legacy-migration behaviour to the host's windows. At startup a background worker checks the
 * plugin's tables (installing them when missing), and once they check out it adds a right-aligned toolbar button to the
 * tool-strip MDI window. When the host passes in a search result form, the plugin hides that
 * form's own open items, inserts look-alikes in their place, and sends list double-clicks to
 * Cabinet_Document_Open_In_Workspace. That handler uses DocumentMapManager to move a document that
 * still has a legacy map row into its cabinet folder and deletes the row. It then clicks the
 * hidden original item so the host opens the document as it normally would.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SOLRIFEN.Shared;
using System.Windows.Forms;
using SOLRIFEN.Core;
using System.Data.Common;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Globalization;
using SOLRIFEN.Components;
using System.Diagnostics;

namespace SOLRIFEN.Legacy
{
    /// <summary>
    /// Legacy Tool Manager
    /// </summary>
    public class LegacyBackgroundWorker : IPlugin, IDMSUIFunctions, IIntegrateMDIWithoutRibbon, IIntegrateMDIWithRibbon, IFormIntercepter
    {
        #region Variables

        /// <summary>
        /// Toolbar button that is added to the tool-strip MDI only after the table check has
        /// passed.
        /// </summary>
        private ToolStripItem _legacy_menu;
        private Form MDI;

        /// <summary>
        /// The host's original open button of the last form set up, the second tool-strip item.
        /// The double-click path finds the button of the list's own form instead.
        /// </summary>
        private ToolStripItem OpenButton;

        private ISettingManager _setting_mgr;
        private ISettingManager SettingManager
        {
            get { return _setting_mgr; }
            set { _setting_mgr = value; }
        }

        private IStateManager _state_manager;
        private IStateManager StateManager
        {
            get { return _state_manager; }
            set { _state_manager = value; }
        }

        private IFormSetupManager _formsetupmanager;
        private IFormSetupManager FormSetupManager
        {
            get { return _formsetupmanager; }
            set { _formsetupmanager = value; }
        }

        /// <summary>
        /// Set by CheckTables on the worker thread. It stays false until that worker has run, and
        /// it gates the toolbar button.
        /// </summary>
        private bool _systemsetup = false;
        internal bool SystemSetup
        {
            get { return _systemsetup; }
            private set { _systemsetup = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Looks each manager up by the full type name of its interface. The cast leaves a field
        /// null when the registered object does not implement that interface. UISideFunctions must
        /// already be assigned.
        /// </summary>
        private void InitializeManagers()
        {
            StateManager = this.UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;
            SettingManager = this.UISideFunctions.Managers[typeof(ISettingManager).ToString()] as ISettingManager;
            FormSetupManager = this.UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;
        }

        /// <summary>
        /// Sets up a given search result form
        /// </summary>
        /// <param name="form">Form containing ISearchResultForm</param>
        private void SetupSearchResultForm(Form form, ISearchResultForm searchResultForm)
        {
            // SettingManager is needed below for the display style of the new buttons, so the
            // managers are looked up first.
            InitializeManagers();
            ContextMenuStrip contextmenu = searchResultForm.ContextMenu;
            ToolStrip menu = searchResultForm.ToolStrip;

            #region Toolbar
            if (menu == null)
                return;
            // The tool strip must have at least two items and the context menu at least four. The
            // originals are hidden rather than removed because the open handler later shows each
            // one, clicks it and hides it again.
            menu.Items[0].Visible = false;
            menu.Items[1].Visible = false;
            contextmenu.Items[2].Visible = false;
            contextmenu.Items[3].Visible = false;

            // Captured before the replacements are inserted. The inserts push the originals down
            // to indices 2 and 3.
            this.OpenButton = menu.Items[1];
            // The first tool-strip item's Tag holds the result list view. The open handler also
            // expects each tagged original item's Tag to be that list view.
            ListView listview = menu.Items[0].Tag as ListView;
            // Suppresses the list view's existing double-click handler, which is named by string.
            // This keeps the host's own open from running alongside the replacement handler.
            new EventSuppressor(listview, "_listview_doubleclick").Suppress();
            listview.DoubleClick += new EventHandler(Cabinet_Document_Open_In_Workspace);

            // Each replacement stores in its Tag the original item it stands in for. The open
            // handler follows that Tag to find which hidden item to click and which list view to
            // read.
            ToolStripButton tsb_open_in_new_tab = new ToolStripButton("", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__tab", SOLRIFEN.Shared.General.__16x16], new EventHandler(Cabinet_Document_Open_In_Workspace));
            tsb_open_in_new_tab.ToolTipText = "Open In New Tab";
            tsb_open_in_new_tab.Text = "Open In New Tab";
            tsb_open_in_new_tab.Tag = menu.Items[0];
            tsb_open_in_new_tab.Name = "_tsb_open_in_new_tab_leg";
            tsb_open_in_new_tab.DisplayStyle = this.SettingManager.ToolStripItemDisplayStyle;

            ToolStripButton tsb_open = new ToolStripButton("", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__open", SOLRIFEN.Shared.General.__16x16], new EventHandler(Cabinet_Document_Open_In_Workspace));
            tsb_open.ToolTipText = "Open Record";
            tsb_open.Text = "Open Record";
            tsb_open.Tag = menu.Items[1];
            tsb_open.Name = "_tsb_open_leg";
            tsb_open.DisplayStyle = this.SettingManager.ToolStripItemDisplayStyle;

            // The context-menu replacements are tagged with the original menu items at indices 2
            // and 3, which are captured before the inserts shift them.
            ToolStripMenuItem mnu_open_in_new_tab = new ToolStripMenuItem("Open In New Tab", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__tab", SOLRIFEN.Shared.General.__16x16], new EventHandler(Cabinet_Document_Open_In_Workspace));
            mnu_open_in_new_tab.Tag = contextmenu.Items[2];
            mnu_open_in_new_tab.Name = "_mnu_open_in_new_tab_leg";

            ToolStripMenuItem mnu_open = new ToolStripMenuItem("Open", CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__open", SOLRIFEN.Shared.General.__16x16], new EventHandler(Cabinet_Document_Open_In_Workspace));
            mnu_open.Tag = contextmenu.Items[3];
            mnu_open.Name = "_mnu_open_leg";

            // Inserting at the same indices puts each replacement where its hidden original was.
            contextmenu.Items.Insert(2, mnu_open_in_new_tab);
            contextmenu.Items.Insert(3, mnu_open);
            menu.Items.Insert(0, tsb_open_in_new_tab);
            menu.Items.Insert(1, tsb_open);
            #endregion

            
        }

        /// <summary>
        /// Table definitions come from an XML resource. The result is stored in SystemSetup, which
        /// the completion handler reads later.
        /// </summary>
        internal bool CheckTables()
        {
            Collection<SOLRIFENTable> tables = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)SOLRIFEN.Legacy.Properties.Resources.Tables);
            SystemSetup = SOLRIFENTableManager.CheckTables(tables);
            return SystemSetup;
        }

        internal bool InstallSystemTables()
        {
            // Reads the same resource as CheckTables, so the tables created are the ones the check
            // looks for.
            Collection<SOLRIFENTable> tables = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)SOLRIFEN.Legacy.Properties.Resources.Tables);
            return SOLRIFENTableManager.CreateTables(tables, true);
        }

        /// <summary>
        /// Hooks up an event to the toolstripbutton
        /// </summary>
        /// <returns></returns>
        private ToolStripButton CreateWorkflowButton()
        {
            // Builds a right-aligned button that takes its display style from SettingManager, so
            // the managers must already be set.
            ToolStripButton button = new ToolStripButton(string.Format(CultureInfo.InvariantCulture, "Legacy Tool"));

            button.ToolTipText = button.Text;
            button.Image = SOLRIFEN.Legacy.Properties.Resources.legacy.ToBitmap();
            button.DisplayStyle = this.SettingManager.ToolStripItemDisplayStyle;
            button.Alignment = ToolStripItemAlignment.Right;
            button.Click += new EventHandler(_tsb_legacy_button_Click);
            return button;
        }
        #endregion

        #region IPlugin Members

        public PluginProperties PluginProperties
        {
            get
            {
                // A new instance is built on each read.
                PluginProperties properties = new PluginProperties();

                // The product name is joined to the suffix with no separator.
                properties.Name = ProductSettings.ProductName + "Legacy - Background Process Manager";
                properties.Description = "Processes Legacy Data";
                properties.Version = Assembly.GetExecutingAssembly().GetName().Version;
                properties.Link = ProductSettings.ProductPluginURL;
                properties.Author = ProductSettings.ProductCompany;
                properties.Image = SOLRIFEN.Legacy.Properties.Resources.legacy;
                // Registers the plugin as a UI-function plugin with no UI of its own, which is why
                // MenuText is empty.
                properties.Type = PluginType.Interface;
                properties.HasUI = false;
                properties.MenuText = "";
                properties.PassKey = SOLRIFEN.Shared.Security.SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER", "SECRET_PLACEHOLDER");
                properties.GroupID = "{32BEFB78-8F24-47F4-A48C-72DC314CA84A}";
                properties.GroupName = "Legacy";
                return properties;
            }
        }

        private string _startup_path;
        public string HostStartupPath
        {
            // Only the setter is public, so the host can supply the path but not read it back
            // through this plugin.
            private get { return _startup_path; }
            set { _startup_path = value; }
        }

        #endregion

        #region IGenericPlugin Members

        /// <summary>
        /// Unique ID of this Plugin
        /// </summary>
        public string UniqueID
        {
            get { return "{CA634085-3BB7-46A9-9949-A22740678B60}"; }
        }


        /// <summary>
        /// Products which this plugin will support
        /// </summary>
        public HashSet<ProductType> SupportedProducts
        {
            get
            {
                // A new set is built on every read.
                HashSet<ProductType> hash = new HashSet<ProductType>();
                hash.Add(ProductType.PersonnelManagement);
                hash.Add(ProductType.DynamicHospitalManagement);
                hash.Add(ProductType.BillingManagementSystem);
                hash.Add(ProductType.PharmacyManagementSystem);
                hash.Add(ProductType.DocumentManagementSystem);
                hash.Add(ProductType.DynamicMedicalPracticeManagementSystem);
                return hash;
            }
        }

        private DMSUIFunctionalities _uifunctions;
        /// <summary>
        /// The host must assign this before Integrate or SetupForm runs, because InitializeManagers
        /// reads its Managers.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions
        {
            get { return _uifunctions; }
            set { _uifunctions = value; }
        }
        #endregion

        #region IIntegrateMDIWithoutRibbon Members
        public void Integrate(IMDIWithToolStrip mdi)
        {
            // The table check runs off the UI thread. The mdi is passed as the argument and
            // returned as the Result, so the completion handler can add the button once the worker
            // finishes.
            BackgroundWorker integration_worker = new BackgroundWorker();
            integration_worker.DoWork += new DoWorkEventHandler(_integration_worker_DoWork);
            integration_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            integration_worker.RunWorkerAsync(mdi);
        }

        public void Integrate(IMDIWithRibbon mdi)
        {
            // Stores the ribbon window as a Form; the cast gives null if it is not a Form.
            this.MDI = mdi as Form;
            BackgroundWorker integration_worker = new BackgroundWorker();
            integration_worker.DoWork += new DoWorkEventHandler(_integration_worker_DoWork);
            integration_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_integration_worker_RunWorkerCompleted);
            integration_worker.RunWorkerAsync(mdi);
        }

        public void SetupForm(Form form)
        {
            // Only search result forms get changed; the other casts are computed but not used.
            ISeachForm searchform = form as ISeachForm;
            ISearchResultForm resultform = form as ISearchResultForm;
            IDocumentViewerForm viewform = form as IDocumentViewerForm;
            ISaveForm saveform = form as ISaveForm;

            if (resultform != null) this.SetupSearchResultForm(form, resultform);
        }

        private void _tsb_legacy_button_Click(object sender, EventArgs e)
        {
            // Finds the hosting form only when the item sits on a strip.
            ToolStripItem item = sender as ToolStripItem;
            Form owner_form = null;

            if (item.Owner != null)
                owner_form = item.Owner.FindForm();
        }


        private void _integration_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result holds the mdi that DoWork passed through. Reading Result throws if DoWork
            // threw, which BackgroundWorker does by design.
            IMDIWithToolStrip mdi = e.Result as IMDIWithToolStrip;
            IMDIWithRibbon mdis = e.Result as IMDIWithRibbon;

            if (mdi != null)
            {
                // CheckTables has already run in DoWork, so the button appears only when the
                // tables check out.
                if (this.SystemSetup)
                {
                    this._legacy_menu = CreateWorkflowButton();
                    mdi.ToolStrip.Items.Add(this._legacy_menu);
                }
            }

            if (mdis != null)
            {
            }

        }

        private void _integration_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The managers are set here because CreateWorkflowButton later reads SettingManager.
            // Tables that are missing are installed, and SystemSetup then tells whether that worked.
            InitializeManagers();
            if (!CheckTables())
                SystemSetup = InstallSystemTables();
            e.Result = e.Argument;
        }
        #endregion

        #region IDMSUIFunctions Members

        public void Cabinet_Document_Open_In_Workspace(object sender, EventArgs e)
        {
            // The handler has two entry points: a double-click, where the sender is the list view,
            // and a replacement button or menu item, where the sender is the item.
            ListView listview = sender as ListView;
            ToolStripItem item = null;
            ToolStripItem button = null;

            if (null != listview)
            {
                // For a double-click, the original open button of the list's own form is the one
                // clicked, found through its look-alike's Tag.
                button = ((ISearchResultForm)listview.FindForm()).ToolStrip.Items["_tsb_open_leg"].Tag as ToolStripItem;
            }
            else
            {
                // For an item, its Tag leads to the hidden original, and that original's Tag leads
                // to the list view.
                item = sender as ToolStripItem;
                button = item.Tag as ToolStripItem;
                listview = button.Tag as ListView;
            }

            DocumentMapManager dmm = new DocumentMapManager();
            dmm.UISideFunctions = this.UISideFunctions;
            // Nothing happens when no row is selected, and only the first selected row is processed.
            if (listview.SelectedItems.Count == 0)
                return;
            SlimDocument file = listview.SelectedItems[0].Tag as SlimDocument;
            DocumentMap map = dmm.Get(file.ID);

            // A map row means the document is still in the legacy store. It is moved into its
            // cabinet and the row is deleted, so the next open skips this step. Documents without
            // a map go straight to the host's open.
            if (null != map)
            {
                string tempfilename = "";
                Collection<string> tempfiles = new Collection<string>();

                // GetTempFile looks the map up again by the same ID.
                dmm.GetTempFile(file.ID, out tempfilename, out tempfiles);
                dmm.CopyOver(file.ID, map.Cabinet, tempfilename, tempfiles);
                dmm.Delete(file.ID);
            }
            // PerformClick does nothing on an item that is not available, so the original is shown
            // just for the click and then hidden again.
            button.Visible = true;
            button.PerformClick();
            button.Visible = false;
        }

        #endregion
    }
}
