/*
 * Persists Lock objects as rows of the __WKF_Lock table through the current host and reads them
 * back. Add builds a row from the host-supplied schema. The Delete and Get overloads turn their
 * arguments into equality search criteria. Every Get overload ends in Get(criteria), which hands a
 * reader to ReadData to build Lock objects. Only workflow, document, user and last-modified values
 * go to the table and come back from it. Every other Lock setting keeps its default after a round
 * trip.
 */
using System;
using System.Data;
using System.Globalization;
using System.Collections.ObjectModel;

using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Components;

namespace SOLRIFEN.Workflow.Utils
{
    internal class LockManager
    {
        private readonly string BaseTable = "__WKF_Lock";

        public LockManager()
        {
        }

        public ActionResult Add(Lock @lock)
        {
            DataTable dt = new DataTable(this.BaseTable);
            dt.Locale = CultureInfo.InvariantCulture;
            // Fills dt with the table's columns. Without it, the row has no "WorkflowId" column,
            // and the indexers below throw ArgumentException.
            CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dt);

            DataRow row = dt.NewRow();
            row["WorkflowId"] = @lock.WorkflowId;
            row["DocumentId"] = @lock.DocumentId;
            row["UserId"] = @lock.UserId;
            row["LastModified"] = @lock.LastModified;
            dt.Rows.Add(row);

            // dt is passed by ref and holds the one new row.
            return CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref dt);
        }

        public ActionResult Delete(int id)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));
            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(this.BaseTable, criteria);
        }

        public ActionResult Delete(string documentid)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("DocumentId", documentid, ComparismType.Equal));
            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(this.BaseTable, criteria);
        }

        /// <summary>
        /// A value of zero or less leaves that column out of the criteria. For example, (5, 0)
        /// matches every lock of workflow 5 for any user.
        /// </summary>
        public ActionResult Delete(int workflowid, int userid)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            if (workflowid > 0) criteria.Add(new SearchParameter("WorkflowId", workflowid, ComparismType.Equal));
            if (userid > 0) criteria.Add(new SearchParameter("UserId", userid, ComparismType.Equal));
            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(this.BaseTable, criteria);
        }

        public Lock Get(int id)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));
            Collection<Lock> collection = Get(criteria);
            // Returns the first matching row, or null when nothing matches.
            if (collection.Count > 0) return collection[0];            
            else return null;
        }

        public Lock Get(string documentid)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("DocumentId", documentid, ComparismType.Equal));
            Collection<Lock> collection = Get(criteria);
            if (collection.Count > 0) return collection[0];
            else return null;
        }

        /// <summary>
        /// Same filtering rule as Delete(int, int). With both arguments zero or less, no criteria
        /// are added.
        /// </summary>
        public Collection<Lock> Get(int workflowid, int userid)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            if (workflowid > 0) criteria.Add(new SearchParameter("WorkflowId", workflowid, ComparismType.Equal));
            if (userid > 0) criteria.Add(new SearchParameter("UserId", userid, ComparismType.Equal));
            return Get(criteria);
        }

        public Collection<Lock> Get(Collection<SearchParameter> criteria)
        {
            IDataReader reader = null; 
            // The host fills the reader through ref. If it stays null, ReadData returns an empty
            // collection.
            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, criteria);
            return ReadData(reader);
        }

        private Collection<Lock> ReadData(IDataReader reader)
        {
            Collection<Lock> result = new Collection<Lock>();
            // A null reader yields an empty collection rather than an exception.
            if (reader != null)
            {
                while (reader.Read())
                {
                    // Convert.ToString maps a DBNull DocumentId to an empty string.
                    // Convert.ToInt32 and Convert.ToDateTime throw InvalidCastException on DBNull.
                    // Id is not read, because Lock has no field for it.
                    Lock lv = new Lock(Convert.ToInt32(reader["WorkflowId"]),
                                       Convert.ToString(reader["DocumentId"]),
                                       Convert.ToInt32(reader["UserId"]),
                                       Convert.ToDateTime(reader["LastModified"]));
                    result.Add(lv);
                }

                // The reader is closed here after the loop, so callers of Get never close it. It
                // stays open if a conversion above throws.
                reader.Close();
            }
            return result;
        }
    }
}
