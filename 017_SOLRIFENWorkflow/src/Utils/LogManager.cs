/*
 * Records and reads the per-document workflow history kept in the log table. Log is a plain
 * serializable holder whose properties map one to one onto the table's columns. LogManager turns a
 * Log into a schema-shaped DataTable row for insert, or rebuilds Logs from a data reader. All
 * storage goes through the host held by CoreSingletonManager.CoreGlobals: the schema is fetched
 * before a row is built, and records are added, deleted or read with collections of search
 * parameters. Both reads share one private ReadData step, so any change to the column set must be
 * made in Add and ReadData together.
 */
using System;
using SOLRIFEN.Shared;
using SOLRIFEN.Core;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;

namespace SOLRIFEN.Workflow.Utils
{
    /// <summary>
    /// Log
    /// </summary>
    [Serializable]
    class Log
    {
        /// <summary>
        /// Holds Id
        /// </summary>
        private int id;
        /// <summary>
        /// Holds the workflow id
        /// </summary>
        private int workflowid;
        /// <summary>
        /// Holds the document id
        /// </summary>
        private string docid;
        /// <summary>
        /// Holds the activity id
        /// </summary>
        private Guid activityid;
        /// <summary>
        /// Holds the user id
        /// </summary>
        private int userid;
        /// <summary>
        /// Holds the State
        /// </summary>
        private WorkflowState state;
        /// <summary>
        /// Holds the notes
        /// </summary>
        private string notes;
        /// <summary>
        /// Holds the datetime
        /// </summary>
        private DateTime lastmodified;
        /// <summary>
        /// Constructor
        /// </summary>
        public Log()
        {
        }
        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="workflowid">Workflow Id</param>
        /// <param name="documentid">Document Id</param>
        /// <param name="activityid">Activity Id</param>
        /// <param name="userid">User Id</param>
        /// <param name="state">Workflow State</param>
        /// <param name="notes">Notes</param>
        /// <param name="lastmodified">LAst modified date</param>
        public Log(int id, int workflowid, string documentid, Guid activityid, int userid, WorkflowState state, string notes, DateTime lastmodified)
            : this()
        {
            // Every argument goes through its property setter. The parameterless constructor does
            // nothing, so a Log built with it has zero ids, null document id and notes, an empty
            // Guid, the enum's default State and DateTime.MinValue.
            this.Id = id;
            this.WorkflowId = workflowid;
            this.DocumentId = documentid;
            this.ActivityId = activityid;
            this.UserId = userid;
            this.State = state;
            this.Notes = notes;
            this.LastModified = lastmodified;
        }
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// Workflow Id
        /// </summary>
        public int WorkflowId
        {
            get { return this.workflowid; }
            set { this.workflowid = value; }
        }
        /// <summary>
        /// Document Id
        /// </summary>
        public string DocumentId
        {
            get { return this.docid; }
            set { this.docid = value; }
        }
        /// <summary>
        /// Activity Id
        /// </summary>
        public Guid ActivityId
        {
            get { return this.activityid; }
            set { this.activityid = value; }
        }
        /// <summary>
        /// User Id
        /// </summary>
        public int UserId
        {
            get { return this.userid; }
            set { this.userid = value; }
        }
        /// <summary>
        /// State
        /// </summary>
        public WorkflowState State
        {
            get { return this.state; }
            set { this.state = value; }
        }
        /// <summary>
        /// Notes
        /// </summary>
        public string Notes
        {
            get { return this.notes; }
            set { this.notes = value; }
        }
        /// <summary>
        /// Last modified date
        /// </summary>
        public DateTime LastModified
        {
            get { return this.lastmodified; }
            set { this.lastmodified = value; }
        }
    }
    /// <summary>
    /// Log Manager
    /// </summary>
    class LogManager
    {
        /// <summary>
        /// Holds the base table name
        /// </summary>
        private readonly string BaseTable = "__WKF_Log"; //From Table resource file
        /// <summary>
        /// Constructors
        /// </summary>
        public LogManager()
        {
        }
        /// <summary>
        /// Add a log
        /// </summary>
        /// <param name="log">Log</param>
        /// <returns>ActionResult</returns>
        public ActionResult Add(Log log)
        {
            //Get the schema
            DataTable dtschema = new DataTable(this.BaseTable);
            // The invariant locale keeps the table's formatting and comparisons independent of the
            // user's culture. GetSchema then supplies the log table's columns, which must be
            // present before the row below can be indexed by column name.
            dtschema.Locale = CultureInfo.InvariantCulture;
            CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dtschema);
            //Add the row
            DataRow row = dtschema.NewRow();
            // Columns are filled by name, so each name here must match the schema the host
            // returns, or the assignment throws.
            row["Id"] = log.Id;
            row["WorkflowId"] = log.WorkflowId;
            row["DocumentId"] = log.DocumentId;
            row["ActivityId"] = log.ActivityId;
            row["UserId"] = log.UserId;
            // ReadData expects this column to read back as a WorkflowState member name, which it
            // parses while ignoring case.
            row["State"] = log.State;
            row["Notes"] = log.Notes;
            // Only the calendar date is kept. Taking the Date part drops the time of day, so an
            // entry made at 15:42 is stored as midnight of that day.
            row["LastModified"] = log.LastModified.Date;
            dtschema.Rows.Add(row);
            //Commit
            return CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref dtschema);
        }
        /// <summary>
        /// Delete a log
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>ActionResult</returns>
        public ActionResult Delete(int id)
        {
            // A single equality test on Id, the table's primary key, removes at most one entry.
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));
            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(this.BaseTable, criteria);
        }
        /// <summary>
        /// Delete log by parameters
        /// </summary>
        /// <param name="workflowid">Worlow Id</param>
        /// <param name="activityid">Activity Id</param>
        /// <param name="userid">User Id</param>
        /// <returns>ActionResult</returns>
        public ActionResult Delete(int workflowid, Guid activityid, int userid)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            // Each filter is added only when its value is above zero (an activity: when set), so
            // zero or a negative number places no limit on that column. Passing zero and
            // Guid.Empty leaves the criteria collection empty.
            if (workflowid > 0)
                criteria.Add(new SearchParameter("WorkflowId", workflowid, ComparismType.Equal));
            if (activityid != Guid.Empty)
                criteria.Add(new SearchParameter("ActivityId", activityid.ToString(), ComparismType.Equal));
            if (userid > 0)
                criteria.Add(new SearchParameter("UserId", userid, ComparismType.Equal));
            return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(this.BaseTable, criteria);
        }
        /// <summary>
        /// Get a log by id
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>Log</returns>
        public Log Get(int id)
        {
            // The host fills this reader through the ref argument. ReadData copes with it staying
            // null.
            IDataReader reader = null;
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));
            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, criteria);
            Collection<Log> readerresult = ReadData(reader);
            // Only the first match is returned. No match gives null, so callers must check for it.
            if (readerresult.Count > 0) return readerresult[0];
            else return null;
        }
        /// <summary>
        /// Get Log's by criteria
        /// </summary>
        /// <param name="criteria">Criteria</param>
        /// <returns>Collection of Log's</returns>
        public Collection<Log> Get(Collection<SearchParameter> criteria)
        {
            // Returns an empty collection, never null, when nothing matches or no reader is
            // produced.
            IDataReader reader = null;
            CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, criteria);
            return ReadData(reader);
        }
        /// <summary>
        /// Read the data from the reader
        /// </summary>
        /// <param name="reader">Data reader</param>
        /// <returns>Collection of Log's</returns>
        private Collection<Log> ReadData(IDataReader reader)
        {
            Collection<Log> result = new Collection<Log>();
            // A null reader yields an empty collection rather than an exception.
            if (reader != null)
            {
                while (reader.Read())
                {
                    // Each column is converted explicitly. ActivityId must be text in Guid format,
                    // or new Guid throws FormatException. State must name a WorkflowState member
                    // (case ignored), or Enum.Parse throws ArgumentException.
                    Log log = new Log(Convert.ToInt32(reader["Id"]),
                                    Convert.ToInt32(reader["WorkflowId"]),
                                    Convert.ToString(reader["DocumentId"]),
                                    new Guid(Convert.ToString(reader["ActivityId"])),
                                    Convert.ToInt32(reader["UserId"]),
                                    (WorkflowState)Enum.Parse(typeof(WorkflowState), Convert.ToString(reader["State"]), true),
                                    Convert.ToString(reader["Notes"]),
                                    Convert.ToDateTime(reader["LastModified"]));
                    result.Add(log);
                }
                // The reader is closed here once every row has been read, so callers cannot reuse
                // it afterwards.
                reader.Close();
            }
            return result;
        }
    }
}
