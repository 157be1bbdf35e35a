/*
 * The main window: an MDI window with menus, tool strip and status strip that the plug-ins join.
 * Each plug-in gets the session's UI-side functions and, where it asks, this window as its main
 * controller; each IIntegrateMDIWithoutRibbon is integrated; each IPluginWithUI gets a Modules item
 * opening a new instance of it; a plug-in's in-tray refresh reaches the open workspaces. The
 * workspace (IMainController) is opened from here.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN
{
    public class MainWindow : Form, IMDIWithToolStrip, IMainController
    {
        public MainWindow(DMSUIFunctionalities ui)
        {
            Session.Current = ui;
            Text = ProductSettings.ProductTitle;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1200, 900);
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = MainMenu;
            MainMenu.MdiWindowListItem = WindowsMenu;
            MainMenu.Items.AddRange(new ToolStripItem[] { FileMenu, ToolsMenu, ModulesMenu, WindowsMenu, HelpMenu });
            FileMenu.DropDownItems.Add("Workspace", null, delegate { LaunchWorkspace(); });
            FileMenu.DropDownItems.Add(CabinetMenu(new ToolStripMenuItem("Search"), cabinet => Session.Show(new SearchResultForm(cabinet, new Collection<SearchParameter>()), this)));
            FileMenu.DropDownItems.Add(new ToolStripSeparator());
            FileMenu.DropDownItems.Add("Exit", null, delegate { Close(); });
            // The legacy forms have no plug-in class: found by name in SOLRIFEN.Legacy.dll.
            ToolsMenu.DropDownItems.Add("Import", null, delegate { ShowLegacy("Import"); });
            ToolsMenu.DropDownItems.Add("Migrate", null, delegate { ShowLegacy("MigrateManager"); });
            ToolsMenu.DropDownItems.Add(CabinetMenu(new ToolStripMenuItem("Legacy Search"), cabinet => ShowLegacy("Search", cabinet)));
            WindowsMenu.DropDownItems.Add("Cascade", null, delegate { LayoutMdi(MdiLayout.Cascade); });
            WindowsMenu.DropDownItems.Add("Tile Horizontal", null, delegate { LayoutMdi(MdiLayout.TileHorizontal); });
            WindowsMenu.DropDownItems.Add("Tile Vertical", null, delegate { LayoutMdi(MdiLayout.TileVertical); });
            HelpMenu.DropDownItems.Add("About", null, delegate { SOLRIFENMessage.ShowMessage(ProductSettings.ProductTitle + " " + Assembly.GetExecutingAssembly().GetName().Version, "", "About"); });
            ToolStrip.Items.Add("Workspace", null, delegate { LaunchWorkspace(); });
            // Four items: plug-ins insert theirs at position 4.
            StatusStrip.Items.Add("User: " + ui.CurrentUser);
            StatusStrip.Items.Add("Data source: " + (ui.CurrentDataSource == null ? "" : ui.CurrentDataSource.Alias));
            StatusStrip.Items.Add("Database: " + (ui.CurrentDataSource == null ? "" : ui.CurrentDataSource.Database));
            StatusStrip.Items.Add(ProductSettings.ProductTitle);
            Controls.AddRange(new Control[] { ToolStrip, MainMenu, StatusStrip });
            foreach (IPlugin plugin in ui.CurrentPlugins)
                Plug(plugin);
        }

        public ToolStrip ToolStrip { get; } = new ToolStrip();
        public StatusStrip StatusStrip { get; } = new StatusStrip();
        public MenuStrip MainMenu { get; } = new MenuStrip();
        public ToolStripMenuItem FileMenu { get; } = new ToolStripMenuItem("&File");
        /// <summary>No part adds to the View menu, so the menu strip leaves it out.</summary>
        public ToolStripMenuItem ViewMenu { get; } = new ToolStripMenuItem("&View");
        public ToolStripMenuItem ToolsMenu { get; } = new ToolStripMenuItem("&Tools");
        public ToolStripMenuItem ModulesMenu { get; } = new ToolStripMenuItem("&Modules");
        public ToolStripMenuItem WindowsMenu { get; } = new ToolStripMenuItem("&Windows");
        public ToolStripMenuItem HelpMenu { get; } = new ToolStripMenuItem("&Help");

        /// <summary>Sets the plug-in going; a plug-in that fails is logged and left out.</summary>
        private void Plug(IPlugin plugin)
        {
            try
            {
                if (plugin is IDMSUIFunctions)
                    ((IDMSUIFunctions)plugin).UISideFunctions = Session.Current;
                if (plugin is IRequierMainController)
                    ((IRequierMainController)plugin).MainController = this;
                if (plugin is IIntegrateMDIWithoutRibbon)
                    ((IIntegrateMDIWithoutRibbon)plugin).Integrate(this);
                if (plugin is INotifyIntrayRefresh)
                    ((INotifyIntrayRefresh)plugin).NotifyIntrayRefresh += RefreshTrays;
                if (plugin is IPluginWithUI && !(plugin is IDataHost))
                {
                    PluginProperties properties = plugin.PluginProperties;
                    ModulesMenu.DropDownItems.Add(string.IsNullOrEmpty(properties.MenuText) ? properties.Name : properties.MenuText, null, delegate { Open((IPluginWithUI)plugin); });
                }
            }
            catch (Exception err)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), err, DateTime.Now);
            }
        }

        /// <summary>Opens a new instance of the plug-in as an MDI child.</summary>
        private void Open(IPluginWithUI plugin)
        {
            object instance = plugin.CreateInstance();
            if (instance is IRequierMainController)
                ((IRequierMainController)instance).MainController = this;
            if (instance is INotifyIntrayRefresh)
                ((INotifyIntrayRefresh)instance).NotifyIntrayRefresh += RefreshTrays;
            if (instance is Form)
                Session.Show((Form)instance, this);
        }

        /// <summary>A plug-in changed the in-tray: the open workspaces list it again.</summary>
        private void RefreshTrays(object sender)
        {
            foreach (Form child in MdiChildren)
                if (child is Workspace)
                    ((Workspace)child).RefreshTrays();
        }

        private void ShowLegacy(string name, params object[] args)
        {
            Type type = Type.GetType("SOLRIFEN.Legacy." + name + ", SOLRIFEN.Legacy");
            if (type == null)
                SOLRIFENMessage.ShowMessage("SOLRIFEN.Legacy.dll is not in the program's folder.", "", name);
            else
                Session.Show((Form)Activator.CreateInstance(type, args), this);
        }

        public IScanWindow LaunchWorkspace()
        {
            Workspace workspace = new Workspace();
            Session.Show(workspace, this);
            return workspace;
        }

        /// <summary>Opens the workspace and scans once the caller has hooked its events.</summary>
        public IScanWindow LaunchWorkspaceWithScan()
        {
            Workspace workspace = (Workspace)LaunchWorkspace();
            workspace.BeginInvoke((MethodInvoker)workspace.Scan);
            return workspace;
        }

        /// <summary>Gives the item one sub-item per cabinet the user may see (read when opened), each calling open.</summary>
        public static T CabinetMenu<T>(T item, Action<ICabinet> open) where T : ToolStripDropDownItem
        {
            item.DropDownItems.Add("(no cabinet)");
            item.DropDownOpening += delegate
            {
                item.DropDownItems.Clear();
                foreach (ICabinet cabinet in new CabinetManager().GetAll(true))
                    if (CoreSingletonManager.CoreSecurity.HasPermission(CoreSingletonManager.CoreSecurity.ViewCabinet, cabinet.ID))
                        item.DropDownItems.Add(cabinet.DisplayName, null, delegate { open(cabinet); });
                if (item.DropDownItems.Count == 0)
                    item.DropDownItems.Add("(no cabinet)");
            };
            return item;
        }
    }
}
