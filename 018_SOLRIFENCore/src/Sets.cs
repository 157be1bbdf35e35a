/*
 * Reminders (__Reminder), sets of documents (__Set, __SetDocument), and pick lists: the items
 * (__PickListItem) and which items a field offers (__PickList, FieldID to the item's ID).
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public class Reminder : IReminder
    {
        public Reminder() { }

        public Reminder(int id, int userid, string documentid, string title, string description, DateTime date, DateTime time, bool seen, DateTime ignoreafter)
        {
            ID = id; UserID = userid; DocumentID = documentid; Title = title; Description = description; Date = date; Time = time; Seen = seen; IgnoreAfter = ignoreafter;
        }

        public DateTime Date { get; set; }
        public string Description { get; set; }
        public string DocumentID { get; set; }
        public int ID { get; set; }
        public DateTime IgnoreAfter { get; set; }
        public bool Seen { get; set; }
        public DateTime Time { get; set; }
        public string Title { get; set; }
        public int UserID { get; set; }
        public DateTime Stamp { get; set; }
        public object Tag { get; set; }
    }

    public class ReminderManager : ManagerBase, IReminderManager
    {
        private const string Table = "__Reminder";

        public IReminder Add(Collection<IReminder> reminders)
        {
            IReminder last = null;
            foreach (IReminder reminder in reminders)
                last = Add(reminder);
            return last;
        }

        public IReminder Add(IReminder reminder)
        {
            Insert(Table, row => Fill(row, reminder));
            reminder.ID = Host.LastInsertID;
            return reminder;
        }

        public IReminder Delete(int userid, bool seen) { Remove(Table, Where("UserID", userid, "Seen", seen)); return null; }

        public IReminder Delete(DateTime from, DateTime to)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Date", from, ComparismType.GreaterThanOrEqualTo));
            criteria.Add(new SearchParameter("Date", to, ComparismType.LessThanOrEqualTo));
            Remove(Table, criteria);
            return null;
        }

        public IReminder Delete(int userid, DateTime ignoreafter)
        {
            Collection<SearchParameter> criteria = Where("UserID", userid);
            criteria.Add(new SearchParameter("IgnoreAfter", ignoreafter, ComparismType.LessThan));
            Remove(Table, criteria);
            return null;
        }

        public IReminder Delete(ref IReminder reminder) { Remove(Table, Where("ID", reminder.ID)); return reminder; }
        public IReminder Delete(int id) { Remove(Table, Where("ID", id)); return null; }

        public IReminder Edit(ref IReminder reminder)
        {
            IReminder r = reminder;
            Update(Table, row => Fill(row, r), Where("ID", r.ID));
            return reminder;
        }

        public Collection<IReminder> Get(Collection<SearchParameter> criteria) { return Read(Table, criteria, Make); }
        public Collection<IReminder> Get(Collection<SearchParameter> criteria, SearchUsing searchusing) { return Read(Table, criteria, searchusing, Make); }
        public IReminder Get(int id) { return First(Get(Where("ID", id))); }
        public Collection<IReminder> Get(int userid, bool seen) { return Get(Where("UserID", userid, "Seen", seen)); }
        public Collection<IReminder> GetAll() { return Get(new Collection<SearchParameter>()); }

        private static void Fill(DataRow row, IReminder r)
        {
            row["UserID"] = r.UserID;
            row["DocumentID"] = r.DocumentID;
            row["Title"] = r.Title;
            row["Description"] = r.Description;
            row["Date"] = r.Date;
            row["Time"] = r.Time;
            row["Seen"] = r.Seen;
            row["IgnoreAfter"] = r.IgnoreAfter;
            row["Stamp"] = r.Stamp;
        }

        private static IReminder Make(IDataRecord r)
        {
            return new Reminder(Int(r, "ID"), Int(r, "UserID"), Str(r, "DocumentID"), Str(r, "Title"), Str(r, "Description"), Date(r, "Date"), Date(r, "Time"), Bool(r, "Seen"), Date(r, "IgnoreAfter"))
            {
                Stamp = Date(r, "Stamp")
            };
        }
    }

    public class Set : ISet
    {
        public Set() { Documents = new Collection<IDocument>(); }

        public Set(int id, string name, string description, DateTime stamp, int userid) : this()
        {
            ID = id; Name = name; Description = description; Stamp = stamp; UserID = userid;
        }

        public string Description { get; set; }
        public Collection<IDocument> Documents { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime Stamp { get; set; }
        public int UserID { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return Name; }
    }

    public class SetManager : ManagerBase, ISetManager
    {
        private const string Table = "__Set";

        public ISet Add(ref ISet set)
        {
            ISet s = set;
            Insert(Table, row => Fill(row, s));
            set.ID = Host.LastInsertID;
            return set;
        }

        public ISet Delete(ref ISet set) { Delete(set.ID); return set; }

        public ISet Delete(int id)
        {
            new SetDocumentManager { CustomDataHost = CustomDataHost }.Delete(id);
            Remove(Table, Where("ID", id));
            return null;
        }

        public ISet Edit(ref ISet set)
        {
            ISet s = set;
            Update(Table, row => Fill(row, s), Where("ID", s.ID));
            return set;
        }

        public bool Exist(string setname) { return Get(Where("Name", setname)).Count > 0; }
        public ISet Get(int id, bool loaddocuments) { return Load(First(Get(Where("ID", id))), loaddocuments); }
        public Collection<ISet> Get(Collection<SearchParameter> criteria) { return Read(Table, criteria, Make); }
        public Collection<ISet> Get(Collection<SearchParameter> criteria, SearchUsing searchusing) { return Read(Table, criteria, searchusing, Make); }

        public Collection<ISet> GetAll(bool loaddocuments)
        {
            Collection<ISet> sets = Get(new Collection<SearchParameter>());
            foreach (ISet set in sets)
                Load(set, loaddocuments);
            return sets;
        }

        public ISet GetUsersSet(int userid, int id, bool loaddocuments) { return Load(First(Get(Where("UserID", userid, "ID", id))), loaddocuments); }

        public Collection<ISet> GetUsersSets(int userid, bool loaddocuments)
        {
            Collection<ISet> sets = Get(Where("UserID", userid));
            foreach (ISet set in sets)
                Load(set, loaddocuments);
            return sets;
        }

        private ISet Load(ISet set, bool loaddocuments)
        {
            if (set != null && loaddocuments)
                set.Documents = new SetDocumentManager { CustomDataHost = CustomDataHost }.GetDocuments(set.ID);
            return set;
        }

        private static void Fill(DataRow row, ISet s)
        {
            row["Name"] = s.Name;
            row["Description"] = s.Description;
            row["Stamp"] = s.Stamp;
            row["UserID"] = s.UserID;
        }

        private static ISet Make(IDataRecord r)
        {
            return new Set(Int(r, "ID"), Str(r, "Name"), Str(r, "Description"), Date(r, "Stamp"), Int(r, "UserID"));
        }
    }

    public class SetDocument : ISetDocument
    {
        public SetDocument() { }
        public SetDocument(int setid, string documentid) { SetID = setid; DocumentID = documentid; }
        public string DocumentID { get; set; }
        public int SetID { get; set; }
    }

    public class SetDocumentManager : ManagerBase, ISetDocumentManager
    {
        private const string Table = "__SetDocument";

        public ISetDocument Add(Collection<ISetDocument> setdocuments)
        {
            ISetDocument last = null;
            foreach (ISetDocument setdocument in setdocuments)
                last = Add(setdocument);
            return last;
        }

        public ISetDocument Add(ISetDocument setdocument)
        {
            Insert(Table, row => { row["SetID"] = setdocument.SetID; row["DocumentID"] = setdocument.DocumentID; });
            return setdocument;
        }

        public ISetDocument Delete(string documentid, int setid) { Remove(Table, Where("DocumentID", documentid, "SetID", setid)); return new SetDocument(setid, documentid); }
        public ISetDocument Delete(int setid) { Remove(Table, Where("SetID", setid)); return new SetDocument(setid, null); }

        public Collection<ISet> GetSets(string documentid)
        {
            Collection<ISet> sets = new Collection<ISet>();
            SetManager manager = new SetManager { CustomDataHost = CustomDataHost };
            foreach (int id in Read(Table, Where("DocumentID", documentid), r => Int(r, "SetID")))
                sets.Add(manager.Get(id, false));
            return sets;
        }

        public bool SetsExist() { return Read(Table, new Collection<SearchParameter>(), r => 0).Count > 0; }

        public Collection<IDocument> GetDocuments(int setid)
        {
            Collection<IDocument> documents = new Collection<IDocument>();
            DocumentManager manager = new DocumentManager { CustomDataHost = CustomDataHost };
            foreach (string id in Read(Table, Where("SetID", setid), r => Str(r, "DocumentID")))
            {
                IDocument document = manager.Get(id);
                if (document != null)
                    documents.Add(document);
            }
            return documents;
        }
    }

    public class PickList : IPickList
    {
        public PickList() { }
        public PickList(int fieldid, int listid) { FieldID = fieldid; ListID = listid; }
        public int FieldID { get; set; }
        public int ListID { get; set; }
    }

    public class PickListManager : ManagerBase, IPickListManager
    {
        private const string Table = "__PickList";

        public IPickList Add(ref Collection<IPickList> picklists)
        {
            IPickList last = null;
            foreach (IPickList picklist in picklists)
            {
                last = picklist;
                Insert(Table, row => { row["FieldID"] = picklist.FieldID; row["ListID"] = picklist.ListID; });
            }
            return last;
        }

        /// <summary>The links of the field.</summary>
        public Collection<IPickList> Get(int fieldid)
        {
            return Read(Table, Where("FieldID", fieldid), r => (IPickList)new PickList(Int(r, "FieldID"), Int(r, "ListID")));
        }
    }

    public class PickListItem : IPickListItem
    {
        public PickListItem() { }
        public PickListItem(int id, string name, string description, DateTime stamp) { ID = id; Name = name; Description = description; Stamp = stamp; }
        public string Description { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime Stamp { get; set; }
        public override string ToString() { return Name; }
    }

    public class PickListItemManager : ManagerBase, IListManager
    {
        private const string Table = "__PickListItem";

        public IPickListItem Add(ref IPickListItem item)
        {
            IPickListItem i = item;
            Insert(Table, row => Fill(row, i));
            item.ID = Host.LastInsertID;
            return item;
        }

        public ActionResult Add(ref Collection<IPickListItem> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                IPickListItem item = items[i];
                Add(ref item);
            }
            return new ActionResult(ResultType.Success);
        }

        public IPickListItem Delete(int id) { Remove(Table, Where("ID", id)); return null; }

        public IPickListItem Delete(DateTime from, DateTime to)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Stamp", from, ComparismType.GreaterThanOrEqualTo));
            criteria.Add(new SearchParameter("Stamp", to, ComparismType.LessThanOrEqualTo));
            Remove(Table, criteria);
            return null;
        }

        public IPickListItem Delete(ref IPickListItem item) { Remove(Table, Where("ID", item.ID)); return item; }

        public IPickListItem Edit(ref IPickListItem item)
        {
            IPickListItem i = item;
            Update(Table, row => Fill(row, i), Where("ID", i.ID));
            return item;
        }

        public bool Exist(string listname) { return Read(Table, Where("Name", listname), Make).Count > 0; }
        public IPickListItem Get(ref IPickListItem item) { return First(Read(Table, Where("ID", item.ID), Make)); }

        public Collection<IPickListItem> Get(Collection<int> listids)
        {
            Collection<IPickListItem> items = new Collection<IPickListItem>();
            foreach (int id in listids)
            {
                IPickListItem item = First(Read(Table, Where("ID", id), Make));
                if (item != null)
                    items.Add(item);
            }
            return items;
        }

        /// <summary>The items the field offers.</summary>
        public Collection<IPickListItem> Get(int fieldid)
        {
            Collection<int> ids = new Collection<int>();
            foreach (IPickList link in new PickListManager { CustomDataHost = CustomDataHost }.Get(fieldid))
                ids.Add(link.ListID);
            return Get(ids);
        }

        private static void Fill(DataRow row, IPickListItem i)
        {
            row["Name"] = i.Name;
            row["Description"] = i.Description;
            row["Stamp"] = i.Stamp;
        }

        private static IPickListItem Make(IDataRecord r)
        {
            return new PickListItem(Int(r, "ID"), Str(r, "Name"), Str(r, "Description"), Date(r, "Stamp"));
        }
    }
}
