/*
 * What every manager shares: the host it works through (CustomDataHost, else the current host),
 * one-row tables built from a table's schema, equality criteria, and readers of typed values.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public abstract class ManagerBase
    {
        public IDataHost CustomDataHost { get; set; }

        protected IDataHost Host { get { return CustomDataHost ?? CoreSingletonManager.CoreGlobals.Current_Host; } }

        /// <summary>Equality criteria from name, value pairs.</summary>
        protected static Collection<SearchParameter> Where(params object[] pairs)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            for (int i = 0; i < pairs.Length; i += 2)
                criteria.Add(new SearchParameter((string)pairs[i], pairs[i + 1], ComparismType.Equal));
            return criteria;
        }

        /// <summary>A table with the host's columns of tablename and one row that fill writes.</summary>
        protected DataTable Row(string tablename, Action<DataRow> fill)
        {
            DataTable table = new DataTable(tablename);
            table.Locale = CultureInfo.InvariantCulture;
            Host.GetSchema(ref table);
            DataRow row = table.NewRow();
            fill(row);
            table.Rows.Add(row);
            return table;
        }

        protected ActionResult Insert(string tablename, Action<DataRow> fill)
        {
            DataTable table = Row(tablename, fill);
            return Host.AddRecord(ref table);
        }

        /// <summary>Rewrites every column of the rows that match, so fill writes them all.</summary>
        protected ActionResult Update(string tablename, Action<DataRow> fill, Collection<SearchParameter> criteria)
        {
            DataTable table = Row(tablename, fill);
            return Host.UpdateRecord(ref table, criteria);
        }

        protected ActionResult Remove(string tablename, Collection<SearchParameter> criteria)
        {
            return Host.DeleteRecord(tablename, criteria);
        }

        protected Collection<T> Read<T>(string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing, Func<IDataRecord, T> make)
        {
            Collection<T> result = new Collection<T>();
            IDataReader reader = null;
            Host.GetRecords(ref reader, tablename, criteria, searchusing);
            if (reader != null)
            {
                using (reader)
                    while (reader.Read())
                        result.Add(make(reader));
            }
            return result;
        }

        protected Collection<T> Read<T>(string tablename, Collection<SearchParameter> criteria, Func<IDataRecord, T> make)
        {
            return Read(tablename, criteria, SearchUsing.AND, make);
        }

        protected static T First<T>(Collection<T> items)
        {
            return items.Count > 0 ? items[0] : default(T);
        }

        protected static string Str(IDataRecord record, string column)
        {
            object value = record[column];
            return value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected static int Int(IDataRecord record, string column)
        {
            object value = record[column];
            return value is DBNull ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        protected static bool Bool(IDataRecord record, string column)
        {
            object value = record[column];
            return !(value is DBNull) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        protected static DateTime Date(IDataRecord record, string column)
        {
            object value = record[column];
            return value is DBNull ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A setting value as stored: bytes as Base64 text.</summary>
        protected static string ToText(object value)
        {
            byte[] bytes = value as byte[];
            return bytes != null ? Convert.ToBase64String(bytes) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected static byte[] ToBytes(IDataRecord record, string column)
        {
            return Convert.FromBase64String(Str(record, column));
        }
    }
}
