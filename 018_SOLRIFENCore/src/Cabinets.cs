/*
 * Cabinets and their fields, kept in __Cabinet and __Field, each cabinet with a table of its own
 * named after it: __DMSID and one column per field. CabinetDynamicManager reads and writes the
 * rows of those tables.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public class Cabinet : ICabinet
    {
        public Cabinet() { Fields = new Collection<IField>(); }

        public Cabinet(int id, string name, string displayname, string description, CabinetState state, bool isused, DateTime stamp, int userid) : this()
        {
            ID = id; Name = name; DisplayName = displayname; Description = description; CabinetState = state;
            IsUsed = isused; Stamp = stamp; UserID = userid;
        }

        public CabinetState CabinetState { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public Collection<IField> Fields { get; set; }
        public int ID { get; set; }
        public bool IsUsed { get; set; }
        public string Name { get; set; }
        public DateTime Stamp { get; set; }
        public int UserID { get; set; }
        public object Tag { get; set; }
        public object LegacyTag { get; set; }

        public override string ToString() { return DisplayName; }

        /// <summary>The display name, then the names of the fields ("Invoices: Number, Date").</summary>
        public string ToString(string format, IFormatProvider formatprovider)
        {
            string[] names = new string[Fields.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = Fields[i].DisplayName;
            return string.Format(formatprovider, "{0}: {1}", DisplayName, string.Join(", ", names));
        }

        /// <summary>Puts the fields in the order they were added (by ID).</summary>
        public void SortFields()
        {
            IField[] fields = new IField[Fields.Count];
            Fields.CopyTo(fields, 0);
            Array.Sort(fields, (a, b) => a.ID.CompareTo(b.ID));
            Fields = new Collection<IField>(fields);
        }
    }

    public class Field : IField
    {
        public Field() { DataType = SOLRIFENDataType.ShortText; AllowNull = true; }

        public Field(int id, int cabinetid, string name, string displayname, FieldType type, bool allownull, bool isreadonly, bool isunique, bool isautoincrement, object defaultvalue, SOLRIFENDataType datatype, int length, string description)
        {
            ID = id; CabinetID = cabinetid; Name = name; DisplayName = displayname; Type = type; AllowNull = allownull;
            IsReadOnly = isreadonly; IsUnique = isunique; IsAutoIncrement = isautoincrement;
            DefaultValue = Convert.ToString(defaultvalue, CultureInfo.InvariantCulture); DataType = datatype; Length = length; Description = description;
        }

        public int ID { get; set; }
        public int CabinetID { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public SOLRIFENDataType DataType { get; set; }
        public FieldType Type { get; set; }
        public string DefaultValue { get; set; }
        public int Length { get; set; }
        public bool IsAutoIncrement { get; set; }
        public bool AllowNull { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsUnique { get; set; }
        public string Description { get; set; }
        public IPickList PickList { get; set; }
        public override string ToString() { return DisplayName; }
    }

    public class CabinetManager : ManagerBase, ICabinetManager
    {
        private const string Table = "__Cabinet";

        public ICabinet Add(ref ICabinet cabinet) { return Add(ref cabinet, false); }

        /// <summary>Adds the cabinet to the host with the folder for its files made.</summary>
        public ICabinet Add(ref ICabinet cabinet, string folderpath)
        {
            FileSystem.CreateFolder(folderpath);
            return Add(ref cabinet, false);
        }

        /// <summary>
        /// Saves the cabinet and its fields, then creates its table (replacing one of that name when
        /// overwrite is set).
        /// </summary>
        public ICabinet Add(ref ICabinet cabinet, bool overwrite)
        {
            ICabinet c = cabinet;
            Insert(Table, row => Fill(row, c));
            cabinet.ID = Host.LastInsertID;
            FieldManager fields = new FieldManager { CustomDataHost = CustomDataHost };
            DataTable table = new DataTable(cabinet.Name);
            table.Columns.Add("__DMSID", typeof(string));
            for (int i = 0; i < cabinet.Fields.Count; i++)
            {
                IField field = cabinet.Fields[i];
                field.CabinetID = cabinet.ID;
                fields.Add(ref field);
                table.Columns.Add(field.Name, field.DataType.SystemType);
            }
            Host.CreateTable(ref table, overwrite);
            return cabinet;
        }

        public bool Exist(string name) { return Get(Where("Name", name)).Count > 0; }

        public ICabinet Get(int id) { return Get(id, false); }
        public ICabinet Get(int id, bool loadfields) { return First(Get(Where("ID", id), loadfields)); }
        public ICabinet Get(string name, bool loadfields) { return First(Get(Where("Name", name), loadfields)); }
        public Collection<ICabinet> Get(Collection<SearchParameter> criteria) { return Get(criteria, false); }

        public Collection<ICabinet> Get(Collection<SearchParameter> criteria, bool loadfields)
        {
            Collection<ICabinet> cabinets = Read(Table, criteria, Make);
            if (loadfields)
            {
                FieldManager fields = new FieldManager { CustomDataHost = CustomDataHost };
                foreach (ICabinet cabinet in cabinets)
                    cabinet.Fields = fields.GetFields(cabinet.ID);
            }
            return cabinets;
        }

        public Collection<ICabinet> GetAll() { return GetAll(false); }
        public Collection<ICabinet> GetAll(bool loadfields) { return Get(new Collection<SearchParameter>(), loadfields); }
        public Collection<ICabinet> GetAll(bool loadfields, bool loadpicklists) { return GetAll(loadfields); }

        public ICabinet CreateCabinet() { return new Cabinet(); }

        public ICabinet CreateCabinet(int id, string name, string displayname, string description, CabinetState state, bool isused, DateTime stamp, int userid, Collection<IField> fields)
        {
            return new Cabinet(id, name, displayname, description, state, isused, stamp, userid) { Fields = fields };
        }

        private static void Fill(DataRow row, ICabinet c)
        {
            row["Name"] = c.Name;
            row["DisplayName"] = c.DisplayName;
            row["Description"] = c.Description;
            row["CabinetState"] = (int)c.CabinetState;
            row["IsUsed"] = c.IsUsed;
            row["Stamp"] = c.Stamp;
            row["UserID"] = c.UserID;
        }

        private static ICabinet Make(IDataRecord r)
        {
            return new Cabinet(Int(r, "ID"), Str(r, "Name"), Str(r, "DisplayName"), Str(r, "Description"), (CabinetState)Int(r, "CabinetState"), Bool(r, "IsUsed"), Date(r, "Stamp"), Int(r, "UserID"));
        }
    }

    public class FieldManager : ManagerBase, IFieldManager
    {
        private const string Table = "__Field";

        public IField CreateField() { return new Field(); }

        public IField CreateField(int id, int cabinetid, string name, string displayname, FieldType type, bool allownull, bool isreadonly, bool isunique, bool isautoincrement, object defaultvalue, SOLRIFENDataType datatype, int length, string description)
        {
            return new Field(id, cabinetid, name, displayname, type, allownull, isreadonly, isunique, isautoincrement, defaultvalue, datatype, length, description);
        }

        public IField Add(ref IField field)
        {
            IField f = field;
            Insert(Table, row => Fill(row, f));
            field.ID = Host.LastInsertID;
            return field;
        }

        public IField Edit(ref IField field) { return Edit(ref field, false); }

        /// <summary>Saves the field's settings, and its pick list link when savepicklist is set.</summary>
        public IField Edit(ref IField field, bool savepicklist)
        {
            IField f = field;
            Update(Table, row => Fill(row, f), Where("ID", f.ID));
            if (savepicklist && f.PickList != null)
            {
                Remove("__PickList", Where("FieldID", f.ID));
                Collection<IPickList> links = new Collection<IPickList> { f.PickList };
                new PickListManager { CustomDataHost = CustomDataHost }.Add(ref links);
            }
            return field;
        }

        /// <summary>The field, with its pick list link when loadpicklist is set.</summary>
        public IField GetField(int id, bool loadpicklist)
        {
            IField field = First(Read(Table, Where("ID", id), Make));
            if (field != null && loadpicklist)
                field.PickList = First(Read("__PickList", Where("FieldID", id), r => (IPickList)new PickList(Int(r, "FieldID"), Int(r, "ListID"))));
            return field;
        }

        public Collection<IField> GetFields(int cabinetid)
        {
            Cabinet sorter = new Cabinet { Fields = Read(Table, Where("CabinetID", cabinetid), Make) };
            sorter.SortFields();
            return sorter.Fields;
        }

        private static void Fill(DataRow row, IField f)
        {
            row["CabinetID"] = f.CabinetID;
            row["Name"] = f.Name;
            row["DisplayName"] = f.DisplayName;
            row["Type"] = (int)f.Type;
            row["AllowNull"] = f.AllowNull;
            row["IsReadOnly"] = f.IsReadOnly;
            row["IsUnique"] = f.IsUnique;
            row["IsAutoIncrement"] = f.IsAutoIncrement;
            row["DefaultValue"] = f.DefaultValue;
            row["DataType"] = f.DataType.CodeName.ToString();
            row["Length"] = f.Length;
            row["Description"] = f.Description;
        }

        private static IField Make(IDataRecord r)
        {
            SOLRIFENDataType.InternalName code = (SOLRIFENDataType.InternalName)Enum.Parse(typeof(SOLRIFENDataType.InternalName), Str(r, "DataType"));
            SOLRIFENDataType type = (SOLRIFENDataType)typeof(SOLRIFENDataType).GetField(code.ToString()).GetValue(null);
            return new Field(Int(r, "ID"), Int(r, "CabinetID"), Str(r, "Name"), Str(r, "DisplayName"), (FieldType)Int(r, "Type"), Bool(r, "AllowNull"), Bool(r, "IsReadOnly"),
                Bool(r, "IsUnique"), Bool(r, "IsAutoIncrement"), Str(r, "DefaultValue"), type, Int(r, "Length"), Str(r, "Description"));
        }
    }

    public class CabinetDynamicManager : ManagerBase, ICabinetDynamicManager
    {
        /// <summary>Replaces the rows that match criteria (none when it is empty) with the table's rows.</summary>
        public void Add(string cabinetname, DataTable table, Collection<SearchParameter> criteria)
        {
            Add(cabinetname, new Collection<DataRow>(new System.Collections.Generic.List<DataRow>(table.Select())), criteria);
        }

        public void Add(string cabinetname, Collection<DataRow> rows, Collection<SearchParameter> criteria)
        {
            if (criteria != null && criteria.Count > 0)
                Delete(cabinetname, criteria);
            foreach (DataRow source in rows)
                Insert(cabinetname, row => Copy(source, row));
        }

        public void Add(string cabinetname, DataRow row, Collection<SearchParameter> criteria)
        {
            Add(cabinetname, new Collection<DataRow> { row }, criteria);
        }

        /// <summary>Adds a row of the values to the cabinet's table.</summary>
        public ICabinet Add(ref ICabinet cabinet, Collection<DataParameter> items)
        {
            Insert(cabinet.Name, row => Copy(items, row));
            return cabinet;
        }

        public ICabinetDynamicManager CreateNewInstance() { return new CabinetDynamicManager { CustomDataHost = CustomDataHost }; }

        public bool Delete(string cabinetname, Collection<SearchParameter> criteria)
        {
            return Remove(cabinetname, criteria).Result == ResultType.Success;
        }

        /// <summary>Writes the values into the rows that match, leaving their other columns as they are.</summary>
        public ICabinet Edit(string cabinetname, Collection<DataParameter> items, Collection<SearchParameter> criteria)
        {
            DataTable current = Get(cabinetname, criteria);
            if (current.Rows.Count > 0)
            {
                DataRow row = current.Rows[0];
                Copy(items, row);
                Edit(cabinetname, row, criteria);
            }
            return new CabinetManager { CustomDataHost = CustomDataHost }.Get(cabinetname, false);
        }

        public void Edit(string cabinetname, DataRow row, Collection<SearchParameter> criteria)
        {
            Update(cabinetname, target => Copy(row, target), criteria);
        }

        public void Edit(string cabinetname, Collection<DataRow> rows, Collection<SearchParameter> criteria)
        {
            foreach (DataRow row in rows)
                Edit(cabinetname, row, criteria);
        }

        public void Edit(string cabinetname, DataTable table, Collection<SearchParameter> criteria)
        {
            foreach (DataRow row in table.Rows)
                Edit(cabinetname, row, criteria);
        }

        public DataTable Get(string cabinetname, Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            DataTable table = new DataTable(cabinetname);
            table.Locale = CultureInfo.InvariantCulture;
            IDataReader reader = GetInReader(cabinetname, criteria, searchusing);
            if (reader != null)
                using (reader)
                    table.Load(reader);
            return table;
        }

        public DataTable Get(string cabinetname, Collection<SearchParameter> criteria) { return Get(cabinetname, criteria, SearchUsing.AND); }

        public IDataReader GetInReader(string cabinetname, Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            IDataReader reader = null;
            Host.GetRecords(ref reader, cabinetname, criteria, searchusing);
            return reader;
        }

        private static void Copy(DataRow source, DataRow target)
        {
            foreach (DataColumn column in target.Table.Columns)
                if (source.Table.Columns.Contains(column.ColumnName))
                    target[column.ColumnName] = source[column.ColumnName];
        }

        /// <summary>The values into the row; an empty text for a column of another type is no value.</summary>
        private static void Copy(Collection<DataParameter> items, DataRow target)
        {
            foreach (DataParameter item in items)
                if (target.Table.Columns.Contains(item.Column.ColumnName))
                    target[item.Column.ColumnName] = item.Value == null || (item.Value as string == "" && target.Table.Columns[item.Column.ColumnName].DataType != typeof(string)) ? DBNull.Value : item.Value;
        }
    }
}
