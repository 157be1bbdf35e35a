/*
 * The offline store's map of the documents synchronised into it: one __SNC_Document row per
 * document, its DMSID and the Stamp it had when it was copied (OriginalStamp). Statistics reads the
 * map to tell a conflict: a document changed online that is also held offline. Every call goes
 * through CustomHost, the offline data host.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Syncronize
{
    public class DocumentMap
    {
        public DocumentMap(string dmsid, DateTime originalstamp)
        {
            DMSID = dmsid;
            OriginalStamp = originalstamp;
        }

        public string DMSID { get; set; }
        public DateTime OriginalStamp { get; set; }
    }

    public class DocumentMapManager
    {
        private const string Table = "__SNC_Document";

        public IDataHost CustomHost { get; set; }

        /// <summary>Adds the map, replacing the one of the same DMSID.</summary>
        public void Add(DocumentMap map)
        {
            Collection<SearchParameter> search = new Collection<SearchParameter>();
            search.Add(new SearchParameter("DMSID", map.DMSID, ComparismType.Equal));
            CustomHost.DeleteRecord(Table, search);

            DataTable table = new DataTable(Table) { Locale = CultureInfo.InvariantCulture };
            CustomHost.GetSchema(ref table);
            DataRow row = table.NewRow();
            row["DMSID"] = map.DMSID;
            row["OriginalStamp"] = map.OriginalStamp;
            table.Rows.Add(row);
            CustomHost.AddRecord(ref table);
        }

        public Collection<DocumentMap> GetAll()
        {
            Collection<DocumentMap> maps = new Collection<DocumentMap>();
            IDataReader reader = null;
            CustomHost.GetRecords(ref reader, Table);
            while (reader.Read())
                maps.Add(new DocumentMap(reader["DMSID"].ToString(), Convert.ToDateTime(reader["OriginalStamp"], CultureInfo.InvariantCulture)));
            reader.Close();
            return maps;
        }
    }
}
