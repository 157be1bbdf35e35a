/*
 * The session every program of the product starts with: the data source configuration, its data
 * host, the system tables, the managers and the plug-ins of the program's folder, and the login.
 * SOLRIFEN.exe and the stand-alone programs call Start; the host's forms are shown through Show,
 * which hands them to every IFormIntercepter first.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN
{
    public static class Session
    {
        /// <summary>The UI-side functions of the running session, handed to every plug-in and host form.</summary>
        public static DMSUIFunctionalities Current { get; set; }

        /// <summary>
        /// Connects to the default data source, logs a user in and returns the session's UI-side
        /// functions (also Current); null when there is no working data source or the login is
        /// cancelled.
        /// </summary>
        public static DMSUIFunctionalities Start()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            DataSource source = DataSourceManager.GetDataSourceConfiguration();
            if (source == null || Connect(source, folder) == null)
            {
                SOLRIFENMessage.ShowMessage("The data source in " + DataSourceManager.GetDataSourceConfigurationPath() + " can't be reached.",
                    "SES01", ProductSettings.ProductName, MessageResponseType.OK, SOLRIFENMessageBoxIcon.Error);
                return null;
            }
            Hashtable managers = CreateManagers();
            bool loggedin = false;
            ((IStateManager)managers[typeof(IStateManager).ToString()]).LogInToDB(ref loggedin);
            if (!loggedin)
                return null;
            Current = new DMSUIFunctionalities(source, CoreSingletonManager.CoreGlobals.Current_Host, LoadPlugins(folder),
                CoreSingletonManager.CoreGlobals.Current_User, managers, CoreSingletonManager.CoreGlobals.Paths);
            return Current;
        }

        /// <summary>
        /// Loads the source's data host from the folder (its database made when it can't be
        /// reached), sets the program-wide globals and sets up the system tables when missing.
        /// </summary>
        public static IDataHost Connect(DataSource source, string folder)
        {
            IDataHost host = CoreSingletonManager.CoreGlobals.LoadDataHost(folder, source.UniqueID, new DataHostAuthentication(source));
            if (host == null || (host.TestConnection().Result != ResultType.Success && host.SetupHost().Result != ResultType.Success))
                return null;
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(source.Path));
            FileSystem.CreateFolder(CoreSingletonManager.CoreGlobals.Paths.OtherPluginPath); // Modules, where the updater looks for the source's plug-ins
            CoreSingletonManager.CoreGlobals.Current_Resource_Manager = new ResourceManager();
            return SOLRIFENTableManager.SetupSystemTables() ? host : null;
        }

        /// <summary>One of each Core manager under the name of its Shared interface, and the host's UI managers.</summary>
        public static Hashtable CreateManagers()
        {
            Hashtable managers = new Hashtable();
            foreach (Type type in typeof(CabinetManager).Assembly.GetExportedTypes())
                if (type.IsClass && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                    foreach (Type face in type.GetInterfaces())
                        if (face.Namespace == "SOLRIFEN.Shared" && face.Name.EndsWith("Manager", StringComparison.Ordinal))
                            managers[face.ToString()] = Activator.CreateInstance(type);
            managers[typeof(IStateManager).ToString()] = new StateManager();
            managers[typeof(IResourceManager).ToString()] = CoreSingletonManager.CoreGlobals.Current_Resource_Manager;
            managers[typeof(ISettingManager).ToString()] = new SettingManager();
            managers[typeof(IFormSetupManager).ToString()] = new FormSetupManager();
            managers[typeof(ICommonDialog).ToString()] = new CommonDialog();
            managers[typeof(IFileMergeManager).ToString()] = new FileMergeManager();
            managers[typeof(IDataSourceSettingManager).ToString()] = new DataSourceSettingManager();
            return managers;
        }

        /// <summary>One instance of each public IPlugin class in the folder's DLLs and programs; assemblies and classes that fail to load are left out.</summary>
        public static Collection<IPlugin> LoadPlugins(string folder)
        {
            Collection<IPlugin> plugins = new Collection<IPlugin>();
            foreach (string file in Directory.GetFiles(folder, "*.dll").Concat(Directory.GetFiles(folder, "*.exe")))
            {
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetExportedTypes(); }
                catch (Exception) { continue; }
                foreach (Type type in types)
                    if (type.IsClass && !type.IsAbstract && typeof(IPlugin).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                    {
                        IPlugin plugin;
                        try { plugin = (IPlugin)Activator.CreateInstance(type); }
                        catch (Exception) { continue; } // a plug-in whose references are missing
                        plugin.HostStartupPath = folder;
                        plugins.Add(plugin);
                    }
            }
            return plugins;
        }

        /// <summary>Gives the form the session's UI-side functions and hands it to every IFormIntercepter.</summary>
        public static void Intercept(Form form)
        {
            IDMSUIFunctions ui = form as IDMSUIFunctions;
            if (ui != null)
                ui.UISideFunctions = Current;
            foreach (IPlugin plugin in Current.CurrentPlugins)
                if (plugin is IFormIntercepter)
                    ((IFormIntercepter)plugin).SetupForm(form);
        }

        /// <summary>Shows the form, set up by Intercept, as an MDI child of mdiparent (alone when that is no MDI container).</summary>
        public static void Show(Form form, Form mdiparent)
        {
            Intercept(form);
            if (mdiparent != null && mdiparent.IsMdiContainer)
                form.MdiParent = mdiparent;
            form.Show();
        }
    }
}
