/*
 * Stores and reads one scan path per user in a table held by the current host. ScanSnapInfo is a
 * plain pair of user ID and path. ScanSnapInfoManager turns it into table rows using the host's
 * schema, add, delete and search calls. Add replaces a user's earlier row, and Get returns the
 * first matching row or an info whose path is empty.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN.ScanSnap.Utils
{
    class ScanSnapInfo
    {
        #region Properties

        public ScanSnapInfo()
        {
        }

        public ScanSnapInfo(int userid, string scanpath) : this()
        {
            UserId = userid;
            ScanPath = scanpath;
        }

        public int UserId { get; set; }

        public string ScanPath { get; set; }

        #endregion
    }

    /// <summary>
    /// All calls go through CoreGlobals.Current_Host, so a host must be set before any method runs.
    /// </summary>
    class ScanSnapInfoManager
    {
        private readonly string BaseTable = "__SCN_Settings";

        /// <summary>
        /// Loads the table schema first so the new row has the columns UserId and ScanPath. Then it
        /// removes the user's old rows and adds the new one. For example, saving user 7 twice
        /// leaves one row for user 7.
        /// </summary>
        public ActionResult Add(ScanSnapInfo scansnapinfo)
        {
            DataTable _table = new DataTable(BaseTable);
            _table.Locale = CultureInfo.InvariantCulture;

            CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref _table);

            DataRow _row = _table.NewRow();
            _row["UserId"] = scansnapinfo.UserId;
            _row["ScanPath"] = scansnapinfo.ScanPath;

            _table.Rows.Add(_row);

            Delete(scansnapinfo.UserId);

            return CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref _table);
        }

        public ActionResult Delete(int userid)
        {
            Collection<SearchParameter> _criteria = new Collection<SearchParameter>();
            _criteria.Add(new SearchParameter("UserId", userid, ComparismType.Equal));

            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(BaseTable, _criteria);
        }

        /// <summary>
        /// If several rows match, only the first is returned. With no match, the result carries an
        /// empty ScanPath.
        /// </summary>
        public ScanSnapInfo Get(int userid)
        {
            Collection<SearchParameter> _criteria = new Collection<SearchParameter>();
            _criteria.Add(new SearchParameter("UserId", userid, ComparismType.Equal));

            Collection<ScanSnapInfo> _apps = Get(_criteria);
            if (_apps.Count > 0)
                return _apps[0];
            return new ScanSnapInfo(userid, string.Empty);
        }

        private Collection<ScanSnapInfo> Get(Collection<SearchParameter> criteria)
        {
            IDataReader _reader = null;
            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref _reader, BaseTable, criteria);

            return ReadData(_reader);
        }

        /// <summary>
        /// A null reader yields an empty collection. A DBNull path becomes an empty string through
        /// Convert.ToString, and the reader is closed once all rows are read.
        /// </summary>
        private Collection<ScanSnapInfo> ReadData(IDataReader reader)
        {
            Collection<ScanSnapInfo> _list = new Collection<ScanSnapInfo>();

            if (reader != null)
            {
                while (reader.Read())
                {
                    ScanSnapInfo _snap = new ScanSnapInfo(Convert.ToInt32(reader["UserId"]),
                                                          Convert.ToString(reader["ScanPath"]));
                    _list.Add(_snap);
                }

                reader.Close();
            }

            return _list;
        }
    }
}
