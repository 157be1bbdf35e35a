/*
 * Represents one step of a workflow as a plain data holder. It keeps the step's database row id,
 * the owning workflow id, a Guid identity, a title, a description, the Guid of the step before it,
 * collections of onward paths and owners, and a free Tag. Every constructor chains down to the
 * parameterless one, so each instance starts with a fresh Guid and empty, non-null collections
 * before the richer constructors overwrite fields. ActivityManager stores and loads the scalar
 * fields, and ToString returns the title for display.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Workflow.Utils
{
    /// <summary>
    /// Workflow Activity
    /// </summary>
    [Serializable]
    class Activity
    {
        #region Enumerations
        /// <summary>
        /// Type of Workflow end
        /// </summary>
        internal enum EndOperationType
        {
            /// <summary>
            /// Document Accepted
            /// </summary>
            Accepted,

            /// <summary>
            /// Document untouched. Neutral mode
            /// </summary>
            Neutral,

            /// <summary>
            /// Document Rejected
            /// </summary>
            Rejected,
        }

        #endregion

        #region Member[s]

        /// <summary>
        /// Record Id
        /// </summary>
        private int id;

        /// <summary>
        /// Workflow Id
        /// </summary>
        private int workflowId;

        /// <summary>
        /// Activity Id / Guuid
        /// </summary>
        private Guid activityId;

        /// <summary>
        /// Title
        /// </summary>
        private string title;

        /// <summary>
        /// Previous Activity Id
        /// </summary>
        private Guid previousActivityId;

        /// <summary>
        /// Activity description
        /// </summary>
        private string description;

        /// <summary>
        /// List of alternative next activities to move forward
        /// </summary>
        private Collection<ActivityPath> processPaths;

        /// <summary>
        /// Alloted Owners
        /// </summary>
        private Collection<ActivityOwner> owners;

        /// <summary>
        /// Tag for Misc Purpose
        /// </summary>
        private object tag;
        #endregion

        #region Constructor[s]

        /// <summary>
        /// Initializes a new instance of the Activity class
        /// </summary>
        public Activity()
        {
            // Each new instance gets its own Guid; the five-argument constructor overwrites it
            // afterwards, because a chained constructor's body runs before the caller's body.
            this.ActivityId = Guid.NewGuid();
            // Starting with empty collections lets callers add paths and owners straight away
            // without null checks; the setters later accept whatever collection is assigned.
            this.ProcessPaths = new Collection<ActivityPath>();
            this.Owners = new Collection<ActivityOwner>();
        }

        /// <summary>
        /// Initializes a new instance of the Activity class
        /// </summary>
        /// <param name="title"></param>
        /// <param name="desciption"></param>
        public Activity(string title, string desciption) :
            this()
        {
            // Stored as given, null included; ToString later returns this Title unchanged.
            this.Title = title;
            this.Description = desciption;
        }
        
        /// <summary>
        /// Initializes a new instance of the Activity class
        /// </summary>
        /// <param name="id"></param>
        /// <param name="workflowid"></param>
        /// <param name="activityid"></param>
        /// <param name="title"></param>
        /// <param name="description"></param>
        public Activity(int id, int workflowid, Guid activityid
            , string title, string description) :
            this(id, workflowid, title, description)
        {
            // Replaces the Guid made in the parameterless constructor, so a record loaded from
            // storage keeps its saved identity.
            this.ActivityId = activityid;
        }

        /// <summary>
        /// Initializes a new instance of the Activity class
        /// </summary>
        /// <param name="id"></param>
        /// <param name="workflowid"></param>
        /// <param name="title"></param>
        /// <param name="description"></param>
        public Activity(int id, int workflowid
            , string title, string description) :
            this(title, description)
        {
            // Runs after the title and description are set, so Id and WorkflowId are the only
            // fields this overload adds; PreviousActivityId is left at Guid.Empty.
            this.Id = id;
            this.WorkflowId = workflowid;
        }

        #endregion

        #region Property[s]
        /// <summary>
        /// Get/Set Activity id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Get/Set Workflow Id
        /// </summary>
        public int WorkflowId
        {
            get { return workflowId; }
            set { workflowId = value; }
        }

        /// <summary>
        /// Get/Set Activity GUUID
        /// </summary>
        public Guid ActivityId
        {
            get { return activityId; }
            set { activityId = value; }
        }


        /// <summary>
        /// Get/Set Title
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }


        /// <summary>
        /// Get/Set Previous Activity Id
        /// </summary>
        public Guid PreviousActivityId
        {
            // No constructor sets this, so it stays Guid.Empty until assigned.
            get { return previousActivityId; }
            set { previousActivityId = value; }
        }

        /// <summary>
        /// Get/Set Activity Description
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// Get Process Paths
        /// </summary>
        public Collection<ActivityPath> ProcessPaths
        {
            get
            {
                // Returns the stored collection itself, not a copy, so changes a caller makes to
                // it show up on the activity.
                return processPaths;
            }
            set
            {
                processPaths = value;
            }
        }

        /// <summary>
        /// Get/Set Allocation
        /// </summary>
        public Collection<ActivityOwner> Owners
        {
            get
            {
                // Like ProcessPaths, this hands back the stored collection itself; a collection
                // assigned through the setter is used from then on.
                return owners;
            }
            set
            {
                owners = value;
            }
        }

        /// <summary>
        /// Get/Set Misc Tag
        /// </summary>
        public object Tag
        {
            // Holds any object the caller attaches; nothing in this class reads it.
            get { return tag; }
            set { tag = value; }
        }
        #endregion

        /// <summary>
        /// String Representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Title as is, so a list showing activities displays their titles, and a null
            // title gives null.
            return this.Title;
        }
    }
}
