/*
 * Serializable record of where one document sits in a workflow: which workflow and activity, its
 * state and when it last changed. DocumentManager builds these from stored rows and writes them
 * back as rows.
 */
using System;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Workflow.Utils
{
	[Serializable]
	internal class Document 
	{
		public Document() { }

		public Document(int workflowid, Guid activityid, string documentid, WorkflowState state, DateTime lastmodified)
			: this()
		{
			WorkflowId = workflowid;
			DocumentId = documentid;
			State = state;
			ActivityId = activityid;
			LastModified = lastmodified;
		}

		#region "Properties"

		private Int32 _workflowid;

		public Int32 WorkflowId
		{
			get { return _workflowid; }
			set { _workflowid = value; }
		}

		private Guid _activityid;

		public Guid ActivityId
		{
			get { return _activityid; }
			set { _activityid = value; }
		}

		private string _documentid;

		public string DocumentId
		{
			get { return _documentid; }
			set { _documentid = value; }
		}

		private WorkflowState _state;

		public WorkflowState State
		{
			get { return _state; }
			set { _state = value; }
		}

		private DateTime _lastmodified;

		public DateTime LastModified
		{
			get { return _lastmodified; }
			set { _lastmodified = value; }
		}

		/// <summary>
		/// Title is not set by the full constructor, and DocumentManager neither stores nor reads
		/// it, so it stays null on loaded records.
		/// </summary>
		private string _title;

		public string Title
		{
			get { return this._title; }
			set { this._title = value; }
		}

		#endregion
	}
}
