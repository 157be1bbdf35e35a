/*
 * Copies content out of an older document store into the current one through global data hosts
 * kept on CoreSingletonManager.CoreGlobals. Initialize must run first: it loads
 * Current_Migrate_Host and sets the import type that every reader method branches on.
 * GetMigrationList calls GetCabinets, GetUsers, GetGroups, GetReminders and GetSets and shows
 * their results as a tree. MigrateData4 takes the chosen items from a Hashtable keyed "cabinets",
 * "users", "groups", "reminders" and "sets", and saves them through the manager classes in that
 * order, polling CancelImport between stages. Progress goes out through StatusChanged, and
 * HasErrors records whether the last cabinet import aborted.
 */
using System;
using System.Timers;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Collections.ObjectModel;
using SOLRIFEN.Shared;
using SOLRIFEN.Core;
namespace SOLRIFEN.Legacy
{
    /// <summary>
    /// Implements both migration interfaces over one legacy source. SOLRIFEN4 (a networked legacy
    /// store) and SOLRIFEN5 (a standalone one) both produce data. Networked reads the old PPL_SYS_*
    /// configuration tables through the migrate host, while Standalone mostly reads the current
    /// store's own managers.
    /// </summary>
    public class LegacyMigrate : IMigrate, IDMSUIFunctions
    {
        #region IMigrate Members
        /// <summary>
        /// Set only by Initialize. Every Get method compares it against the two legacy kinds, so
        /// any other value gives empty collections and an empty tree.
        /// </summary>
        ImportType ImportType;
        /// <summary>
        /// Raised with a null sender and a StatusEventArgs holding a position, a message and a
        /// total. For example, (3, "Record 3 Imported...", 40) means record 3 of 40. Position and
        /// total both -1 mark an aborted cabinet.
        /// </summary>
        public event SOLRIFENStatusEventHandler StatusChanged;
        /// <summary>
        /// Raised after a cabinet is added to the current store. The event carries the cabinet
        /// object that Add received by ref.
        /// </summary>
        public event CabinetManagementEventHandler CabinetCreated;
        public Collection<ICabinet> Cabinets { get; set; }
        public Collection<IUser> Users { get; set; }
        public Collection<IGroup> Groups { get; set; }
        /// <summary>
        /// The legacy pick list items of each PickList field, keyed by the field: IField.PickList
        /// holds only a saved list link, so GetCabinets keeps the items here for GetDocumentsV.
        /// </summary>
        private readonly Hashtable PickLists = new Hashtable();

        private void CreateMigrateInfo(Collection<ICabinet> cabinets)
        {

        }

        /// <summary>
        /// Returns zero in every case; no size is computed.
        /// </summary>
        public long GetSize()
        {
            long ret = 0;
            return ret;
        }
        /// <summary>
        /// Loads a data host from the program's folder (its assemblies') for the given manager id and
        /// credentials, and stores it globally as Current_Migrate_Host. GetCabinets, GetUsers,
        /// GetGroups, GetReminders, GetSets and GetDocumentsV all dereference that host, so this
        /// call has to come first.
        /// </summary>
        public void Initialize(ImportType importtype, DataHostAuthentication _authentication, string managerid)
        {
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host =
                SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.LoadDataHost(AppDomain.CurrentDomain.BaseDirectory, managerid, _authentication);
            // The legacy files are looked for beside the source database (its folder for a file host).
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile = _authentication.Database;
            this.ImportType = importtype;
        }
        /// <summary>
        /// Builds one cabinet per user table in the migrate host. Each cabinet's fields come from
        /// the table's schema. Their types are refined from PPL_SYS_FIELDS definitions, the lookup
        /// folder from DLOOKUP and the display name from TABLEDEF. Any exception while handling a
        /// table is swallowed by the empty catch at the end, so that table is left out of the
        /// result while the others continue.
        /// </summary>
        public Collection<ICabinet> GetCabinets()
        {


            string sql = "";
            object rtns = "";
            DataTable cabdefs = new DataTable();
            Collection<ICabinet> pickcabinets = new Collection<ICabinet>();

            // The host fills cabdefs with one row per table. Different backends name the metadata
            // columns differently, hence the fallbacks below.
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetTables(ref cabdefs);

            for (int i = 0; i < cabdefs.Rows.Count; i++)
            {
                try
                {
                    string name = "";
                    string tables_type = "";
                    // Reading a column the table does not have throws, so the catch falls back to
                    // the alternative column name. Row_format and Table_Type below work the same
                    // way.
                    try
                    {
                        name = cabdefs.Rows[i]["Name"].ToString();
                    }
                    catch
                    {
                        name = cabdefs.Rows[i]["Table_Name"].ToString();
                    }
                    try
                    {
                        tables_type = cabdefs.Rows[i]["Row_format"].ToString();
                    }
                    catch
                    {
                        tables_type = cabdefs.Rows[i]["Table_Type"].ToString();
                    }


                    // Rows whose type text is exactly "system table" or "access table" are not
                    // cabinets and are passed over.
                    if (tables_type != "system table" && tables_type != "access table")
                    {
                        if (this.ImportType == ImportType.SOLRIFEN4)
                        {
                            // In networked sources the PPL_ prefix marks the configuration tables
                            // this class queries itself (fields, config, reminders, sets), so they
                            // are not offered as cabinets.
                            if (name.Length >= 4 && name.Substring(0, 4).ToLowerInvariant() == "ppl_")
                                continue;
                        }
                        if (this.ImportType == ImportType.SOLRIFEN4)
                        {
                            // Networked cabinet tables are kept only when the name is at most six
                            // characters long. For example, "INVOIC" stays and "INVOICES" is
                            // skipped.
                            if (name.Length > 6)
                                continue;
                        }
                        if (this.ImportType == ImportType.SOLRIFEN5)
                        {
                            // Standalone tables whose names begin with two underscores are
                            // skipped.
                            if (name.Length >= 2 && name.Substring(0, 2).ToLowerInvariant() == "__")
                                continue;
                        }

                        // Starts with ID 0 and with the table name as both name and display name.
                        // The display name is replaced from TABLEDEF further down, and the ID is
                        // assigned when the cabinet is saved later.
                        ICabinet cab = new Cabinet(0, name, name, "", CabinetState.Active, true, DateTime.Now, 1);
                        DataTable schema = new DataTable(cab.Name);
                        // Only the cabinet's name travels in the DataTable handed to GetSchema;
                        // its Columns are read back afterwards to build the fields.
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetSchema(ref schema);
                        Collection<IField> fields = new Collection<IField>();
                        string f_name = "";
                        bool f_unique = false;
                        foreach (DataColumn dc in schema.Columns)
                        {
                            f_name = dc.ColumnName;
                            f_unique = dc.Unique;
                            if (this.ImportType == ImportType.SOLRIFEN4)
                            {
                                // The networked "disk" column is renamed "__disk" and marked
                                // unique. Record import maps "__disk" back to the source column
                                // "disk", and reminders and sets find new record ids by querying
                                // __disk.
                                if (dc.ColumnName.ToLowerInvariant().Trim() == "disk")
                                {
                                    f_name = "__disk";
                                    f_unique = true;
                                }
                            }
                            if (this.ImportType == ImportType.SOLRIFEN5)
                            {
                                // The standalone __dmsid column gets no field of its own;
                                // MigrateData reads it separately as the old record id.
                                if (dc.ColumnName.ToLowerInvariant().Trim() == "__dmsid")
                                    continue;
                            }

                            SOLRIFENDataType dtype = DataTypeConverter.ConvertToSOLRIFENDataType(dc.DataType);

                            // String columns that report no maximum length (MaxLength of -1 or 0)
                            // get a length of 255, and every other column gets 0. For example, a
                            // string column with MaxLength -1 gives 255 and an int column gives 0.
                            // The last argument keeps the source column name, even when f_name was
                            // changed to "__disk".
                            IField dfield = new Field(0, 0, f_name, f_name, FieldType.Default, dc.AllowDBNull, false, f_unique, dc.AutoIncrement, dc.DefaultValue, dtype,
                                (dc.MaxLength <= 0 && dc.DataType == typeof(string)) ? 255 : 0, dc.ColumnName);


                            // EscapeSql doubles any single quote so the field name fits inside the
                            // quoted literal. The single result lands in rtns and decides the
                            // field's type in the switch below.
                            sql = string.Format(CultureInfo.InvariantCulture, "SELECT VALUE FROM PPL_SYS_FIELDS WHERE DEF = 'FIELDDEF' AND FIELD = '{0}'", EscapeSql(dfield.Name));
                            rtns = "";
                            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rtns);

                            ///Typecasting
                            if (rtns != null)
                            {
                                // Values other than these three, or a null result, leave the field
                                // as FieldType.Default.
                                switch (rtns.ToString().ToLowerInvariant())
                                {
                                    // Every VALUE row becomes a PickListItem with ID 0.
                                    // GetDocumentsV later saves exactly the items still at ID 0.
                                    // If the reader comes back null, the field keeps its default
                                    // type and gets no list.
                                    case "picklistv":

                                        sql = string.Format(CultureInfo.InvariantCulture, "SELECT VALUE FROM PPL_SYS_FIELDS WHERE DEF = 'PICKLIST' AND FIELD = '{0}'", EscapeSql(dfield.Name));
                                        IDataReader rego = null;
                                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rego);
                                        if (rego == null)
                                            break;
                                        dfield.Type = FieldType.PickList;
                                        PickLists[dfield] = new Collection<IPickListItem>();
                                        while (rego.Read())
                                        {
                                            IPickListItem p_item = new PickListItem(0, rego["VALUE"].ToString(), rego["VALUE"].ToString(), DateTime.Now);
                                            ((Collection<IPickListItem>)PickLists[dfield]).Add(p_item);
                                        }
                                        rego.Close();
                                        break;
                                    // The SQL source text is kept in DefaultValue and the field is
                                    // typed FieldType.SQL.
                                    case "sqlsourcv":
                                        sql = string.Format(CultureInfo.InvariantCulture, "SELECT VALUE FROM PPL_SYS_FIELDS WHERE DEF = 'SQLSOURC' AND FIELD = '{0}'", EscapeSql(dfield.Name));
                                        rtns = "";
                                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rtns);
                                        dfield.Type = FieldType.SQL;
                                        dfield.DefaultValue = rtns.ToString();
                                        break;
                                    // The loopback text is kept in DefaultValue and the field is
                                    // typed FieldType.LookUp.
                                    case "loopbackv":
                                        sql = string.Format(CultureInfo.InvariantCulture, "SELECT VALUE FROM PPL_SYS_FIELDS WHERE DEF = 'LOOPBACK' AND FIELD = '{0}'", EscapeSql(dfield.Name));
                                        rtns = "";
                                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rtns);
                                        dfield.Type = FieldType.LookUp;
                                        dfield.DefaultValue = rtns.ToString();
                                        break;
                                }
                            }

                            fields.Add(dfield);


                        }
                        // Assigned only after every column has been handled, so a failure partway
                        // through drops the whole cabinet rather than leaving it with a partial
                        // field list.
                        cab.Fields = fields;
                        ///Getting looklups for legacy cabs
                        sql = string.Format(CultureInfo.InvariantCulture, "SELECT PATH1 FROM PPL_SYS_CONFIG_DAT WHERE DEF = 'DLOOKUP' AND DATA2 = '{0}'", EscapeSql(cab.Name));
                        // The DLOOKUP PATH1 value goes into cab.Tag. MigrateData4 and
                        // GetDocumentsV treat it as the root folder holding WORKING_DISK and the
                        // Disk_ folders.
                        rtns = "";
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rtns);
                        cab.Tag = rtns;
                        ///Getting displayname
                        sql = string.Format(CultureInfo.InvariantCulture, "SELECT DATA2 FROM PPL_SYS_CONFIG_DAT WHERE DEF = 'TABLEDEF' AND DATA1 = '{0}'", EscapeSql(cab.Name));
                        rtns = "";
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rtns);
                        cab.DisplayName = rtns.ToString();
                        pickcabinets.Add(cab);
                    }
                }
                catch
                {
                }
            }
            return pickcabinets;
        }

        /// <summary>
        /// In networked mode, each USERDEF row becomes a User with Data1 as its username and Data3
        /// as the next constructor argument. In standalone mode, every user already in the current
        /// store is returned through UserManager.
        /// </summary>
        public Collection<IUser> GetUsers()
        {
            string sql = "";
            Collection<IUser> pickusers = new Collection<IUser>();

            if (this.ImportType == ImportType.SOLRIFEN4)
            {
                ///Select USERDEFs in Config
                sql = "SELECT DATA1,DATA3 FROM PPL_SYS_CONFIG_DAT WHERE DEF = 'USERDEF'";
                IDataReader rego = null;
                SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rego);
                if (rego != null)
                {
                    while (rego.Read())
                    {
                        IUser p_user = new User(0, Convert.ToString(rego["Data1"], CultureInfo.InvariantCulture),
                            Convert.ToString(rego["Data3"], CultureInfo.InvariantCulture), false, false, "", "");

                        pickusers.Add(p_user);
                    }
                    rego.Close();
                }
            }
            if (this.ImportType == ImportType.SOLRIFEN5)
            {
                pickusers = new UserManager().GetAll();
            }
            return pickusers;
        }

        /// <summary>
        /// In networked mode, each GROUPDEF row becomes a group named by Data1. A second query
        /// collects rows whose GROUP_ID equals that name, and each row's MEMBER becomes a User with
        /// only a username. MigrateData4 later resolves those usernames to saved users. In
        /// standalone mode the current store's groups are returned.
        /// </summary>
        public Collection<IGroup> GetGroups()
        {
            string sql = "";
            Collection<IGroup> pickgroups = new Collection<IGroup>();

            if (this.ImportType == ImportType.SOLRIFEN4)
            {
                sql = "SELECT DEF,DATA1 FROM PPL_SYS_CONFIG_DAT WHERE DEF = 'GROUPDEF'";
                IDataReader rego = null;
                SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rego);
                if (rego != null)
                {
                    while (rego.Read())
                    {
                        // New groups start with ID 0 and the current time as their date.
                        IGroup group = new Group(0, Convert.ToString(rego["Data1"], CultureInfo.InvariantCulture), "",
                            Convert.ToDateTime(DateTime.Now, CultureInfo.InvariantCulture), 0);
                        sql = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM PPL_SYS_CONFIG_DAT WHERE GROUP_ID = '{0}'", EscapeSql(group.Name));
                        IDataReader members = null;
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref members);
                        if (members != null)
                        {
                            while (members.Read())
                            {
                                group.Members.Add(new User(0, members["MEMBER"].ToString(), "", false, false, "", ""));
                            }
                            members.Close();
                        }
                        pickgroups.Add(group);
                    }
                    rego.Close();
                }
            }
            if (this.ImportType == ImportType.SOLRIFEN5)
            {
                pickgroups = new GroupManager().GetAll();
            }
            return pickgroups;
        }

        /// <summary>
        /// Returns a new empty collection in every case; the picklist items for each field are
        /// gathered in GetCabinets instead. The other empty Get methods below behave the same way.
        /// </summary>
        public Collection<IPickListItem> GetLists()
        {
            return new Collection<IPickListItem>();
        }

        public Collection<IPickList> GetPickLists()
        {
            return new Collection<IPickList>();
        }

        /// <summary>
        /// Builds one root node per category, and each child node's Tag holds the object it shows.
        /// A root's text gets its child count appended; for example, three cabinets give "Cabinets
        /// - [3 Items] ". Image indexes 0 to 4 stand for cabinets, users, groups, reminders and
        /// sets, in that order.
        /// </summary>
        public Collection<TreeNode> GetMigrationList()
        {
            Collection<TreeNode> docstree = new Collection<TreeNode>();
            if (this.ImportType == ImportType.SOLRIFEN4 ||
                this.ImportType == ImportType.SOLRIFEN5)
            {


                Collection<ICabinet> cabs = GetCabinets();
                TreeNode cabinets = new TreeNode("Cabinets");
                foreach (ICabinet cab in cabs)
                {
                    TreeNode cabinet = new TreeNode(cab.DisplayName);
                    cabinet.Tag = cab;
                    cabinet.ImageIndex = 0;
                    cabinets.Nodes.Add(cabinet);
                }
                cabinets.Text = cabinets.Text + string.Format(CultureInfo.InvariantCulture, " - [{0} Items] ", cabinets.Nodes.Count);
                cabinets.ImageIndex = 0;
                docstree.Add(cabinets);
                // For the Exchange and ExchangeList product types, the tree holds only the
                // Cabinets node.
                if (ProductSettings.ProductType != ProductType.Exchange &&
                    ProductSettings.ProductType != ProductType.ExchangeList)
                {
                    Collection<IUser> users = GetUsers();
                    TreeNode users_node = new TreeNode("Users");
                    foreach (IUser user in users)
                    {
                        TreeNode userNode = new TreeNode(user.Username);
                        userNode.Tag = user;
                        userNode.ImageIndex = 1;
                        users_node.Nodes.Add(userNode);
                    }
                    users_node.Text = users_node.Text + string.Format(CultureInfo.InvariantCulture, " - [{0} Items] ", users_node.Nodes.Count);
                    users_node.ImageIndex = 1;
                    docstree.Add(users_node);

                    Collection<IGroup> groups = GetGroups();
                    TreeNode groups_node = new TreeNode("Groups");
                    foreach (IGroup group in groups)
                    {
                        TreeNode groupNode = new TreeNode(group.Name);
                        groupNode.Tag = group;
                        groupNode.ImageIndex = 2;
                        groups_node.Nodes.Add(groupNode);
                    }
                    groups_node.Text = groups_node.Text + string.Format(CultureInfo.InvariantCulture, " - [{0} Items] ", groups_node.Nodes.Count);
                    groups_node.ImageIndex = 2;
                    docstree.Add(groups_node);

                    Collection<IReminder> reminders = GetReminders();
                    TreeNode reminder_node = new TreeNode("Reminders");
                    foreach (IReminder reminder in reminders)
                    {
                        TreeNode remindersNode = new TreeNode(reminder.Title);
                        remindersNode.Tag = reminder;
                        remindersNode.ImageIndex = 3;
                        reminder_node.Nodes.Add(remindersNode);
                    }
                    reminder_node.Text = reminder_node.Text + string.Format(CultureInfo.InvariantCulture, " - [{0} Items] ", reminder_node.Nodes.Count);
                    reminder_node.ImageIndex = 3;
                    docstree.Add(reminder_node);
                    // If GetSets or the node building throws, the Sets node is simply left out,
                    // and the nodes already added remain.
                    try
                    {
                        Collection<SOLRIFEN.Shared.ISet> sets = GetSets();
                        TreeNode sets_node = new TreeNode("Sets");
                        foreach (SOLRIFEN.Shared.ISet set in sets)
                        {
                            TreeNode setsNode = new TreeNode(set.Name);
                            setsNode.Tag = set;
                            setsNode.ImageIndex = 4;
                            sets_node.Nodes.Add(setsNode);
                        }
                        sets_node.Text = sets_node.Text + string.Format(CultureInfo.InvariantCulture, " - [{0} Items] ", sets_node.Nodes.Count);
                        sets_node.ImageIndex = 4;
                        docstree.Add(sets_node);
                    }
                    catch
                    {
                    }
                }
            }
            return docstree;
        }

        public Collection<IField> GetFields()
        {
            return new Collection<IField>();
        }

        /// <summary>
        /// In networked mode, each PPL_SYS_REMINDERS row becomes a reminder that is expired when
        /// its R_DATE falls before today. R_DATE goes through Convert.ToDateTime without a culture,
        /// so the current culture decides how the text is parsed. MigrateData4 reads the Title as
        /// the owning username and the DocumentID as an old disk value. SYSCAB goes into Tag as the
        /// cabinet table used to translate that disk value. In standalone mode the current store's
        /// reminders are returned.
        /// </summary>
        public Collection<IReminder> GetReminders()
        {
            string sql = "";
            Collection<IReminder> reminders = new Collection<IReminder>();

            if (this.ImportType == ImportType.SOLRIFEN4)
            {

                sql = "SELECT * FROM PPL_SYS_REMINDERS";
                IDataReader rems = null;
                SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rems);
                if (rems != null)
                {
                    while (rems.Read())
                    {
                        DateTime rdate = Convert.ToDateTime(rems["R_DATE"].ToString());
                        bool has_expired = rdate.Date < DateTime.Now.Date;
                        IReminder reminder = new Reminder(0, 0, rems["DISKID"].ToString(),
                            rems["N_USER"].ToString(), rems["USR_MESSAGE"].ToString(), rdate.Date, rdate, has_expired, rdate.Date);
                        reminder.Tag = rems["SYSCAB"].ToString();
                        reminders.Add(reminder);
                    }
                    rems.Close();
                }
            }
            if (this.ImportType == ImportType.SOLRIFEN5)
            {
                ReminderManager repo = new ReminderManager();
                reminders = repo.GetAll();
            }
            return reminders;
        }
        /// <summary>
        /// In networked mode, every row of the joined link and set tables adds one document to the
        /// set with that row's SET_ID. The Hashtable keeps one set per id, so only the first row
        /// for an id creates the set and its SetHelper. For example, rows (7, doc A) and (7, doc B)
        /// give one set "SET 7" with two documents, and the helper holds doc A's DOCID. A
        /// non-numeric SET_ID makes Convert.ToInt32 throw out of this method, and GetMigrationList
        /// catches that.
        /// </summary>
        public Collection<SOLRIFEN.Shared.ISet> GetSets()
        {
            string sql = "";
            Collection<SOLRIFEN.Shared.ISet> sets = new Collection<SOLRIFEN.Shared.ISet>();

            if (this.ImportType == ImportType.SOLRIFEN4)
            {
                Hashtable setcontainer = new Hashtable();

                sql = "Select * From PPL_SYS_LINKS As LINKS, PPL_SYS_SETS As SETS Where LINKS.SET_ID = SETS.SET_ID ;";
                IDataReader rego = null;
                SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.ExecuteCommand(sql, ref rego);

                // A null reader means there is nothing to read, so an empty collection is returned
                // straight away.
                if (rego == null)
                    return new Collection<SOLRIFEN.Shared.ISet>();

                if (rego != null)
                {
                    while (rego.Read())
                    {
                        string setid = "";
                        string description = "";
                        // Some providers return the columns qualified by the table alias and some
                        // do not; the catch retries with the bare names.
                        try
                        {
                            setid = rego["SETS.SET_ID"].ToString();
                            description = rego["SETS.DESCRIPTION"].ToString();
                        }
                        catch
                        {
                            setid = rego["SET_ID"].ToString();
                            description = rego["DESCRIPTION"].ToString();
                        }

                        if (!setcontainer.Contains(setid))
                        {
                            SOLRIFEN.Shared.ISet aset = new SOLRIFEN.Core.Set(0, "SET " + setid, description, DateTime.Now,
                                0);
                            aset.Tag = new SetHelper(Convert.ToInt32(setid), rego["OWNER"].ToString(), rego["CAB"].ToString(),
                                rego["DOCID"].ToString(), description);
                            sets.Add(aset);
                            setcontainer.Add(setid, aset);
                        }
                        ((SOLRIFEN.Shared.ISet)(setcontainer[setid])).Documents.Add(new Document(rego["DOCID"].ToString(), 0, false, DateTime.Now, DateTime.Now, 0, "", 0));
                    }
                    rego.Close();
                }
            }
            // In standalone mode the sets come from SetManager.GetAll(true).
            if (this.ImportType == ImportType.SOLRIFEN5)
            {
                SetManager setmanager = new SetManager();
                sets = setmanager.GetAll(true);
            }
            return sets;
        }
        public Collection<IUserGroup> GetUserGroups()
        {
            return new Collection<IUserGroup>();
        }
        public Collection<IUserSetting> GetUserSettings()
        {
            return new Collection<IUserSetting>();
        }
        public Collection<IUserRight> GetUserRights()
        {
            return new Collection<IUserRight>();
        }

        /// <summary>
        /// Imports each cabinet listed under "cabinets" from Current_Migrate_Host. A missing cabinet
        /// is created; an existing one gets its ID looked up by name. Each record's __dmsid becomes
        /// the new document's ID, its other columns become DataItems, and its page files are
        /// expected under the import file's folder. The outer catch swallows any failure, which
        /// ends the remaining cabinets without a message.
        /// </summary>
        public void MigrateData(System.Collections.Hashtable migration_items)
        {
            Collection<ICabinet> cabs = migration_items["cabinets"] as Collection<ICabinet>;
            int importcount = 0;
            int imported = 0;
            int notimported = 0;
            try
            {
                foreach (ICabinet triab in cabs)
                {
                    if (!new CabinetManager().Exist(triab.Name))
                    {
                        StatusChanged(null, new StatusEventArgs(0, "Creating Cabinet...", 0));

                        ICabinet newcab = triab;
                        new CabinetManager().Add(ref newcab, false);

                        if (CabinetCreated != null)
                            CabinetCreated(new CabinetManagementEventArgs(false, newcab));
                    }
                    else
                    {
                        Collection<SearchParameter> sparams = new Collection<SearchParameter>();
                        sparams.Add(new SearchParameter(new DataColumn("Name"), triab.Name, ComparismType.Equal));

                        try
                        {
                            // Get(...)[0] throws when no cabinet matches. The exception is only
                            // logged, and triab.ID keeps whatever it had.
                            triab.ID = new CabinetManager().Get(sparams)[0].ID;
                        }
                        catch (Exception lex)
                        {
                            FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), lex, DateTime.Now);
                        }
                    }

                    DataTable schema = new DataTable(triab.Name);
                    // The target schema is loaded only for a cabinet with a positive ID. Otherwise
                    // the schema stays without columns, and records are read with no values
                    // copied.
                    if (triab.ID > 0)
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref schema);

                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(0, "Fetching Records For Import...", 0));

                    string old_id = "";
                    string old_diskid = "";
                    IDataReader rego = null;
                    // A data reader only moves forward, so this first pass just counts rows for
                    // the progress total, and the records are fetched again for the import itself.
                    SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetRecords(ref rego, triab.Name);

                    int real = 0;
                    while (rego.Read())
                    {
                        real++;
                    }
                    rego.Close();
                    SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetRecords(ref rego, triab.Name);

                    DocumentManager mng = new DocumentManager();
                    string source_path = Path.Combine(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.IndexedPath, triab.Name);
                    while (rego.Read())
                    {
                        Collection<DataParameter> parameters = new Collection<DataParameter>();
                        try
                        {
                            importcount++;
                            if (StatusChanged != null)
                                StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Importing Information For Record {0}...", importcount), real));

                            DataRow nrow = schema.NewRow();
                            foreach (DataColumn dc in schema.Columns)
                            {
                                //if it is an auto-increment field then skip it let the database increment it
                                if (dc.AutoIncrement == true)
                                    continue;
                                // When the source record has no __dmsid column, the read throws.
                                // The method then reports the cabinet as invalid, closes the
                                // reader and returns, so later cabinets in the list are not
                                // imported either.
                                if (dc.ColumnName.ToLowerInvariant() == "__dmsid")
                                {
                                    try
                                    {
                                        try
                                        {
                                            old_id = rego[dc.ColumnName].ToString();
                                        }
                                        catch
                                        {
                                            StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Not A Valid Briteto 5+ Cabinet", 100), 100));
                                            rego.Close();
                                            return;
                                        }
                                    }
                                    finally
                                    {
                                    }
                                }

                                // Source columns the target schema also has are copied into the
                                // row, and columns missing from the source are passed over by the
                                // empty catch. __dmsid is kept out of the parameters because it
                                // travels as the document ID instead.
                                try
                                {
                                    nrow[dc.ColumnName] = rego[dc.ColumnName];
                                    if (dc.ColumnName.ToLowerInvariant() != "__dmsid")
                                        parameters.Add(new DataParameter(new DataColumn(dc.ColumnName), rego[dc.ColumnName]));
                                }
                                catch
                                {
                                }
                            }
                            schema.Rows.Add(nrow);

                            // The path is made from the folder of CandidateImportFile, the cabinet
                            // name and the old id. For example, C:\imp\data.mdb, cabinet INV and
                            // id 42 give C:\imp\INV\42. The page count is taken from that file.
                            string destination_path = Path.Combine(Path.Combine(Path.GetDirectoryName(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile),
                                triab.Name), old_id);

                            IDocument document = new SOLRIFEN.Core.Document();
                            // The first Document assignment is replaced here at once. The old id
                            // becomes the new document's ID, and __filetype from the source record
                            // gives its file type.
                            document = new SOLRIFEN.Core.Document(old_id, triab.ID, false, DateTime.Now, DateTime.Today, SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_User.ID,
                                rego["__filetype"].ToString(), SOLRIFEN.Imaging.FileManager.GetPageCount(destination_path));
                            document.Visible = true;
                            document.Tag = destination_path;
                            document.DataItems = parameters;


                            ///Lets see if the document already exists
                            Collection<SearchParameter> sParams = new Collection<SearchParameter>();
                            // ID and CabinetID together decide whether this record's document is
                            // already in the target cabinet.
                            sParams.Add(new SearchParameter("ID", old_id, ComparismType.Equal));
                            sParams.Add(new SearchParameter("CabinetID", triab.ID, ComparismType.Equal));

                            if (mng.Get(sParams).Count <= 0)
                                mng.Add(ref document);
                            else
                            {
                                SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref schema);
                                LegacyImport.SaveFile(destination_path, Path.Combine(source_path, old_id), false);
                            }
                            if (StatusChanged != null)
                                StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Record {0} Imported...", importcount), real));
                            imported++;
                        }
                        catch
                        {
                            notimported++;
                            StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Unable to Import Record.. {0}", importcount), real));
                        }
                    }
                    rego.Close();
                    StatusChanged(null, new StatusEventArgs(real, string.Format(CultureInfo.InvariantCulture, "{0} Record  Imported, {1} Records Not Imported...", imported, notimported), real));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the whole migration in a fixed order: cabinets, users, groups, reminders, sets.
        /// Groups link members to users that must already be saved, and reminders and sets look up
        /// both users and imported records. Missing Hashtable entries are skipped. CancelImport is
        /// checked between stages and before each cabinet, but not inside the user, group, reminder
        /// or set loops.
        /// </summary>
        public void MigrateData4(System.Collections.Hashtable migration_items)
        {
            int i = 0;
            Collection<ICabinet> cabs = migration_items["cabinets"] as Collection<ICabinet>;
            if (cabs != null)
            {
                foreach (ICabinet cab in cabs)
                {
                    if (CancelImport == true)
                        return;
                    // The binary store is expected under the cabinet's DLOOKUP folder. For
                    // example, a Tag of D:\old and cabinet INV give D:\old\WORKING_DISK\INV, and
                    // LoadBinaryHost looks there for BIN.LIB.
                    LoadBinaryHost(cab.Tag.ToString() + "\\WORKING_DISK\\" + cab.Name);
                    GetDocuments(cab);
                }
            }
            if (CancelImport == true)
                return;
            #region users
            i = 0;
            UserManager mu = new UserManager();
            Collection<IUser> users = migration_items["users"] as Collection<IUser>;
            if (users != null)
            {
                foreach (IUser user in users)
                {
                    // Add takes a ref argument, so the user is passed through a local and the
                    // message reads back whatever Add left in it.
                    IUser uss = user;
                    mu.Add(ref uss);
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(++i, string.Format(CultureInfo.InvariantCulture, "Added User [{2}] {0} of {1}...", i, users.Count, uss.Username), users.Count));
                }
            }
            #endregion users
            if (CancelImport == true)
                return;
            #region groups
            i = 0;
            GroupManager mg = new GroupManager();
            Collection<IGroup> groups = migration_items["groups"] as Collection<IGroup>;
            if (groups != null)
            {
                foreach (IGroup group in groups)
                {
                    IGroup gu = group;
                    mg.Add(ref gu);
                    // Each member is matched by username to a user saved in the users stage, and
                    // the first match is linked to the saved group's ID through a UserGroup row; a
                    // member whose user was not saved is left out.
                    if (gu.Members.Count > 0)
                    {
                        UserManager ims = new UserManager();
                        UserGroupManager ums = new UserGroupManager();
                        foreach (IUser mem in gu.Members)
                        {
                            Collection<SearchParameter> sparams = new Collection<SearchParameter>();
                            sparams.Add(new SearchParameter("Username", mem.Username, ComparismType.Equal));
                            Collection<IUser> matches = ims.Get(sparams);
                            if (matches.Count == 0)
                                continue;
                            IUser usr = matches[0];


                            IUserGroup gr = new UserGroup(usr.ID, gu.ID);
                            ums.Add(ref gr);
                        }
                    }
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(++i, string.Format(CultureInfo.InvariantCulture, "Added Group [{2}] {0} of {1}...", i, groups.Count, gu.Name), groups.Count));
                }
            }
            #endregion groups
            if (CancelImport == true)
                return;
            #region reminders
            i = 0;
            ReminderManager ml = new ReminderManager();
            Collection<IReminder> reminders = migration_items["reminders"] as Collection<IReminder>;
            if (reminders != null)
            {
                foreach (IReminder reminder in reminders)
                {
                    IReminder rem = reminder;
                    Collection<SearchParameter> sparams = new Collection<SearchParameter>();
                    // GetReminders put the legacy N_USER value in Title, so Title is used as the
                    // username here; it is overwritten with "Reminder" once the owner's ID is
                    // known. A reminder whose owner was not saved is left out.
                    sparams.Add(new SearchParameter("Username", rem.Title, ComparismType.Equal));
                    object outs = null;
                    // Only a name that matches an existing table in the current host is put into
                    // the query as a table name. The disk value is escaped for its quoted literal,
                    // and the query turns the old disk value into the new record's __DMSID.
                    if (rem.Tag != null && IsHostTable(rem.Tag.ToString()))
                    {
                        String sql = string.Format(CultureInfo.InvariantCulture, "Select __DMSID From {0} Where __disk = '{1}'", rem.Tag.ToString(), EscapeSql(rem.DocumentID));
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.ExecuteCommand(sql, ref outs);
                    }
                    // When no table matched or no record was found, outs stays null and DocumentID
                    // keeps the old disk value.
                    if (outs != null)
                        rem.DocumentID = outs.ToString();

                    Collection<IUser> owners = new UserManager().Get(sparams);
                    if (owners.Count == 0)
                        continue;
                    rem.UserID = owners[0].ID;
                    rem.Title = "Reminder";
                    
                    ml.Add(rem);

                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(++i, string.Format(CultureInfo.InvariantCulture, "Added Reminder For Document[{2}] ({0} of {1})...", i, reminders.Count,rem.DocumentID), reminders.Count));
                }
            }
            #endregion reminders
            if (CancelImport == true)
                return;
            #region sets
            i = 0;
            SetManager ms = new SetManager();
            SetDocumentManager msd = new SetDocumentManager();
            Collection<SOLRIFEN.Shared.ISet> sets = migration_items["sets"] as Collection<SOLRIFEN.Shared.ISet>;
            if (sets != null)
            {
                foreach (SOLRIFEN.Shared.ISet set in sets)
                {
                    SOLRIFEN.Shared.ISet eset = set;

                    // The helper from GetSets holds the owner's username and the cabinet and
                    // document details of the set's first row. The owner is turned into a user ID
                    // before the set is saved; a set whose owner was not saved is left out.
                    SetHelper helper = eset.Tag as SetHelper;
                    Collection<SearchParameter> sparams = new Collection<SearchParameter>();
                    sparams.Add(new SearchParameter("Username", helper.Owner, ComparismType.Equal));
                    Collection<IUser> owners = new UserManager().Get(sparams);
                    if (owners.Count == 0)
                        continue;
                    eset.UserID = owners[0].ID;
                    SOLRIFEN.Shared.ISet nset = eset;
                    // nset refers to the same set, passed by ref to Add. Its ID afterwards is the
                    // one the SetDocument rows below link to.
                    ms.Add(ref nset);
                    // Checked once per set, because the cabinet name does not change from one
                    // document to the next.
                    bool cabinetTable = IsHostTable(helper.Cabinet);
                    foreach (IDocument doc in eset.Documents)
                    {
                        object outs = null;
                        if (cabinetTable)
                        {
                            String sql = string.Format(CultureInfo.InvariantCulture, "Select __DMSID From {0} Where __disk = '{1}'", helper.Cabinet, EscapeSql(doc.ID));
                            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.ExecuteCommand(sql, ref outs);
                        }
                        // A document is linked only when a __DMSID was found; otherwise nothing is
                        // added for it.
                        if (outs != null)
                        {
                            SetDocument setdoc = new SetDocument(nset.ID, outs.ToString());

                            msd.Add(setdoc);
                        }
                    }
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(++i, string.Format(CultureInfo.InvariantCulture, "Added Set {0} of {1}...", i, sets.Count), sets.Count));
                }
            }
            #endregion sets
            if (StatusChanged != null)
                StatusChanged(null, new StatusEventArgs(0, string.Format(CultureInfo.InvariantCulture, "Migration Process Complete"), 0));
        }

        /// <summary>
        /// Imports one cabinet's records from Current_Migrate_Host with their real pages and
        /// attachments. It creates the cabinet or finds an existing one, saves its picklists only
        /// when the cabinet is new, and skips records whose disk value is already present. For each
        /// record it merges the page images it can find, pulls any stored attachments, and saves a
        /// document. Temporary files are deleted afterwards. More than 100 failures abort the
        /// cabinet.
        /// </summary>
        private void GetDocumentsV(ICabinet cabinet)
        {
            CabinetManager manager = new CabinetManager();
            bool exists = false;
            DataTable schema = new DataTable(cabinet.Name);
            ICabinet triab = cabinet;
            int importcount = 0;
            int imported = 0;
            int notimported = 0;

            if (!manager.Exist(triab.Name))
            {
                if (StatusChanged != null)
                    StatusChanged(null, new StatusEventArgs(0, "Creating Cabinet...", 0));
                        
                manager.Add(ref triab, false);

                if (CabinetCreated != null)
                    CabinetCreated(new CabinetManagementEventArgs(false, triab));
            }
            else
            {
                Collection<SearchParameter> sparams = new Collection<SearchParameter>();
                sparams.Add(new SearchParameter(new DataColumn("Name"), triab.Name, ComparismType.Equal));

                try
                {
                    triab.ID = manager.Get(sparams)[0].ID;
                    exists = true;
                }
                catch (Exception lex)
                {
                    FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), lex, DateTime.Now);
                }
            }

            // Without a positive ID no records can be attached, so nothing more is done.
            if (triab.ID <= 0)
                return;

            PickListManager plistmanager = new PickListManager();
            PickListItemManager itemanager = new PickListItemManager();
            //saving picklists
           if (!exists)
            {
                foreach (IField field in triab.Fields)
                {
                    if (field.Type == FieldType.PickList || field.Type == FieldType.LookUp)
                    {
                        if (PickLists[field] != null)
                        {
                            Collection<IPickList> pts = new Collection<IPickList>();
                            foreach (IPickListItem item in (Collection<IPickListItem>)PickLists[field])
                            {
                                if (item.ID == 0)
                                {
                                    IPickListItem tmpitem = item;
                                    itemanager.Add(ref tmpitem);
                                    pts.Add(new PickList(field.ID, tmpitem.ID));
                                }
                            }
                            plistmanager.Add(ref pts);
                        }
                    }
                }
            }

            IDataReader rego = null;
            if (StatusChanged != null)
                StatusChanged(null, new StatusEventArgs(0, "Fetching Records For Import...", 0));

            // Counted in a separate pass because the reader only moves forward; the records are
            // then fetched again.
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetRecords(ref rego, cabinet.Name);
            int realticks = 0;
            if (CancelImport == true)
                return;
            while (rego.Read())
            {
                realticks++;
            }
            rego.Close();

            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetRecords(ref rego, cabinet.Name);

            DocumentManager mng = new DocumentManager();
            while (rego.Read())
            {
                if (CancelImport == true)
                    return;
                int ix = 1;
                importcount++;

                // The check runs at the start of each record. After 101 failures, the next record
                // triggers the abort, sets HasErrors and reports -1 for both position and total.
                if (notimported > 100)
                {
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(-1, string.Format(CultureInfo.InvariantCulture, "Aborting Import Process", -1), -1));
                    HasErrors = true;
                    break;
                }

                if (StatusChanged != null)
                    StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Importing Information For Record {0}...", importcount), realticks));
                Collection<DataParameter> parameters = new Collection<DataParameter>();

                string disk = "";
                bool is_binary = false;
                if (rego["disk"] != null)
                {
                    disk = rego["disk"].ToString();

                    ///Look disk Id to see if its there or not
                    Collection<SearchParameter> nparams = new Collection<SearchParameter>();
                    nparams.Add(new SearchParameter(new DataColumn("__disk"), disk, ComparismType.Equal));
                    // Records are skipped this way only when the cabinet already existed. A record
                    // whose disk value is already in the target __disk column is passed over
                    // without counting it as imported or failed.
                    if (exists)
                    {
                        if (new CabinetDynamicManager().Get(triab.Name, nparams).Rows.Count > 0)
                            continue;
                    }

                    // The disk value is cut by position. For example, "031524000103" gives day
                    // "0315", yr "24", disknum "0001" and ext "03". A 13-character value gives a
                    // three-character ext.
                    string day = disk.Substring(0, 4);
                    string yr = disk.Substring(4, 2);
                    string disknum = disk.Substring(6, 4);
                    string ext = disk.Length < 13 ? disk.Substring(10, 2) : disk.Substring(10, 3);
                    // An ext ending in x, m or p marks a record kept in the binary store. Its
                    // content then comes only from GetAttachments, which applies the same test to
                    // the last character of the whole disk value.
                    if (ext.ToLowerInvariant().EndsWith("x")
                    || ext.ToLowerInvariant().EndsWith("m")
                    || ext.ToLowerInvariant().EndsWith("p")
                    )
                    {
                        is_binary = true;
                    }
                    else
                    {
                        Collection<string> images = new Collection<string>();
                        // The loop runs from 0 up to and including files, so it probes files + 1
                        // page names.
                        int files = Converter.ToDecimal(ext);
                        ix = files;
                        if (StatusChanged != null)
                            StatusChanged(null, new StatusEventArgs(importcount,
                                string.Format(CultureInfo.InvariantCulture, "Cabinet: {2} - Processing Files For Record {0}...", importcount, files,cabinet.DisplayName)
                                , realticks));

                        for (int i = 0; i <= files; i++)
                        {
                            // Page numbers become at least two uppercase hex digits. For example,
                            // 0 becomes "00", 10 becomes "0A" and 255 becomes "FF".
                            string pg = i.ToString("X");
                            if (pg.Length < 2)
                                pg = "0" + pg;
                            // With a Tag of D:\old, cabinet INV, day 0315, yr 24, disknum 0001 and
                            // page 00, the working path is D:\old\WORKING_DISK\INV\24INV\000100
                            // and the fallback is D:\old\Disk_0315\INV\24INV\000100.
                            string triabpath = string.Format(CultureInfo.InvariantCulture, "Disk_{0}\\{2}\\{1}{2}\\{3}{4}", day, yr, cabinet.Name, disknum, pg);
                            string triabworkpath = string.Format(CultureInfo.InvariantCulture, "WORKING_DISK\\{2}\\{1}{2}\\{3}{4}", day, yr, cabinet.Name, disknum, pg);
                            string path = Path.Combine(cabinet.Tag.ToString(), triabworkpath);

                            if (!System.IO.File.Exists(path))
                                path = Path.Combine(cabinet.Tag.ToString(), triabpath);
                            // The shared CandidateTiffImagePath holds each candidate page while it
                            // is checked, and page names with no file on disk are skipped.
                            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = path;
                            if (System.IO.File.Exists(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath))
                                images.Add(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath);
                        }
                        // The pages found are merged, and the merged file's path is left in
                        // CandidateTiffImagePath, where the check below reads it.
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = new SOLRIFEN.Imaging.TiffManager().MergeFilesEx(images);
                    }
                }
                // A record goes on to be saved only when it has a merged page file or is a binary
                // record.
                if (SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath != "" || is_binary == true)
                {
                    string dname = "";
                    // One parameter is built per cabinet field. "__disk" reads the source column
                    // "disk", the reverse of the rename in GetCabinets, and auto-increment fields
                    // are left to the target database.
                    foreach (SOLRIFEN.Core.Field dc in triab.Fields)
                    {
                        if (dc.Name == "__disk")
                            dname = "disk";
                        else
                            dname = dc.Name;

                        //if it is an auto-increment field then skip it let the database increment it
                        if (dc.IsAutoIncrement == true)
                            continue;

                        parameters.Add(new DataParameter(new DataColumn(dc.Name), rego[dname]));
                    }

                    string filename = SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath;
                    // A null result means reading the binary store failed, and is treated as
                    // having no attachments.
                    Collection<string> attachments = GetAttachments(disk);
                    string filename2 = SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath;
                    if (attachments == null)
                        attachments = new Collection<string>();
                    if (filename2 == null)
                        filename2 = "";

                    IDocument document = new SOLRIFEN.Core.Document();
                    // Four cases follow. Pages only give a document from the merged file, with the
                    // type taken from its extension and the page count read from the file. Pages
                    // plus attachments add each attachment under its name without extension.
                    // Attachments only make the first attachment the document body with one page,
                    // and the rest its attachments. Neither counts the record as not imported.
                    if (filename2 != "" && attachments.Count <= 0)
                    {
                        document = new SOLRIFEN.Core.Document("", triab.ID, false, DateTime.Now, DateTime.Today, SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_User.ID,
                 Path.GetExtension(filename2), SOLRIFEN.Imaging.FileManager.GetPageCount(filename2));
                        document.Visible = true;
                        document.Tag = filename2;
                    }
                    else
                    {
                        if (filename2 != "" && attachments.Count > 0)
                        {
                            ///Tiffs Not Empty with attachments
                            document = new SOLRIFEN.Core.Document("", triab.ID, false, DateTime.Now, DateTime.Today, SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_User.ID,
                                 Path.GetExtension(filename2), SOLRIFEN.Imaging.FileManager.GetPageCount(filename2));
                            document.Visible = true;
                            document.Tag = filename2;
                            document.Attachments = new Collection<IAttachment>();
                            foreach (string att in attachments)
                            {
                                // The attachment's Tag carries the temporary file path written by
                                // GetAttachments.
                                IAttachment attch = new Attachment("", Path.GetFileNameWithoutExtension(att), "", DateTime.Today, SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_User.ID, Path.GetExtension(att), 1);
                                attch.Tag = att;
                                document.Attachments.Add(attch);
                            }
                        }
                        else if (filename2 == "" && attachments.Count > 0)
                        {
                            //No Tiffs
                            document = new SOLRIFEN.Core.Document("", triab.ID, false, DateTime.Now, DateTime.Today, SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_User.ID,
                                Path.GetExtension(attachments[0]), 1);
                            document.Visible = true;
                            document.Tag = attachments[0];
                            document.Attachments = new Collection<IAttachment>();
                            for (int i = 1; i < attachments.Count; i++)
                            {
                                IAttachment attch = new Attachment("", Path.GetFileName(attachments[i]), "", DateTime.Today, SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_User.ID, Path.GetExtension(attachments[i]), 1);
                                attch.Tag = attachments[i];
                                document.Attachments.Add(attch);
                            }
                        }
                        else if (filename2 == "" && attachments.Count <= 0)
                        {
                            //No Tiffs And Attachments
                            notimported++;
                            continue;
                        }
                    }
                    document.DataItems = parameters;
                    mng.Add(ref document);

                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Record {0} Imported...", importcount), realticks));
                    imported++;
                    try
                    {
                        // Cleared so that a later record building no pages does not pick up this
                        // record's merged file. Deletion failures are ignored, so leftover
                        // temporary files never stop the import.
                        SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateTiffImagePath = "";
                        filename2 = "";

                        try
                        {
                            foreach (string jj in attachments)
                                System.IO.File.Delete(jj);
                        }
                        catch { }
                        attachments.Clear();

                        System.IO.File.Delete(filename);
                    }
                    catch
                    {

                    }
                    // Reset after every saved record, so HasErrors reflects only whether the
                    // cabinet ended in an abort.
                    HasErrors = false;
                }
                else
                {
                    notimported++;
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Unable to Import Record.. {0}", importcount), realticks));
                }
            }
            rego.Close();
            if (StatusChanged != null)
                StatusChanged(null, new StatusEventArgs(realticks, string.Format(CultureInfo.InvariantCulture, "{0} Record  Imported, {1} Records Not Imported...", imported, notimported), realticks));
        }

        /// <summary>
        /// Imports one cabinet from Current_Migrate_Host without copying any pages. Every record
        /// that has a disk value is saved with a one-page placeholder image as its content and the
        /// cabinet's field values as data. A DocumentMap is then recorded, pairing the new document
        /// ID with the old disk value, the cabinet name and the import file's folder. More than 100
        /// failures abort the cabinet, as in GetDocumentsV.
        /// </summary>
        private void GetDocuments(ICabinet cabinet)
        {
            ICabinet triab = GetCabinet(cabinet);
            if (triab.ID <= 0)
                return;
            DataTable schema = new DataTable(cabinet.Name);
            int importcount = 0;
            int imported = 0;
            int notimported = 0;



            IDataReader rego = null;
            if (StatusChanged != null)
                StatusChanged(null, new StatusEventArgs(0, "Fetching Records For Import...", 0));
            // The total comes from a separate counting pass in GetRecordCount, which opens its own
            // reader.
            int realticks = GetRecordCount(cabinet.Name);
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetRecords(ref rego, cabinet.Name);

            DocumentManager mng = new DocumentManager();
            while (rego.Read())
            {
                // Cancel leaves the loop with break, so the reader is still closed and the summary
                // status is still sent.
                if (CancelImport == true)
                    break;

                importcount++;

                if (notimported > 100)
                {
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(-1, string.Format(CultureInfo.InvariantCulture, "Aborting Import Process", -1), -1));
                    HasErrors = true;
                    break;
                }

                if (StatusChanged != null)
                    StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Importing Information For Record {0}...", importcount), realticks));
                Collection<DataParameter> parameters = new Collection<DataParameter>();

                string disk = "";
                if (rego["disk"] != null)
                {
                    disk = rego["disk"].ToString();

                    // Every document in this path gets the same placeholder file from
                    // PlaceholderPath. Its ".jpg" extension becomes the file type, and the page
                    // count is 1.
                    string tiff_path = System.IO.Path.Combine(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.PlaceholderPath, "____lgc_placeholder.jpg");
                    string dname = "";
                    foreach (SOLRIFEN.Core.Field dc in triab.Fields)
                    {
                        if (dc.Name == "__disk")
                            dname = "disk";
                        else
                            dname = dc.Name;

                        //if it is an auto-increment field then skip it let the database increment it
                        if (dc.IsAutoIncrement == true)
                            continue;

                        parameters.Add(new DataParameter(new DataColumn(dc.Name), rego[dname]));
                    }

                    IDocument document = new SOLRIFEN.Core.Document();
                    document = new SOLRIFEN.Core.Document("", triab.ID, false, DateTime.Now, DateTime.Today, SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_User.ID,
                        Path.GetExtension(tiff_path), 1);
                    document.Visible = true;
                    document.Tag = tiff_path;
                    document.DataItems = parameters;

                    mng.Add(ref document);

                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Record {0} Imported...", importcount), realticks));
                    imported++;

                    var solrifen = new DocumentMapManager();
                    // Created after mng.Add, which takes the document by ref, so document.ID here
                    // is the ID that Add left in it.
                    solrifen.Add(new DocumentMap(document.ID, disk, triab.Name, Path.GetDirectoryName(SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile)));
                    HasErrors = false;
                }
                else
                {
                    notimported++;
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(importcount, string.Format(CultureInfo.InvariantCulture, "Unable to Import Record.. {0}", importcount), realticks));
                }


            }
            rego.Close();
            if (StatusChanged != null)
                StatusChanged(null, new StatusEventArgs(realticks, string.Format(CultureInfo.InvariantCulture, "{0} Record  Imported, {1} Records Not Imported...", imported, notimported), realticks));
        }

        /// <summary>
        /// Counts a cabinet's records by reading them all through a fresh reader, then closes that
        /// reader.
        /// </summary>
        private static int GetRecordCount(string cabinetname)
        {
            IDataReader rego = null;
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Migrate_Host.GetRecords(ref rego, cabinetname);
            int realticks = 0;
            while (rego.Read())
            {
                realticks++;
            }
            rego.Close();
            return realticks;
        }

        /// <summary>
        /// Returns the cabinet with its ID set, either by creating it or by looking it up by name.
        /// If the lookup throws, the exception is logged and the ID comes back unchanged, which
        /// callers test with ID &lt;= 0.
        /// </summary>
        private ICabinet GetCabinet(ICabinet cabinet)
        {
            CabinetManager manager = new CabinetManager();

            ICabinet triab = cabinet;
            if (!manager.Exist(triab.Name))
            {
                StatusChanged(null, new StatusEventArgs(0, "Creating Cabinet...", 0));
        
                manager.Add(ref triab, false);
                if (CabinetCreated != null)
                    CabinetCreated(new CabinetManagementEventArgs(false, triab));
            }
            else
            {
                Collection<SearchParameter> sparams = new Collection<SearchParameter>();
                sparams.Add(new SearchParameter(new DataColumn("Name"), triab.Name, ComparismType.Equal));

                try
                {
                    triab.ID = manager.Get(sparams)[0].ID;
                }
                catch (Exception lex)
                {
                    FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), lex, DateTime.Now);
                }
            }

            return triab;
        }

        /// <summary>
        /// Points Current_Binary_Host at the BIN.LIB file in the given folder, using fixed
        /// credentials. When the file does not exist, the host is not reloaded and
        /// Current_Binary_Host is left as it was.
        /// </summary>
        private void LoadBinaryHost(string path)
        {
            DataHostAuthentication _authentication = new DataHostAuthentication();
            bool exists = false;
            string bina = System.IO.Path.Combine(path, "BIN.LIB");
            if (System.IO.File.Exists(bina))
                exists = true;

            _authentication.Database = bina;
            _authentication.Host = _authentication.Database;
            _authentication.Username = "Admin";
            _authentication.Password = "<binary-store-password>";
            // A cabinet without a BIN.LIB leaves no binary host, rather than the previous cabinet's.
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Binary_Host = exists == true ?
                    SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.LoadDataHost(AppDomain.CurrentDomain.BaseDirectory, SOLRIFEN.Shared.ProductSettings.DefaultDataHostID, _authentication) : null;
        }

        /// <summary>
        /// Only disk values ending in m, p or x (in either case) have binary content; every other
        /// value returns an empty list, and null does too. Each BINSTOR row whose DISKREF matches
        /// is written to a temporary file, and the method returns those paths. Any exception
        /// returns null instead.
        /// </summary>
        private Collection<string> GetAttachments(string DiskID)
        {
            if (DiskID == null)
                return new Collection<string>();

            string ext = DiskID.Substring(DiskID.Length - 1, 1).ToLowerInvariant();
            if (ext == "m" || ext == "p" || ext == "x")
            {
                try
                {
                    string sql = "";
                    if (StatusChanged != null)
                        StatusChanged(null, new StatusEventArgs(0, string.Format(CultureInfo.InvariantCulture, "Cabinet: Reading Binary Document..."), 0));
                    Collection<BinaryFile> bfiles = new Collection<BinaryFile>();
                    sql = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM BINSTOR WHERE DISKREF = '{0}'", EscapeSql(DiskID));
                    IDataReader rego = null;
                    SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Binary_Host.ExecuteCommand(sql, ref rego);
                    if (rego != null)
                    {
                        while (rego.Read())
                        {
                            BinaryFile ifile = new BinaryFile(Convert.ToString(rego["Filename"], CultureInfo.InvariantCulture), 0,
                                (byte[])rego["Bin"], Convert.ToString(rego["Filetype"], CultureInfo.InvariantCulture));
                            bfiles.Add(ifile);
                        }
                        rego.Close();
                    }

                    Collection<string> urlfile = new Collection<string>();
                    foreach (BinaryFile file in bfiles)
                    {
                        // The file name is a temporary name plus "." and the Filetype column. For
                        // example, a Filetype of "pdf" gives a name ending in ".pdf".
                        string url_check = FileSystem.GetTempFilename() + "." + file.Type;
                        using (FileStream u = new FileStream(url_check, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                        {
                            Byte[] pdfd = (Byte[])file.Data;
                            MemoryStream pdfMemStream = new MemoryStream(pdfd);
                            ReadWriteStream(pdfMemStream, u);
                        }
                        urlfile.Add(url_check);
                    }
                    return urlfile;
                }
                catch
                {
                    return null;
                }
            }
            return new Collection<string>();
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal. For example, O'Neil
        /// becomes O''Neil, and null stays null. It is meant only for values inside quotes, not for
        /// table names.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Compares the name, ignoring case, against the table list of Current_Host, reading
        /// whichever of the Name or Table_Name columns the list has. A null or empty name returns
        /// false without querying.
        /// </summary>
        private static bool IsHostTable(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            DataTable tables = new DataTable();
            SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.GetTables(ref tables);
            string column = tables.Columns.Contains("Name") ? "Name" : "Table_Name";
            if (!tables.Columns.Contains(column))
                return false;
            foreach (DataRow row in tables.Rows)
            {
                if (string.Equals(Convert.ToString(row[column], CultureInfo.InvariantCulture), name, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Copies in 256-byte chunks until Read returns 0, then closes both streams. For example, a
        /// 600-byte blob is read as 256, 256 and 88 bytes.
        /// </summary>
        private void ReadWriteStream(Stream readStream, Stream writeStream)
        {
            int Length = 256;
            Byte[] buffer = new Byte[Length];
            int bytesRead = readStream.Read(buffer, 0, Length);
            while (bytesRead > 0)
            {
                writeStream.Write(buffer, 0, bytesRead);
                bytesRead = readStream.Read(buffer, 0, Length);
            }

            readStream.Close();
            writeStream.Close();
        }

        public void AnalyseMigrate(Collection<ICabinet> cabinets)
        {
        }

        public void MigrateUsers(Collection<IUser> users)
        {
        }

        public void MigrateGroups(Collection<IGroup> groups)
        {
        }

        /// <summary>
        /// Set to true when a cabinet import aborts after more than 100 failures, and reset to
        /// false after each record that is saved.
        /// </summary>
        public bool HasErrors { get; set; }

        /// <summary>
        /// Polled between migration stages, before each cabinet and before each record in the
        /// cabinet imports; setting it stops the work at the next check.
        /// </summary>
        public bool CancelImport { get; set; }

        public DMSUIFunctionalities UISideFunctions { get; set; }

        #endregion

        /// <summary>
        /// Carries the networked set details from GetSets to MigrateData4 through the set's Tag.
        /// Owner is turned into a user ID, and Cabinet and DocumentID are used to find the new
        /// record's __DMSID.
        /// </summary>
        internal class SetHelper
        {
            public int SetID { get; set; }

            public string Owner { get; set; }

            public string Cabinet { get; set; }

            public string DocumentID { get; set; }

            public string Description { get; set; }

            public SetHelper(int setid, string owner, string cabinet, string documentid, string description)
            {
                this.SetID = setid;
                this.Owner = owner;
                this.Cabinet = cabinet;
                this.DocumentID = documentid;
                this.Description = description;
            }
        }

        private class AccessImportHelper
        {
            private object Object { get; set; }

            private int NewID { get; set; }

            private string NewName { get; set; }
        }
    }
}
