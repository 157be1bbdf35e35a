/*
 * Holds one process's workflow table and its document records together, both fixed at construction
 * and read-only to callers. ActivityHash is separate mutable state that the constructor never
 * sets, so it stays null until a caller assigns it.
 */
using System.Collections;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Workflow.Utils
{
	internal class ProcessData
	{
		public ProcessData(System.Collections.Hashtable workflow, Collection<SOLRIFEN.Workflow.Utils.Document> documents)
		{
			this.Workflow = workflow;
			this.AllDocuments = documents;
		}

		#region "Properties"

		private System.Collections.Hashtable _workflow;

		public System.Collections.Hashtable Workflow
		{
			get { return _workflow; }
			private set { _workflow = value; }
		}

		private System.Collections.Hashtable _activityhash;

		public Hashtable ActivityHash
		{
			get { return this._activityhash; }
			set { this._activityhash = value; }
		}

		private Collection<Document> _alldocuments;

		public Collection<Document> AllDocuments
		{
			get { return _alldocuments; }
			private set { _alldocuments = value; }
		}

		#endregion
	}
}
