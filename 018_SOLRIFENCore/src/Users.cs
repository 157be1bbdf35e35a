/*
 * Users, groups, who belongs to which group, and the rights users hold on cabinets, kept in
 * __User, __Group, __UserGroup and __UserRight.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public class User : IUser
    {
        public User() { Groups = new Collection<IGroup>(); }

        public User(int id, string username, string password, bool isadministrator, bool isdisabled, string fullname, string email) : this()
        {
            ID = id; Username = username; Password = password; IsAdministrator = isadministrator;
            IsDisabled = isdisabled; FullName = fullname; Email = email;
        }

        public int ID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsAdministrator { get; set; }
        public bool IsDisabled { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public Collection<IGroup> Groups { get; set; }
        public override string ToString() { return Username; }
    }

    public class Group : IGroup
    {
        public Group() { Members = new Collection<IUser>(); }

        public Group(int id, string name, string description, DateTime stamp, int userid) : this()
        {
            ID = id; Name = name; Description = description; Stamp = stamp; UserID = userid;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime Stamp { get; set; }
        public int UserID { get; set; }
        public Collection<IUser> Members { get; set; }
        public override string ToString() { return Name; }
    }

    public class UserGroup : IUserGroup
    {
        public UserGroup() { }
        public UserGroup(int userid, int groupid) { UserID = userid; GroupID = groupid; }
        public int GroupID { get; set; }
        public int UserID { get; set; }
    }

    public class UserRight : IUserRight
    {
        public UserRight() { }
        public UserRight(int userid, int cabinetid, string rightcode) { UserID = userid; CabinetID = cabinetid; RightCode = rightcode; }
        public int CabinetID { get; set; }
        public string RightCode { get; set; }
        public int UserID { get; set; }
    }

    public class UserManager : ManagerBase, IUserManager
    {
        private const string Table = "__User";

        public ActionResult Add(ref IUser user)
        {
            IUser u = user;
            ActionResult result = Insert(Table, row => Fill(row, u));
            user.ID = Host.LastInsertID;
            return result;
        }

        /// <summary>Adds the user with the in-tray folder as the user's first in-tray path.</summary>
        public ActionResult Add(ref IUser user, string intraypath)
        {
            ActionResult result = Add(ref user);
            IUserIntrayPath path = new UserIntrayPath(user.ID, intraypath, string.Empty);
            new UserIntrayPathManager { CustomDataHost = CustomDataHost }.Add(ref path);
            return result;
        }

        public bool Delete(int id)
        {
            new UserGroupManager { CustomDataHost = CustomDataHost }.Delete(id);
            return Remove(Table, Where("ID", id)).Result == ResultType.Success;
        }

        public bool Delete(ref IUser user) { return Delete(user.ID); }

        public ActionResult Edit(ref IUser user)
        {
            IUser u = user;
            return Update(Table, row => Fill(row, u), Where("ID", u.ID));
        }

        public bool Exist(string username) { return Get(username) != null; }

        public IUser Get(ref IUser user, bool loadgroups, bool loadnongroups) { return Get(user.ID, loadgroups, loadnongroups); }
        public Collection<IUser> Get(Collection<SearchParameter> criteria) { return Read(Table, criteria, Make); }
        public Collection<IUser> Get(Collection<SearchParameter> criteria, SearchUsing searchusing) { return Read(Table, criteria, searchusing, Make); }
        public IUser Get(ref IUser user) { return Get(user.ID); }
        public IUser Get(int id) { return First(Get(Where("ID", id))); }
        public IUser Get(string name) { return First(Get(Where("Username", name))); }

        /// <summary>The user, with the groups the user is in when loadgroups is set.</summary>
        public IUser Get(int id, bool loadgroups, bool loadnongroups)
        {
            IUser user = Get(id);
            if (user != null && loadgroups)
                user.Groups = new UserGroupManager { CustomDataHost = CustomDataHost }.GetGroups(id);
            return user;
        }

        public IUser CreateUser() { return new User(); }
        public IUserManager CreateNewInstance() { return new UserManager { CustomDataHost = CustomDataHost }; }
        public Collection<IUser> GetAll() { return Get(new Collection<SearchParameter>()); }

        public Collection<IUser> GetAll(bool loadgroups, bool loadnongroups)
        {
            Collection<IUser> users = GetAll();
            foreach (IUser user in users)
                if (loadgroups)
                    user.Groups = new UserGroupManager { CustomDataHost = CustomDataHost }.GetGroups(user.ID);
            return users;
        }

        private static void Fill(DataRow row, IUser user)
        {
            User u = user as User ?? new User { Username = user.Username, Password = user.Password };
            row["Username"] = u.Username;
            row["Password"] = u.Password;
            row["FullName"] = u.FullName;
            row["Email"] = u.Email;
            row["IsAdministrator"] = u.IsAdministrator;
            row["IsDisabled"] = u.IsDisabled;
        }

        private static IUser Make(IDataRecord r)
        {
            return new User(Int(r, "ID"), Str(r, "Username"), Str(r, "Password"), Bool(r, "IsAdministrator"), Bool(r, "IsDisabled"), Str(r, "FullName"), Str(r, "Email"));
        }
    }

    public class GroupManager : ManagerBase
    {
        private const string Table = "__Group";

        public ActionResult Add(ref IGroup group)
        {
            IGroup g = group;
            ActionResult result = Insert(Table, row => Fill(row, g));
            group.ID = Host.LastInsertID;
            return result;
        }

        public ActionResult Edit(ref IGroup group)
        {
            IGroup g = group;
            return Update(Table, row => Fill(row, g), Where("ID", g.ID));
        }

        public bool Delete(int id)
        {
            Remove("__UserGroup", Where("GroupID", id));
            return Remove(Table, Where("ID", id)).Result == ResultType.Success;
        }

        public IGroup Get(int id) { return First(Read(Table, Where("ID", id), Make)); }
        public Collection<IGroup> GetAll() { return Read(Table, new Collection<SearchParameter>(), Make); }

        /// <summary>Every group, with its members when loadmembers is set.</summary>
        public Collection<IGroup> GetAll(bool loadmembers, bool loadnonmembers)
        {
            Collection<IGroup> groups = GetAll();
            foreach (IGroup group in groups)
                if (loadmembers)
                    group.Members = new UserGroupManager { CustomDataHost = CustomDataHost }.GetMembers(group.ID);
            return groups;
        }

        private static void Fill(DataRow row, IGroup group)
        {
            Group g = group as Group ?? new Group(group.ID, group.Name, "", DateTime.Now, 0);
            row["Name"] = g.Name;
            row["Description"] = g.Description;
            row["Stamp"] = g.Stamp;
            row["UserID"] = g.UserID;
        }

        internal static IGroup Make(IDataRecord r)
        {
            return new Group(Int(r, "ID"), Str(r, "Name"), Str(r, "Description"), Date(r, "Stamp"), Int(r, "UserID"));
        }
    }

    public class UserGroupManager : ManagerBase, IUserGroupManager
    {
        private const string Table = "__UserGroup";

        public IUserGroup Add(ref Collection<IUserGroup> usergroups)
        {
            IUserGroup last = null;
            for (int i = 0; i < usergroups.Count; i++)
            {
                last = usergroups[i];
                Add(ref last);
            }
            return last;
        }

        public IUserGroup Add(ref IUserGroup usergroup)
        {
            IUserGroup ug = usergroup;
            Insert(Table, row => { row["UserID"] = ug.UserID; row["GroupID"] = ug.GroupID; });
            return usergroup;
        }

        /// <summary>Takes the user out of every group.</summary>
        public IUserGroup Delete(int userid)
        {
            Remove(Table, Where("UserID", userid));
            return new UserGroup(userid, 0);
        }

        public Collection<IGroup> GetGroups(int userid)
        {
            Collection<IGroup> groups = new Collection<IGroup>();
            GroupManager manager = new GroupManager { CustomDataHost = CustomDataHost };
            foreach (int id in Read(Table, Where("UserID", userid), r => Int(r, "GroupID")))
                groups.Add(manager.Get(id));
            return groups;
        }

        public Collection<IUser> GetMembers(int groupid)
        {
            Collection<IUser> users = new Collection<IUser>();
            UserManager manager = new UserManager { CustomDataHost = CustomDataHost };
            foreach (int id in Read(Table, Where("GroupID", groupid), r => Int(r, "UserID")))
                users.Add(manager.Get(id));
            return users;
        }

        public Collection<IGroup> GetNonGroups(int userid)
        {
            Collection<IGroup> groups = new Collection<IGroup>();
            Collection<IGroup> mine = GetGroups(userid);
            foreach (IGroup group in new GroupManager { CustomDataHost = CustomDataHost }.GetAll())
                if (!Contains(mine, group.ID))
                    groups.Add(group);
            return groups;
        }

        public Collection<IUser> GetNonMembers(int groupid)
        {
            Collection<IUser> users = new Collection<IUser>();
            Collection<IUser> members = GetMembers(groupid);
            foreach (IUser user in new UserManager { CustomDataHost = CustomDataHost }.GetAll())
            {
                bool member = false;
                foreach (IUser m in members)
                    member |= m.ID == user.ID;
                if (!member)
                    users.Add(user);
            }
            return users;
        }

        private static bool Contains(Collection<IGroup> groups, int id)
        {
            foreach (IGroup group in groups)
                if (group.ID == id)
                    return true;
            return false;
        }
    }

    public class UserRightManager : ManagerBase, IUserRightManager
    {
        private const string Table = "__UserRight";

        public IUserRight Add(ref Collection<IUserRight> userrights)
        {
            IUserRight last = null;
            for (int i = 0; i < userrights.Count; i++)
            {
                last = userrights[i];
                Add(ref last);
            }
            return last;
        }

        public IUserRight Add(ref IUserRight userright)
        {
            IUserRight ur = userright;
            Insert(Table, row => { row["UserID"] = ur.UserID; row["CabinetID"] = ur.CabinetID; row["RightCode"] = ur.RightCode; });
            return userright;
        }

        public Collection<IUserRight> Get(int userid, int cabinetid) { return Read(Table, Where("UserID", userid, "CabinetID", cabinetid), Make); }
        public Collection<IUserRight> Get(int userid) { return Read(Table, Where("UserID", userid), Make); }

        public bool HasRight(int userid, string rightcode, int cabinetid)
        {
            return Read(Table, Where("UserID", userid, "CabinetID", cabinetid, "RightCode", rightcode), Make).Count > 0;
        }

        public IUserRight Delete(int userid)
        {
            Remove(Table, Where("UserID", userid));
            return new UserRight(userid, 0, null);
        }

        public IUserRight Delete(int userid, int cabinetid)
        {
            Remove(Table, Where("UserID", userid, "CabinetID", cabinetid));
            return new UserRight(userid, cabinetid, null);
        }

        public IUserRightManager CreateNewInstance() { return new UserRightManager { CustomDataHost = CustomDataHost }; }

        private static IUserRight Make(IDataRecord r)
        {
            return new UserRight(Int(r, "UserID"), Int(r, "CabinetID"), Str(r, "RightCode"));
        }
    }
}
