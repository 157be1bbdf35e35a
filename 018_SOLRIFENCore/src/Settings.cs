/*
 * System settings (__SystemSetting), user settings (__UserSetting) and the application audit
 * (__ApplicationAudit). A setting's value is bytes (Serializer.Serialize), kept as Base64 text.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public class SystemSetting : ISystemSetting
    {
        public SystemSetting() { }
        public SystemSetting(string title, object value, string description) { Title = title; Value = value; Description = description; }
        public string Description { get; set; }
        public string Title { get; set; }
        public object Value { get; set; }
    }

    public class SystemSettingManager : ManagerBase, ISystemSettingManager
    {
        private const string Table = "__SystemSetting";

        /// <summary>Adds the setting, replacing one of the same title.</summary>
        public ISystemSetting Add(ISystemSetting setting)
        {
            Delete(setting.Title);
            Insert(Table, row => { row["Title"] = setting.Title; row["Description"] = setting.Description; row["Value"] = ToText(setting.Value); });
            return setting;
        }

        public ActionResult Add(Collection<ISystemSetting> settings)
        {
            foreach (ISystemSetting setting in settings)
                Add(setting);
            return new ActionResult(ResultType.Success);
        }

        public ISystemSetting Delete(string title)
        {
            ISystemSetting setting = Get(title);
            Remove(Table, Where("Title", title));
            return setting;
        }

        public ISystemSetting Edit(ISystemSetting setting) { return Add(setting); }

        /// <summary>The setting, or null when there is none of that title.</summary>
        public ISystemSetting Get(string title) { return First(Read(Table, Where("Title", title), Make)); }

        public ISystemSetting CreateConfiguration() { return new SystemSetting(); }
        public Collection<ISystemSetting> GetAll() { return Read(Table, new Collection<SearchParameter>(), Make); }
        public ISystemSettingManager CreateNewInstance() { return new SystemSettingManager { CustomDataHost = CustomDataHost }; }

        private static ISystemSetting Make(IDataRecord r)
        {
            return new SystemSetting(Str(r, "Title"), ToBytes(r, "Value"), Str(r, "Description"));
        }
    }

    public class UserSetting : IUserSetting
    {
        public UserSetting() { }
        public UserSetting(int userid, string setting, object value) { UserID = userid; Setting = setting; Value = value; }
        public string Setting { get; set; }
        public int UserID { get; set; }
        public object Value { get; set; }
    }

    public class UserSettingManager : ManagerBase, IUserSettingManager
    {
        private const string Table = "__UserSetting";

        /// <summary>Adds the user's setting, replacing one of the same name.</summary>
        public IUserSetting Add(IUserSetting setting)
        {
            Delete(setting.UserID, setting.Setting);
            Insert(Table, row => { row["UserID"] = setting.UserID; row["Setting"] = setting.Setting; row["Value"] = ToText(setting.Value); });
            return setting;
        }

        public ActionResult Add(Collection<IUserSetting> settings)
        {
            foreach (IUserSetting setting in settings)
                Add(setting);
            return new ActionResult(ResultType.Success);
        }

        public IUserSetting Delete(int userid, string setting)
        {
            IUserSetting old = Get(userid, setting);
            Remove(Table, Where("UserID", userid, "Setting", setting));
            return old;
        }

        public IUserSetting Delete(int userid)
        {
            Remove(Table, Where("UserID", userid));
            return null;
        }

        public IUserSetting Edit(IUserSetting setting) { return Add(setting); }
        public Collection<IUserSetting> Get(Collection<SearchParameter> criteria) { return Read(Table, criteria, Make); }
        public Collection<IUserSetting> Get(int userid) { return Get(Where("UserID", userid)); }
        public IUserSetting Get(int userid, string setting) { return First(Get(Where("UserID", userid, "Setting", setting))); }
        public IUserSetting CreateSetting() { return new UserSetting(); }
        public IUserSettingManager CreateNewInstance() { return new UserSettingManager { CustomDataHost = CustomDataHost }; }

        private static IUserSetting Make(IDataRecord r)
        {
            return new UserSetting(Int(r, "UserID"), Str(r, "Setting"), ToBytes(r, "Value"));
        }
    }

    public class ApplicationAudit : IApplicationAudit
    {
        public SOLRIFENAction Action { get; set; }
        public string Description { get; set; }
        public string Domain { get; set; }
        public SOLRIFENEntityType EntityType { get; set; }
        public int ID { get; set; }
        public object PreviousState { get; set; }
        public DateTime Stamp { get; set; }
        public ResultType Status { get; set; }
        public string TargetID { get; set; }
        public string WinUser { get; set; }
        public string Workstation { get; set; }
        public IUser Receipient { get; set; }
        public int ReceipientID { get; set; }
        public IUser Source { get; set; }
        public int UserID { get; set; }
    }

    public class ApplicationAuditManager : ManagerBase, IApplicationAuditManager
    {
        private const string Table = "__ApplicationAudit";

        public IApplicationAudit Add(IApplicationAudit audit)
        {
            Insert(Table, row =>
            {
                row["Action"] = (int)audit.Action;
                row["EntityType"] = (int)audit.EntityType;
                row["Description"] = audit.Description;
                row["Status"] = (int)audit.Status;
                row["Stamp"] = audit.Stamp;
                row["ReceipientID"] = audit.ReceipientID;
                row["UserID"] = audit.UserID;
                row["TargetID"] = audit.TargetID;
                row["WinUser"] = audit.WinUser;
                row["Workstation"] = audit.Workstation;
                row["Domain"] = audit.Domain;
            });
            audit.ID = Host.LastInsertID;
            return audit;
        }

        public Collection<IApplicationAudit> Get(Collection<SearchParameter> criteria) { return Read(Table, criteria, Make); }

        public Collection<IApplicationAudit> Get(DateTime datefrom, DateTime dateto)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Stamp", datefrom, ComparismType.GreaterThanOrEqualTo));
            criteria.Add(new SearchParameter("Stamp", dateto, ComparismType.LessThanOrEqualTo));
            return Get(criteria);
        }

        public Collection<IApplicationAudit> Get(int userid) { return Get(Where("UserID", userid)); }
        public IApplicationAudit CreateApplicationAudit() { return new ApplicationAudit(); }

        public IApplicationAudit CreateApplicationAudit(int id, SOLRIFENAction action, SOLRIFENEntityType entity, string description, ResultType status, DateTime stamp, int receipientid, int userid, object previousstate, string targetid)
        {
            return CreateApplicationAudit(id, action, entity, description, status, stamp, receipientid, userid, previousstate, targetid, Environment.UserName, Environment.MachineName, Environment.UserDomainName);
        }

        public IApplicationAudit CreateApplicationAudit(int id, SOLRIFENAction action, SOLRIFENEntityType entity, string description, ResultType status, DateTime stamp, int receipientid, int userid, object previousstate, string targetid, string winuser, string workstation, string domain)
        {
            return new ApplicationAudit
            {
                ID = id, Action = action, EntityType = entity, Description = description, Status = status, Stamp = stamp, ReceipientID = receipientid,
                UserID = userid, PreviousState = previousstate, TargetID = targetid, WinUser = winuser, Workstation = workstation, Domain = domain
            };
        }

        public Collection<IApplicationAudit> GetAll() { return Get(new Collection<SearchParameter>()); }

        private static IApplicationAudit Make(IDataRecord r)
        {
            return new ApplicationAudit
            {
                ID = Int(r, "ID"), Action = (SOLRIFENAction)Int(r, "Action"), EntityType = (SOLRIFENEntityType)Int(r, "EntityType"), Description = Str(r, "Description"),
                Status = (ResultType)Int(r, "Status"), Stamp = Date(r, "Stamp"), ReceipientID = Int(r, "ReceipientID"), UserID = Int(r, "UserID"),
                TargetID = Str(r, "TargetID"), WinUser = Str(r, "WinUser"), Workstation = Str(r, "Workstation"), Domain = Str(r, "Domain")
            };
        }
    }
}
