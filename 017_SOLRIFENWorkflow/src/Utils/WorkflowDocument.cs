/*
 * Bundles a workflow with the documents it is to process and an optional hashtable of activities,
 * so they can be passed around as one object. It holds references only and runs no logic of its
 * own.
 */
using System.Collections;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Workflow.Utils
{
    class WorkflowDocument
    {
        /// <summary>
        /// Holds Workflow
        /// </summary>
        private Workflow workflow;
        /// <summary>
        /// Holds Documents Data
        /// </summary>
        private Collection<Document> documents;
        /// <summary>
        /// Holds the Activity hash
        /// </summary>
        private System.Collections.Hashtable activityhash;

        /// <summary>
        /// Initializes a new instance of the WorkflowDocument class.
        /// </summary>
        public WorkflowDocument()
        {
        }

        /// <summary>
        /// Initializes a new instance of the WorkflowDocument class for the given workflow and documents.
        /// </summary>
        /// <param name="workflow">Workflow to use</param>
        /// <param name="documents">Documents to process</param>
        public WorkflowDocument(Workflow workflow, Collection<Document> documents)
        {
            // The two-argument constructor leaves ActivityHash null. The three-argument
            // constructor chains here and then sets it.
            this.Workflow = workflow;
            this.Documents = documents;
        }

        /// <summary>
        /// Initializes a new instance of the WorkflowDocument class for the given workflow, documents, and activity hashtable.
        /// </summary>
        /// <param name="workflow">Workflow to use</param>
        /// <param name="documents">Documents Data to process</param>
        /// <param name="activityhash">Hashtable of activities</param>
        public WorkflowDocument(Workflow workflow, Collection<Document> documents, Hashtable activityhash)
            : this(workflow, documents)
        {
            this.ActivityHash = activityhash;
        }

        /// <summary>
        /// Holds the Workflow
        /// </summary>
        public Workflow Workflow
        {
            get { return this.workflow; }
            set { this.workflow = value; }
        }
        /// <summary>
        /// Holds the Documents Data
        /// </summary>
        public Collection<Document> Documents
        {
            // The property hands back the same collection object that was assigned, so changes
            // made through either reference are seen by both.
            get { return this.documents; }
            set { this.documents = value; }
        }

        /// <summary>
        /// Activity Hash
        /// </summary>
        public Hashtable ActivityHash
        {
            // Hashtable keys and values are untyped, so code reading from it must cast what it
            // takes out.
            get { return this.activityhash; }
            set { this.activityhash = value; }
        }
    }
}
