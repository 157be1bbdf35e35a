/*
 * The program-wide state every part reads: the data hosts, the current user, the resource
 * manager and the folders; the loading of data host plug-ins from a folder by reflection; and the
 * cabinet rights check.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public static class CoreSingletonManager
    {
        public static class CoreGlobals
        {
            public static IDataHost Current_Host { get; set; }
            public static IDataHost Current_Import_Host { get; set; }
            public static IDataHost Current_Migrate_Host { get; set; }
            public static IDataHost Current_Binary_Host { get; set; }
            /// <summary>The plug-in side of Current_Host.</summary>
            public static IPlugin Current_Host_Plugin { get { return Current_Host as IPlugin; } }
            public static IUser Current_User { get; set; }
            public static IResourceManager Current_Resource_Manager { get; set; }
            public static IGlobalPaths Paths { get; set; }

            /// <summary>
            /// The data host plug-in in the folder whose UniqueID is hostid, initialized with the
            /// authentication; null when none matches.
            /// </summary>
            public static IDataHost LoadDataHost(string startuppath, string hostid, DataHostAuthentication authentication)
            {
                foreach (IDataHost host in LoadAllDataHost(startuppath))
                {
                    if (string.Equals(((IPlugin)host).UniqueID, hostid, StringComparison.OrdinalIgnoreCase))
                    {
                        host.Initialize(authentication);
                        return host;
                    }
                }
                return null;
            }

            /// <summary>One instance of each public class in the folder's DLLs that is both IDataHost and IPlugin.</summary>
            public static Collection<IDataHost> LoadAllDataHost(string startuppath)
            {
                Collection<IDataHost> hosts = new Collection<IDataHost>();
                foreach (string file in Directory.GetFiles(startuppath, "*.dll"))
                {
                    Type[] types;
                    try
                    {
                        types = Array.FindAll(Assembly.LoadFrom(file).GetExportedTypes(),
                            type => type.IsClass && !type.IsAbstract && typeof(IDataHost).IsAssignableFrom(type) && typeof(IPlugin).IsAssignableFrom(type));
                    }
                    catch (Exception) { continue; } // not a .NET assembly, or one whose references are missing
                    foreach (Type type in types)
                    {
                        IDataHost host = (IDataHost)Activator.CreateInstance(type);
                        ((IPlugin)host).HostStartupPath = startuppath;
                        hosts.Add(host);
                    }
                }
                return hosts;
            }
        }

        public static class CoreSecurity
        {
            /// <summary>The right to see a cabinet and its documents.</summary>
            public const string ViewCabinet = "ViewCabinet";
            /// <summary>The group whose members hold every right.</summary>
            public const string Administrators = "Administrators";

            /// <summary>True when the current user holds the right on the cabinet, or is an administrator.</summary>
            public static bool HasPermission(string right, int cabinetid)
            {
                IUser user = CoreGlobals.Current_User;
                if (user == null)
                    return false;
                foreach (IGroup group in new UserGroupManager().GetGroups(user.ID))
                    if (group.Name == Administrators)
                        return true;
                return new UserRightManager().HasRight(user.ID, right, cabinetid);
            }
        }
    }

    /// <summary>The program's folders under the data folder; each is made when first asked for.</summary>
    public class GlobalPaths : IGlobalPaths
    {
        public enum FolderNames { DatabaseFolder, IndexedFolder, Intray, Shared, Forwarded, Placeholder, Modules, Cabinets, Users }

        public GlobalPaths(string datafolderpath)
        {
            DataFolderPath = datafolderpath;
        }

        public string DataFolderPath { get; private set; }
        public string IntrayPath { get { return Folder(FolderNames.Intray); } }
        public string SharedPath { get { return Folder(FolderNames.Shared); } }
        public string ForwardedPath { get { return Folder(FolderNames.Forwarded); } }
        public string IndexedPath { get { return Folder(FolderNames.DatabaseFolder, FolderNames.IndexedFolder); } }
        public string PlaceholderPath { get { return Folder(FolderNames.Placeholder); } }
        public string OtherPluginPath { get { return Folder(FolderNames.Modules); } }
        /// <summary>The file a part has just made or merged, handed on to the next step.</summary>
        public string CandidateTiffImagePath { get; set; }
        public string CandidateImportFile { get; set; }

        private string Folder(params FolderNames[] names)
        {
            string path = DataFolderPath;
            foreach (FolderNames name in names)
                path = Path.Combine(path, name.ToString());
            return FileSystem.CreateFolder(path);
        }
    }
}
