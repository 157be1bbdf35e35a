/*
 * In-tray entries (__Intray, their files copied into Paths.IntrayPath) and the in-tray folders
 * assigned to users (__UserIntrayPath).
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public class Intray : IIntray
    {
        public string Attribute { get; set; }
        public string Description { get; set; }
        public string DocumentID { get; set; }
        public string BatchID { get; set; }
        public string DocumentType { get; set; }
        public int FromID { get; set; }
        public int ID { get; set; }
        public TrayType Type { get; set; }
        public bool IsViewed { get; set; }
        public string Priority { get; set; }
        public DateTime Stamp { get; set; }
        public string Title { get; set; }
        public int ToID { get; set; }
        public string FilePath { get; set; }
        public override string ToString() { return Title; }
    }

    public class IntrayManager : ManagerBase, IIntrayManager
    {
        private const string Table = "__Intray";

        public IIntray Add(ref Collection<IIntray> intrays, bool singletiff)
        {
            IIntray last = null;
            for (int i = 0; i < intrays.Count; i++)
            {
                last = intrays[i];
                Add(ref last, singletiff);
            }
            return last;
        }

        /// <summary>Adds the entry with its file copied into the in-tray folder.</summary>
        public IIntray Add(ref IIntray intray, bool singletiff)
        {
            if (File.Exists(intray.FilePath))
            {
                string copy = Path.Combine(CoreSingletonManager.CoreGlobals.Paths.IntrayPath, intray.DocumentID + intray.DocumentType);
                File.Copy(intray.FilePath, copy, true);
                intray.FilePath = copy;
            }
            IIntray t = intray;
            Insert(Table, row => Fill(row, t));
            intray.ID = Host.LastInsertID;
            return intray;
        }

        public IIntray Delete(int id)
        {
            Remove(Table, Where("ID", id));
            return null;
        }

        public IIntray Delete(DateTime from, DateTime to)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Stamp", from, ComparismType.GreaterThanOrEqualTo));
            criteria.Add(new SearchParameter("Stamp", to, ComparismType.LessThanOrEqualTo));
            Remove(Table, criteria);
            return null;
        }

        public IIntray Delete(ref IIntray intray)
        {
            Remove(Table, Where("ID", intray.ID));
            return intray;
        }

        public IIntray Edit(ref IIntray intray)
        {
            IIntray t = intray;
            Update(Table, row => Fill(row, t), Where("ID", t.ID));
            return intray;
        }

        public IIntray Edit(ref IIntray intray, bool share) { return Edit(ref intray); }

        public Collection<IIntray> Get(Collection<SearchParameter> criteria) { return Read(Table, criteria, Make); }
        public Collection<IIntray> Get(Collection<SearchParameter> criteria, SearchUsing searchusing) { return Read(Table, criteria, searchusing, Make); }

        /// <summary>The entries sent to the user in that tray.</summary>
        public Collection<IIntray> Get(int userid, TrayType traytype) { return Get(Where("ToID", userid, "Type", (int)traytype)); }

        public Collection<IIntray> Get() { return Get(new Collection<SearchParameter>()); }
        public IIntray CreateIntray() { return new Intray(); }

        private static void Fill(DataRow row, IIntray t)
        {
            row["Attribute"] = t.Attribute;
            row["Description"] = t.Description;
            row["DocumentID"] = t.DocumentID;
            row["BatchID"] = t.BatchID;
            row["DocumentType"] = t.DocumentType;
            row["FromID"] = t.FromID;
            row["ToID"] = t.ToID;
            row["Type"] = (int)t.Type;
            row["IsViewed"] = t.IsViewed;
            row["Priority"] = t.Priority;
            row["Stamp"] = t.Stamp;
            row["Title"] = t.Title;
            row["FilePath"] = t.FilePath;
        }

        private static IIntray Make(IDataRecord r)
        {
            return new Intray
            {
                ID = Int(r, "ID"), Attribute = Str(r, "Attribute"), Description = Str(r, "Description"), DocumentID = Str(r, "DocumentID"),
                BatchID = Str(r, "BatchID"), DocumentType = Str(r, "DocumentType"), FromID = Int(r, "FromID"), ToID = Int(r, "ToID"),
                Type = (TrayType)Int(r, "Type"), IsViewed = Bool(r, "IsViewed"), Priority = Str(r, "Priority"), Stamp = Date(r, "Stamp"),
                Title = Str(r, "Title"), FilePath = Str(r, "FilePath")
            };
        }
    }

    public class UserIntrayPath : IUserIntrayPath
    {
        public UserIntrayPath() { }
        public UserIntrayPath(int userid, string path, string types) { UserID = userid; Path = path; Types = types; }
        public string Path { get; set; }
        public string Types { get; set; }
        public int UserID { get; set; }
        public override string ToString() { return Path; }
    }

    public class UserIntrayPathManager : ManagerBase, IUserIntrayPathManager
    {
        private const string Table = "__UserIntrayPath";

        public IUserIntrayPath Add(ref Collection<IUserIntrayPath> userintraypaths)
        {
            IUserIntrayPath last = null;
            for (int i = 0; i < userintraypaths.Count; i++)
            {
                last = userintraypaths[i];
                Add(ref last);
            }
            return last;
        }

        public IUserIntrayPath Add(ref IUserIntrayPath userintraypath)
        {
            IUserIntrayPath p = userintraypath;
            Insert(Table, row => { row["UserID"] = p.UserID; row["Path"] = p.Path; row["Types"] = p.Types; });
            return userintraypath;
        }

        public IUserIntrayPath Delete(IUserIntrayPath userintraypath)
        {
            Remove(Table, Where("UserID", userintraypath.UserID, "Path", userintraypath.Path));
            return userintraypath;
        }

        public IUserIntrayPath CreateUserIntrayPath() { return new UserIntrayPath(); }

        public Collection<IUserIntrayPath> Get(int userid)
        {
            return Read(Table, Where("UserID", userid), r => (IUserIntrayPath)new UserIntrayPath(Int(r, "UserID"), Str(r, "Path"), Str(r, "Types")));
        }

        /// <summary>The users who have the path.</summary>
        public Collection<IUser> GetMembers(string path) { return Users(path, true); }

        public Collection<IUser> GetNonMembers(string path) { return Users(path, false); }

        private Collection<IUser> Users(string path, bool members)
        {
            Collection<int> ids = Read(Table, Where("Path", path), r => Int(r, "UserID"));
            Collection<IUser> users = new Collection<IUser>();
            foreach (IUser user in new UserManager { CustomDataHost = CustomDataHost }.GetAll())
                if (ids.Contains(user.ID) == members)
                    users.Add(user);
            return users;
        }
    }
}
