/*
 * A table definition as the parts keep it in Properties.Resources.Tables: the XML form of a
 * Collection<SOLRIFENTable>, each table written as a DataTable writes itself (its schema), and the
 * checks and creation of those tables on the current host. SetupSystemTables does the same for
 * the program's own tables (Tables.xml, the XML form of a DataSet) and adds the first
 * administrator.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Reflection;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public class SOLRIFENTable : DataTable
    {
        public SOLRIFENTable() { }
        public SOLRIFENTable(string tablename) : base(tablename) { }
    }

    public static class SOLRIFENTableManager
    {
        /// <summary>The administrator made with the system tables; the password can be changed through UserManager.Edit.</summary>
        public const string AdminUsername = "admin";
        public const string AdminPassword = "admin";

        /// <summary>True when every table is on the current host.</summary>
        public static bool CheckTables(Collection<SOLRIFENTable> tables)
        {
            Collection<DataTable> list = ToList(tables);
            return CoreSingletonManager.CoreGlobals.Current_Host.CheckTables(ref list).Result == ResultType.Success;
        }

        public static bool CreateTables(Collection<SOLRIFENTable> tables, bool overwrite)
        {
            Collection<DataTable> list = ToList(tables);
            return CoreSingletonManager.CoreGlobals.Current_Host.CreateTables(ref list, overwrite).Result == ResultType.Success;
        }

        /// <summary>
        /// Creates the program's tables on the current host when any is missing, with the
        /// Administrators group and its member admin (password admin).
        /// </summary>
        public static bool SetupSystemTables()
        {
            return SetupSystemTables(CoreSingletonManager.CoreGlobals.Current_Host);
        }

        /// <summary>The same on another host (the synchroniser's offline store).</summary>
        public static bool SetupSystemTables(IDataHost host)
        {
            DataSet set;
            using (System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SOLRIFEN.Core.Tables.xml"))
                set = XMLSerializer.ReadXML<DataSet>(stream);
            Collection<DataTable> list = new Collection<DataTable>();
            foreach (DataTable table in set.Tables)
                list.Add(table);
            if (host.CheckTables(ref list).Result == ResultType.Success)
                return true;
            if (host.CreateTables(ref list, false).Result != ResultType.Success)
                return false;
            if (new UserManager { CustomDataHost = host }.Exist(AdminUsername))
                return true;
            IUser admin = new User(0, AdminUsername, AdminPassword, true, false, "Administrator", "");
            new UserManager { CustomDataHost = host }.Add(ref admin);
            IGroup group = new Group(0, CoreSingletonManager.CoreSecurity.Administrators, "Holds every right", System.DateTime.Now, admin.ID);
            new GroupManager { CustomDataHost = host }.Add(ref group);
            IUserGroup member = new UserGroup(admin.ID, group.ID);
            new UserGroupManager { CustomDataHost = host }.Add(ref member);
            return true;
        }

        private static Collection<DataTable> ToList(Collection<SOLRIFENTable> tables)
        {
            Collection<DataTable> list = new Collection<DataTable>();
            foreach (SOLRIFENTable table in tables)
                list.Add(table);
            return list;
        }
    }
}
