/*
 * Stores workflows in the workflow table and decides conditional routing between activities.
 * Workflow is a serializable holder for one workflow row plus its activity collection.
 * WorkflowManager inserts, updates, deletes and reads those rows through the host in
 * CoreSingletonManager.CoreGlobals. On insert it passes the new id to the activities before saving
 * them with ActivityManager. Every read funnels through one ReadData step, and activities stay
 * empty unless a load flag is set. ActivityPath ties an activity to a Condition and returns the
 * true or false target each time its result is read.
 */
using System;
using SOLRIFEN.Shared;
using SOLRIFEN.Core;
using System.Globalization;
using System.Data;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Workflow.Utils
{
    /// <summary>
    /// Workflow class
    /// </summary>
    [Serializable]
    class Workflow
    {
        /// <summary>
        /// Holds Id
        /// </summary>
        private int id;
        /// <summary>
        /// Holds Title
        /// </summary>
        private string title;
        /// <summary>
        /// Holds Collection of Activities
        /// </summary>
        private Collection<Activity> activities;
        /// <summary>
        /// Holds the Cabinet Id
        /// </summary>
        private int cabinetid;
        /// <summary>
        /// Holds the last modified date
        /// </summary>
        private DateTime lastmodified;
        /// <summary>
        /// Hold the tag object
        /// </summary>
        private object tag;
        /// <summary>
        /// Holds the Start Activity Id
        /// </summary>
        private Guid startactivityid;
        /// <summary>
        /// Holds the SOS activity id
        /// </summary>
        private Guid sosactivityid;
        /// <summary>
        /// Holds the admin id
        /// </summary>
        private int adminid;

        /// <summary>
        /// Implements an instance of Workflow
        /// </summary>
        public Workflow()
        {
            // Activities starts as an empty collection, so Add can loop over it even when no
            // activities were assigned.
            this.activities = new Collection<Activity>();
            // The default date keeps only today's calendar date, with the time of day dropped.
            this.lastmodified = System.DateTime.Now.Date;
        }
        public Workflow(int id, string title, int cabinetid, Guid startactivityid, Guid sosactivityid, int adminid, DateTime lastmodified)
            : this()
        {
            this.Id = id;
            this.Title = title;
            this.CabinetId = cabinetid;
            this.StartActivityId = startactivityid;
            this.SosActivityId = sosactivityid;
            this.AdminId = adminid;
            // Writes the field directly rather than through the setter, replacing the date set by
            // the parameterless constructor.
            this.lastmodified = lastmodified;
        }
        public Workflow(int id, string title, int cabinetid, Guid startactivityid, Guid sosactivityid, int adminid, Collection<Activity> activities, DateTime lastmodified)
            : this(id, title, cabinetid, startactivityid, sosactivityid, adminid, lastmodified)
        {
            // Replaces the empty collection from the chained constructor with the caller's
            // collection, which may be null.
            this.Activities = activities;
        }
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// Activities
        /// </summary>
        public Collection<Activity> Activities
        {
            get { return activities; }
            set { activities = value; }
        }
        /// <summary>
        /// Cabinet Id
        /// </summary>
        public int CabinetId
        {
            get { return this.cabinetid; }
            set { this.cabinetid = value; }
        }
        /// <summary>
        /// Last modified date
        /// </summary>
        public DateTime LastModified
        {
            get { return this.lastmodified; }
            set { this.lastmodified = value; }
        }
        /// <summary>
        /// Tag object
        /// </summary>
        public object Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }
        /// <summary>
        /// Start Activity Id
        /// </summary>
        public Guid StartActivityId
        {
            get { return this.startactivityid; }
            set { this.startactivityid = value; }
        }
        /// <summary>
        /// SOS Activity Id
        /// </summary>
        public Guid SosActivityId
        {
            get { return this.sosactivityid; }
            set { this.sosactivityid = value; }
        }
        /// <summary>
        /// Admin Id
        /// </summary>
        public int AdminId
        {
            get { return this.adminid; }
            set { this.adminid = value; }
        }
        /// <summary>
        /// Output's the workflow object as a string
        /// </summary>
        /// <returns>Workflow as a string</returns>
        public override string ToString()
        {
            // The title alone is the display text, so lists bound to workflows show their titles.
            return this.Title;
        }
    }

    /// <summary>
    /// Workflow Manager
    /// </summary>
    class WorkflowManager
    {
        /// <summary>
        /// Holds the base table name
        /// </summary>
        private readonly string BaseTable = "__WKF_Workflow"; //From Table resource file
        /// <summary>
        /// Holds LAstInsertedId
        /// </summary>
        private int lastInseredId;
        /// <summary>
        /// Holds HasErrors
        /// </summary>
        private bool hasErrors;
        /// <summary>
        /// LastInsertedId
        /// </summary>
        public int LastInserId
        {
            // Set only by Add, from the host's LastInsertID. It stays zero before the first Add,
            // and Edit and Delete leave it unchanged.
            get { return this.lastInseredId; }
            private set { this.lastInseredId = value; }
        }
        /// <summary>
        /// HasErrors
        /// </summary>
        public bool HasErrors
        {
            // Copied from the host straight after the insert in Add, so it reflects only the
            // latest Add on this instance.
            get { return this.hasErrors; }
            private set { this.hasErrors = value; }
        }
        /// <summary>
        /// Implements the constructor
        /// </summary>
        public WorkflowManager() 
        {
        }
        /// <summary>
        /// Add a workflow
        /// </summary>
        /// <param name="workflow">Workflow</param>
        /// <returns>ActionResult</returns>
        public ActionResult Add(Workflow workflow)
        {
            //Get the schema
            DataTable dtschema = new DataTable(this.BaseTable);
            dtschema.Locale = CultureInfo.InvariantCulture;
            CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dtschema);
            //Add the row
            DataRow row = dtschema.NewRow();
            // Id is not set here, leaving the key to the table. The new value is read back from
            // the host after AddRecord.
            row["CabinetId"] = workflow.CabinetId;
            row["Title"] = workflow.Title;
            row["LastModified"] = workflow.LastModified;
            // The Guids and AdminId are written as strings, and ReadData parses them back with new
            // Guid and Convert.ToInt32.
            row["StartActivityId"] = workflow.StartActivityId.ToString();
            row["SosActivityId"] = workflow.SosActivityId.ToString();
            row["AdminId"] = workflow.AdminId.ToString();
            dtschema.Rows.Add(row);
            ActionResult result = CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref dtschema);
            // Read straight after AddRecord, before any other host call is made.
            this.LastInserId = CoreSingletonManager.CoreGlobals.Current_Host.LastInsertID;
            this.HasErrors = CoreSingletonManager.CoreGlobals.Current_Host.HasErrors;
            if (this.HasErrors)
                return result;
            // The new id goes into the caller's Workflow and then into each activity's WorkflowId
            // before the activities are saved, so the saved activities point at this workflow. If
            // the host reports 17, every activity is saved with WorkflowId 17. Saving them first
            // would store the old id.
            workflow.Id = this.LastInserId;
            foreach (Activity activity in workflow.Activities)
                activity.WorkflowId = workflow.Id;
            ActivityManager amanager = new ActivityManager();
            amanager.Add(workflow.Activities);
            
            // The returned result is that of the workflow row insert.
            return result;
        }
        /// <summary>
        /// Edit a workflow
        /// </summary>
        /// <param name="workflow">Workflow</param>
        /// <returns>ActionResult</returns>
        public ActionResult Edit(Workflow workflow)
        {
            //Get the schema
            DataTable dtschema = new DataTable(this.BaseTable);
            dtschema.Locale = CultureInfo.InvariantCulture;
            CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dtschema);
            //Add the row
            DataRow row = dtschema.NewRow();
            // Unlike Add, Id is written into the row, and the same Id selects the row to update.
            // The activities are not written by this method.
            row["Id"] = workflow.Id;
            row["CabinetId"] = workflow.CabinetId;
            row["Title"] = workflow.Title;
            row["LastModified"] = workflow.LastModified;
            row["StartActivityId"] = workflow.StartActivityId.ToString();
            row["SosActivityId"] = workflow.SosActivityId.ToString();
            row["AdminId"] = workflow.AdminId.ToString();
            dtschema.Rows.Add(row);
            Collection<SearchParameter> critera = new Collection<SearchParameter>();
            // This criterion is built from the schema's own Id column rather than from a column
            // name string.
            critera.Add(new SearchParameter(dtschema.Columns["Id"], workflow.Id, ComparismType.Equal));
            return CoreSingletonManager.CoreGlobals.Current_Host.UpdateRecord(ref dtschema, critera);
        }
        /// <summary>
        /// Delet a workflow by id
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>ActionResult</returns>
        public ActionResult Delete(int id)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));
            // Removes only the workflow row with this Id. No call is made to ActivityManager.
            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(this.BaseTable, criteria);
        }
        /// <summary>
        /// Get a workflow by id
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>Workflow</returns>
        public Workflow Get(int id)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));
            // Returns the first match or null. As with every read here, Activities is left as an
            // empty collection.
            Collection<Workflow> workflows = Get(criteria);
            if (workflows.Count > 0) return workflows[0];
            else return null;
        }
        /// <summary>
        /// Get workflows in a specified cabinet
        /// </summary>
        /// <param name="cabinetid">Cabinet Id</param>
        /// <returns>Collection of workflows</returns>
        public Collection<Workflow> GetWorkflows(int cabinetid)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("CabinetId", cabinetid, ComparismType.Equal));
            return Get(criteria);
        }
        /// <summary>
        /// Get workflows by criteria
        /// </summary>
        /// <param name="criteria">Criteria</param>
        /// <returns>Collection of workflows</returns>
        public Collection<Workflow> Get(Collection<SearchParameter> criteria)
        {
            // Several criteria are combined with AND.
            return Get(criteria, SearchUsing.AND);
        }
        /// <summary>
        /// Get workflows by criteria
        /// </summary>
        /// <param name="criteria">Criteria</param>
        /// <param name="searchusing">Search Using</param>
        /// <returns>Collection of workflows</returns>
        public Collection<Workflow> Get(Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            IDataReader reader = null;
            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, criteria, searchusing);
            return ReadData(reader);
        }
        /// <summary>
        /// Read the data from the reader
        /// </summary>
        /// <param name="reader">Data reader</param>
        /// <returns>Collection of workflows</returns>
        private Collection<Workflow> ReadData(IDataReader reader)
        {
            // Every public read comes through here with the flag off, so no read shown here loads
            // activities.
            return ReadData(reader, false);
        }
        /// <summary>
        /// Read the data from the reader
        /// </summary>
        /// <param name="reader">Data reader</param>
        /// <param name="loadactivities">Load activities</param>
        /// <returns>Collection of workflows</returns>
        private Collection<Workflow> ReadData(IDataReader reader, bool loadactivities)
        {
            Collection<Workflow> result = new Collection<Workflow>();
            if (reader != null)
            {
                while (reader.Read())
                {
                    // A null LastModified is replaced by the current time. Both Guid columns must
                    // hold Guid text, or new Guid throws FormatException, and CabinetId and
                    // AdminId must convert to int.
                    Workflow workflow = new Workflow(Convert.ToInt32(reader["Id"]),
                                    Convert.ToString(reader["Title"]),
                                    Convert.ToInt32(reader["CabinetId"]), 
                                    new Guid(Convert.ToString(reader["StartActivityId"])),
                                    new Guid(Convert.ToString(reader["SosActivityId"])),
                                    Convert.ToInt32(reader["AdminId"]),
                                    Convert.ToDateTime(reader["LastModified"] != DBNull.Value ? reader["LastModified"] : DateTime.Now));
                    result.Add(workflow);
                }
                // The reader is closed before activities are loaded, so no further query runs
                // while it is still open.
                reader.Close();
                if (loadactivities)
                {
                    ActivityManager amanager = new ActivityManager();
                    // GetActivities is called once per workflow, so loading N workflows makes N
                    // further calls.
                    foreach (Workflow workflow in result)
                        workflow.Activities = amanager.GetActivities(workflow.Id);
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Defines an activity path for conditions
    /// </summary>
    class ActivityPath
    {
        private int id;
        private Guid activityid;
        /// <summary>
        /// The condition decides the branch, and the two target ids are the activities chosen when
        /// it is true or false.
        /// </summary>
        private Condition activitycondition;
        private Guid truetargetactivityid;
        private Guid falsetargetactivityid;

        /// <summary>
        /// Instantiates an empty activity path
        /// </summary>
        public ActivityPath()
        {
        }

        /// <summary>
        /// Instantiates an activity path with parameters
        /// </summary>
        /// <param name="id">ActivityPath Id</param>
        /// <param name="activityid">Activity Id</param>
        /// <param name="activitycondition">Activity Condition</param>
        /// <param name="truetargetactivityid">True target activity id</param>
        /// <param name="falsetargetactivityid">False target activity id</param>
        public ActivityPath(int id, Guid activityid, Condition activitycondition, Guid truetargetactivityid, Guid falsetargetactivityid)
            : this()
        {
            this.Id = id;
            this.ActivtyId = activityid;
            this.ActivityCondition = activitycondition;
            this.TrueTagetActivityId = truetargetactivityid;
            this.FalseTargetActivityId = falsetargetactivityid;
        }
        /// <summary>
        /// Holds the id
        /// </summary>
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// Holds the activity id
        /// </summary>
        public Guid ActivtyId
        {
            get { return this.activityid; }
            set { this.activityid = value; }
        }
        /// <summary>
        /// Holds the activity condition
        /// </summary>
        public Condition ActivityCondition
        {
            get { return this.activitycondition; }
            set { this.activitycondition = value; }
        }
        /// <summary>
        /// Holds the true target activity id
        /// </summary>
        public Guid TrueTagetActivityId
        {
            get { return this.truetargetactivityid; }
            set { this.truetargetactivityid = value; }
        }
        /// <summary>
        /// Holds the target activity id
        /// </summary>
        public Guid FalseTargetActivityId
        {
            get { return this.falsetargetactivityid; }
            set { this.falsetargetactivityid = value; }
        }
        /// <summary>
        /// Checks the condition and returns the correct activity
        /// </summary>
        public Guid ResultTargetId
        {
            // The condition is evaluated on every read, so a cabinet-field condition repeats its
            // field lookup each time. ActivityCondition must be set first, or reading this throws
            // NullReferenceException. With a numeric condition whose operands are 5 and 3 and
            // whose operation is GreaterThan, the true target id is returned.
            get { return this.ActivityCondition.Result ? this.TrueTagetActivityId : this.FalseTargetActivityId; }
        }
    }
}
