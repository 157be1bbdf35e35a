/*
 * Holds one lock record as a plain data object with no logic of its own. Only workflow id,
 * document id, user id and last-modified time are set by the four-argument constructor. The
 * duration, extension, message and target-activity settings start at their defaults (zero spans,
 * false, null strings, Guid.Empty) unless a caller assigns them.
 */
using System;

namespace SOLRIFEN.Workflow.Utils
{
    internal class Lock
    {
        private int _workflowid;
        private string _documentid;
        private int _userid;
        /// <summary>
        /// Time span for the lock itself; TimeSpan.Zero until set.
        /// </summary>
        private TimeSpan _maxDuration;
        /// <summary>
        /// Backs AllowExtension; false by default, so extensions stay off unless enabled.
        /// </summary>
        private bool _allowExtesion;
        /// <summary>
        /// Backs MaxLockExtension, which is separate from the base duration in _maxDuration.
        /// </summary>
        private TimeSpan _maxExtensionDuration;
        private string _lockElapseMessage;
        private string _extensionElapseMessage;
        private Guid _elapseTargetActivityId;
        private DateTime _lastmodified;

        public Lock()
        {
        }

        /// <summary>
        /// Chains to the empty constructor, then assigns the four values through the properties.
        /// </summary>
        public Lock(int workflowid, string documentid, int userid, DateTime lastmodified) : this()
        {
            this.WorkflowId = workflowid;
            this.DocumentId = documentid;
            this.UserId = userid;
            this.LastModified = lastmodified;
        }

        public int WorkflowId
        {
            get { return this._workflowid; }
            set { this._workflowid = value; }
        }

        public string DocumentId
        {
            get { return this._documentid; }
            set { this._documentid = value; }
        }

        public int UserId
        {
            get { return this._userid; }
            set { this._userid = value; }
        }

        public TimeSpan MaxLockDuration
        {
            get { return this._maxDuration; }
            set { this._maxDuration = value; }
        }

        public bool AllowExtension
        {
            get { return this._allowExtesion; }
            set { this._allowExtesion = value; }
        }

        public TimeSpan MaxLockExtension
        {
            get { return this._maxExtensionDuration; }
            set { this._maxExtensionDuration = value; }
        }

        public string LockElapseMessage
        {
            get { return this._lockElapseMessage; }
            set { this._lockElapseMessage = value; }
        }

        public string ExtesionElapseMessgae
        {
            get { return this._extensionElapseMessage; }
            set { this._extensionElapseMessage = value; }
        }

        public Guid ElapseTargetActivityId
        {
            get { return this._elapseTargetActivityId; }
            set { this._elapseTargetActivityId = value; }
        }

        public DateTime LastModified
        {
            get { return this._lastmodified; }
            set { this._lastmodified = value; }
        }
    }
}
