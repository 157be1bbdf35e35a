/*
 * Saves, updates, deletes and loads Activity records in the __WKF_Activity table through the host
 * held by CoreSingletonManager.CoreGlobals.Current_Host. Writes build a one-row DataTable whose
 * columns come from the host's GetSchema, fill it from the activity, and pass it by reference to
 * AddRecord or UpdateRecord. Deletes and reads name their target rows with SearchParameter
 * collections. Every read passes its IDataReader through ReadData, which turns rows into Activity
 * objects. After each single Add, the host's insert id and error flag are copied into this
 * manager, and the new id into the activity.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Workflow.Utils
{
    /// <summary>
    /// Activity Object Management
    /// </summary>
    class ActivityManager
    {
        #region Member[s]

        /// <summary>
        /// Managed Database Table Name
        /// </summary>
        private readonly string BaseTable = "__WKF_Activity";

        /// <summary>
        /// Id of last inserted record
        /// </summary>
        private int lastInsertId;

        /// <summary>
        /// true if error encountered during last transaction
        /// </summary>
        private bool hasErrors;

        #endregion

        #region Property[s]

        /// <summary>
        /// Id of last Inserted record 
        /// </summary>
        public int LastInserId
        {
            // Only Add sets this, from the host after its insert; before any Add it is 0.
            get { return this.lastInsertId; }
            private set { this.lastInsertId = value; }
        }

        /// <summary>
        /// true if error encountered during last transaction
        /// </summary>
        public bool HasErrors
        {
            // Also set only by Add; Edit, Delete and the reads leave it unchanged.
            get { return this.hasErrors; }
            private set { this.hasErrors = value; }
        }

        #endregion

        #region Method[s]

        /// <summary>
        /// Add Activity
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public ActionResult Add(Activity activity)
        {
            // The table is named after the managed table so that GetSchema can fill in its
            // columns; the row indexers below throw if a named column is missing.
            DataTable dataholder = new DataTable(this.BaseTable);
            // Invariant culture keeps the table's string comparison and sorting the same on every
            // machine.
            dataholder.Locale = CultureInfo.InvariantCulture;
            CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dataholder);

            DataRow row = dataholder.NewRow();
            // Id is not filled in; after AddRecord, the host's LastInsertID becomes both
            // LastInserId and activity.Id.
            row["ActivityId"] = activity.ActivityId;
            row["WorkflowId"] = activity.WorkflowId;
            row["Title"] = activity.Title;
            row["Description"] = activity.Description;
            row["PreviousActivityId"] = activity.PreviousActivityId;

            dataholder.Rows.Add(row);

            ActionResult result = CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref dataholder);
            // Read right after AddRecord, before any other host call, so they describe this
            // insert.
            this.LastInserId = CoreSingletonManager.CoreGlobals.Current_Host.LastInsertID;
            this.HasErrors = CoreSingletonManager.CoreGlobals.Current_Host.HasErrors;
            // The caller's activity is changed in place, so the caller can use its Id afterwards
            // without another lookup.
            activity.Id = this.LastInserId;
            return result;
        }

        /// <summary>
        /// Add Activity
        /// </summary>
        /// <param name="activities"></param>
        /// <returns></returns>
        public ActionResult Add(Collection<Activity> activities)
        {
            // Each activity goes through the single Add in order. The result of the first add that
            // reported errors is returned, otherwise Success. LastInserId and HasErrors end
            // up describing only the last activity, and an empty collection makes no host call at
            // all.
            ActionResult failed = null;
            foreach (Activity activity in activities)
            {
                ActionResult result = this.Add(activity);
                if (this.HasErrors && failed == null)
                    failed = result;
            }
            return failed ?? new ActionResult(ResultType.Success);
        }

        /// <summary>
        /// Update Activity
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public ActionResult Edit(Activity activity)
        {
            DataTable dataholder = new DataTable(this.BaseTable);
            dataholder.Locale = CultureInfo.InvariantCulture;
            CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dataholder);

            // Unlike Add, the row carries Id, which must already be the stored record's id for the
            // update below to find it.
            DataRow row = dataholder.NewRow();
            row["Id"] = activity.Id;
            row["ActivityId"] = activity.ActivityId;
            row["WorkflowId"] = activity.WorkflowId;
            row["Title"] = activity.Title;
            row["Description"] = activity.Description;
            row["PreviousActivityId"] = activity.PreviousActivityId;

            dataholder.Rows.Add(row);

            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            // The filter limits the update to the row whose Id equals activity.Id; for example, Id
            // 42 updates only record 42.
            parameters.Add(new SearchParameter(new DataColumn("Id")
                , activity.Id, ComparismType.Equal));

            return CoreSingletonManager.CoreGlobals.Current_Host.UpdateRecord(ref dataholder, parameters);
        }

        /// <summary>
        /// Delete Activity
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult Delete(int id)
        {
            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            // Rows are matched on the numeric Id, not on the activity Guid.
            parameters.Add(new SearchParameter("Id", id, ComparismType.Equal));

            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(this.BaseTable, parameters);
        }

        /// <summary>
        /// Get Activity for Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Activity Get(int id)
        {
            // The host assigns the reader through the ref argument; if the reader stays null,
            // ReadData returns an empty collection and this method returns null.
            IDataReader reader = null;
            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            parameters.Add(new SearchParameter("Id", id, ComparismType.Equal));

            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, parameters);

            Collection<Activity> activities = this.ReadData(reader);
            // When several rows match, only the first one read is returned.
            if (activities.Count > 0)
                return activities[0];
            else
                return null;
        }

        /// <summary>
        /// Get Activity for guuid
        /// </summary>
        /// <param name="activityid"></param>
        /// <returns></returns>
        public Activity Get(Guid activityid)
        {
            IDataReader reader = null;
            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            // The Guid is compared as its default string form, the 36-character hyphenated text,
            // so a match depends on the column holding that same text.
            parameters.Add(new SearchParameter("ActivityId", activityid.ToString(), ComparismType.Equal));

            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, parameters);

            Collection<Activity> activities = this.ReadData(reader);
            if (activities.Count > 0)
                return activities[0];
            else
                return null;
        }

        /// <summary>
        /// Get Activities for workflow
        /// </summary>
        /// <param name="workflowid"></param>
        /// <returns></returns>
        public Collection<Activity> GetActivities(int workflowid)
        {
            IDataReader reader = null;
            Collection<SearchParameter> parameters = new Collection<SearchParameter>();
            parameters.Add(new SearchParameter("WorkflowId", workflowid, ComparismType.Equal));

            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, parameters);
            return this.ReadData(reader);
        }

        /// <summary>
        /// Get Collection of Activities for Search Criteria
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public Collection<Activity> Get(Collection<SearchParameter> criteria)
        {
            IDataReader reader = null;

            // The caller's criteria go to the host unchanged.
            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, criteria);
            return this.ReadData(reader);
        }

        /// <summary>
        /// Read Workflow Activities
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        Collection<Activity> ReadData(IDataReader reader)
        {
            Collection<Activity> col = new Collection<Activity>();
            Activity a;
            if (reader != null)
            {
                while (reader.Read())
                {
                    // The five-argument constructor keeps the stored Guid, and PreviousActivityId
                    // is read after it, while ProcessPaths and Owners keep their constructor
                    // defaults because no column is read for them. Convert.ToInt32 throws on a
                    // DBNull Id or WorkflowId, and new Guid throws FormatException when ActivityId
                    // or PreviousActivityId is not valid Guid text.
                    a = new Activity
                    (
                          Convert.ToInt32(reader["Id"])
                        , Convert.ToInt32(reader["WorkflowId"])
                        , new Guid(Convert.ToString(reader["ActivityId"]))
                        , Convert.ToString(reader["Title"])
                        , Convert.ToString(reader["Description"])
                    );
                    a.PreviousActivityId = new Guid(Convert.ToString(reader["PreviousActivityId"]));
                    col.Add(a);

                }
                // The reader is closed only after every row has been read.
                reader.Close();
            }
            return col;
        }

        #endregion
    }
}
