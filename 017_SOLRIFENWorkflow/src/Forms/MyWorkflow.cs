/*
 * Fills a three-level tree (workflow, step, document) with every document sitting at a step the
 * current user owns, either directly or through one of their groups. Once the form is on screen, a
 * background worker gathers the user's step ids. It queries the matching documents and then their
 * workflows, each in OR-ed batches of at most 90 criteria, and returns a ProcessData. The
 * completion handler builds the tree on the UI thread and advances the status-bar progress once
 * per document. Each node's Tag holds the object it shows, and the click handlers pick a details
 * loader by that object's type; every loader overwrites the same notes pane.
 */
#region USINGS

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Workflow.Forms;
using SOLRIFEN.Workflow.Properties;
using SOLRIFEN.Workflow.Utils;
using Document = SOLRIFEN.Workflow.Utils.Document;

#endregion

namespace SOLRIFEN.Workflow.Forms
{
    public partial class MyWorkflow : KryptonForm, IDMSUIFunctions
    {
        public MyWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores a ProcessData but otherwise builds the form exactly like the parameterless
        /// constructor; loading still happens through the worker once the form is shown.
        /// </summary>
        internal MyWorkflow(ProcessData processdata) : this(){this._processData = processdata;}

        #region PROPETIES

        /// <summary>
        /// Set only by the internal constructor; the tree is always built from the worker's result
        /// instead.
        /// </summary>
        private ProcessData _processData;
        /// <summary>
        /// Holds the three tree icons; their insertion order in the Load handler fixes image
        /// indices 0 (workflow), 1 (step) and 2 (document).
        /// </summary>
        private ImageList _img_list;

        /// <summary>
        /// These three managers are resolved from UISideFunctions when the form loads and are null
        /// until then.
        /// </summary>
        private IResourceManager ResourceManager { get; set; }
        private IStateManager StateManager {get;set;}
        private IFormSetupManager FormSetupManager { get; set; }

        /// <summary>
        /// Must be assigned before the form loads, because the Load handler reads its Managers
        /// table straight away.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions { get; set; }

        #endregion
        

        #region EVENTS

        /// <summary>
        /// Resolves the managers, styles the header, builds the image list and empties the tree so
        /// that only worker results ever appear in it.
        /// </summary>
        private void PendingList_Load(object sender, EventArgs e)
        {
            // Managers is keyed by the interface's full type name, as returned by Type.ToString; a
            // missing entry gives null through the as-cast.
            ResourceManager = UISideFunctions.Managers[typeof(IResourceManager).ToString()] as IResourceManager;
            StateManager = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;
            FormSetupManager = UISideFunctions.Managers[typeof(IFormSetupManager).ToString()] as IFormSetupManager;
            // A missing state-manager entry surfaces here as a NullReferenceException, because
            // this is the first call made through the cast result.
            StateManager.SetupHeaderPanel(null, this._hdp_header);
            this.Icon = Resources.workflow;
            this._hdp_header.Icon = Resources.workflow;

            // The order of these three Add calls defines the ImageIndex values used when tree
            // nodes are created: 0, 1 and 2.
            _img_list = new ImageList();
            _img_list.Images.Add(this.Icon);
            _img_list.Images.Add((Image)ResourceManager.Bitmaps["__folder_grey", General.__16x16]);
            _img_list.Images.Add((Image)ResourceManager.Bitmaps["__document", General.__16x16]);
            _tvw_workflow_documents.ImageList = _img_list;
            _tvw_workflow_documents.Nodes.Clear();
        }
        
        /// <summary>
        /// Loading starts on Shown rather than Load, so the empty form is visible while the worker
        /// runs.
        /// </summary>
        private void PendingList_Shown(object sender, EventArgs e)
        {
            LoadWorkflow();
        }
        



        private void _workflow_worker_ProgressChanged(object sender , System.ComponentModel.ProgressChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes, which is why it may touch controls; it
        /// rebuilds the whole tree from the ProcessData result.
        /// </summary>
        private void _workflow_worker_RunWorkerCompleted(object sender , System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // If the result is not a ProcessData, the tree and status bar are left untouched.
            ProcessData args = e.Result as ProcessData;
            if (args != null)
            {
                this._tsp_progress.Visible = true;
                // The progress bar counts documents, one step per document node added below, so
                // Maximum is the total document count across all workflows.
                this._tsp_progress.Maximum = args.AllDocuments.Count;
                this._tsl_status.Text = "Loading Documents...";
                _tvw_workflow_documents.Nodes.Clear();
                _tvw_workflow_documents.FullRowSelect = true;
                _tvw_workflow_documents.ShowLines = true;
                _tvw_workflow_documents.ShowRootLines = true;
                _tvw_workflow_documents.ShowNodeToolTips = true;
                // Keys are workflow ids; each value is a WorkflowDocument holding the workflow,
                // its documents and its steps keyed by step id.
                foreach (var workflowId in args.Workflow.Keys)
                {
                    var workflow = args.Workflow[workflowId] as WorkflowDocument;
                    // The label is the title followed by the workflow's document count, e.g.
                    // "Invoices(3)" for three documents.
                    TreeNode anodeWorkflow = new TreeNode(string.Format(System.Globalization.CultureInfo.InstalledUICulture,
                                                                        "{0}({1})",
                                                                        workflow.Workflow.Title,
                                                                        workflow.Documents.Count));
                    anodeWorkflow.NodeFont = new Font(_tvw_workflow_documents.Font, FontStyle.Regular);
                    anodeWorkflow.Tag = workflow.Workflow;
                    anodeWorkflow.ImageIndex = 0;
                    // A node is made for every step of the workflow, not just the steps that hold
                    // documents, so a step with nothing waiting appears as "Title(0)".
                    foreach (Guid activityid in workflow.ActivityHash.Keys)
                    {
                        Activity activity = workflow.ActivityHash[activityid] as Activity;
                        TreeNode nodeactivity = new TreeNode();
                        nodeactivity.Tag = activity;
                        nodeactivity.ImageIndex = 1;
                        nodeactivity.SelectedImageIndex = 1;
                        // Counts only the documents attached under this step, for the step label
                        // built after the loop.
                        int documentcount = 0;
                        // Scans all of the workflow's documents once per step and keeps those
                        // whose ActivityId matches, so each document lands under the step it
                        // currently sits at.
                        foreach (var document in workflow.Documents)
                            if (document.ActivityId == activityid)
                            {
                                // The document title is used when present; an empty or null title
                                // falls back to the long form of its last-modified date, followed
                                // by its state in parentheses.
                                TreeNode nodeDocument = new TreeNode(string.Format(
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    "Document[{0}]\t\t ({1})", string.IsNullOrEmpty(document.Title)?document.LastModified.ToLongDateString():document.Title, document.State));
                                nodeDocument.ImageIndex = 2;
                                nodeDocument.SelectedImageIndex = 2;
                                nodeDocument.NodeFont = new Font(_tvw_workflow_documents.Font, FontStyle.Regular);
                                nodeDocument.Tag = document;
                                nodeactivity.Nodes.Add(nodeDocument);
                                // Progress and the count label rise together, so the count label
                                // ends up showing how many document nodes were placed.
                                _tsp_progress.Value += 1;
                                _tsl_count.Text = _tsp_progress.Value.ToString();
                                documentcount++;
                            }
                        // The label can only be set after the document loop, because the count is
                        // not known until then.
                        nodeactivity.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                          "{0}({1})", activity.Title, documentcount);
                        anodeWorkflow.Nodes.Add(nodeactivity);
                    }
                    _tvw_workflow_documents.Nodes.Add(anodeWorkflow);
                    
                }
                this._tsp_progress.Visible = false;
                this._tsl_status.Text = "Idle...";
            }
        }


        /// <summary>
        /// Picks the details loader by the type of the clicked node's Tag: Document, Workflow or
        /// Activity, matching the three node kinds built in the completion handler.
        /// </summary>
        private void _tvw_workflow_documents_NodeMouseClick(object sender ,
                                                            TreeNodeMouseClickEventArgs e)
        {
                // Document nodes are tested first; workflow and step nodes fall through to the
                // type checks below.
                Document doc = e.Node.Tag as Document;
                if (doc != null)
                {
                    LoadDocumentLog(doc.DocumentId);
                }
                else
                {
                    SOLRIFEN.Workflow.Utils.Workflow workflow = e.Node.Tag as SOLRIFEN.Workflow.Utils.Workflow;
                    if (workflow != null)
                    {
                        LoadWorkflowInfo(workflow.Id);
                    }
                    else
                    {
                        Activity activity = e.Node.Tag as Activity;
                        if (activity != null)
                        {
                            LoadActivityInfo(activity.ActivityId);
                        }
                    }
                }
        }

        /// <summary>
        /// Only document nodes react to a double-click; the workflow and step branches do nothing.
        /// </summary>
        private void _tvw_workflow_documents_NodeMouseDoubleClick(object sender ,
                                                                 TreeNodeMouseClickEventArgs e)
        {
            Document selected_document = e.Node.Tag as Document;
            if (selected_document != null)
            {
                // Re-reads the document by id to get its cabinet id, which the tree's Document
                // object is not used for.
                SOLRIFEN.Core.DocumentManager docman = new SOLRIFEN.Core.DocumentManager();
                IDocument document = docman.Get(selected_document.DocumentId);
                // The cabinet is needed because SearchAndOpenDocument searches within a single
                // cabinet.
                ICabinet cabinet = new CabinetManager().Get(document.CabinetID, false);
                Collection<SearchParameter> c  = new Collection<SearchParameter>();
                // Searches on the "__DMSID" field for an exact match with the document's id, so
                // that the open call receives exactly this document.
                c.Add(new SearchParameter("__DMSID",document.ID,ComparismType.Equal));
                this.FormSetupManager.SearchAndOpenDocument(cabinet,c,true,this.MdiParent);
                // After opening, the notes pane is refreshed with this document's log.
                this.LoadDocumentLog(document.ID);
            }
            else
            {
                SOLRIFEN.Workflow.Utils.Workflow workflow = e.Node.Tag as SOLRIFEN.Workflow.Utils.Workflow;
                if (workflow != null)
                {
                }
                else
                {
                    Activity activity = e.Node.Tag as Activity;
                    if (activity != null)
                    {
                    }
                }
            }
        }

        #endregion
        
        #region PRIVATES

        /// <summary>
        /// Fetches every log entry whose DocumentId equals the given id and writes them as labelled
        /// blocks, each followed by three blank lines; no entries leaves the pane empty.
        /// </summary>
        private void LoadDocumentLog(string documentid)
        {
            LogManager manager = new LogManager();
            Collection<SearchParameter> criteria = new  Collection<SearchParameter>();
            // An exact match on the document id, so only this document's history is returned.
            criteria.Add(new SearchParameter("DocumentId",documentid,ComparismType.Equal));
            Collection<Log> logs = manager.Get(criteria);
            StringBuilder builder = new StringBuilder();
            foreach(Log log in logs)
            {
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture , "Activity      \t:{0}\n", log.ActivityId);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture , "Document ID   \t:{0}\n", log.DocumentId);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture , "User          \t:{0}\n", log.UserId);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture , "State         \t:{0}\n", log.State);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture , "Last Modified \t:{0}\n", log.LastModified); 
                builder.AppendLine("Notes");
                builder.AppendLine("------------------------------------");
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture ,"{0}\n",log.Notes);
                builder.AppendLine();
                builder.AppendLine();
                builder.AppendLine();
            }
            // Replaces, rather than appends to, whatever the pane showed for the previous
            // selection.
            this._rtb_notes.RichTextBox.Text = builder.ToString();
        }

        /// <summary>
        /// Writes the workflow's header fields followed by its steps, numbered from 1, each with
        /// its description on the next line.
        /// </summary>
        private void LoadWorkflowInfo(int workflowid)
        {
            WorkflowManager manager = new WorkflowManager();
            ActivityManager activity_manager = new ActivityManager();
            SOLRIFEN.Workflow.Utils.Workflow workflow = manager.Get(workflowid);
            Collection<Activity> activities = activity_manager.GetActivities(workflowid);
            StringBuilder builder = new StringBuilder();
            
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Workflow      \t:{0}\n", workflow.Title);
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Cabinet       \t:{0}\n", workflow.CabinetId);
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Last Modified \t:{0}\n", workflow.LastModified);
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Start Activity\t:{0}\n", workflow.StartActivityId);
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Start Activity\t:{0}\n", workflow.StartActivityId);
            builder.AppendLine("List of Activities");
            builder.AppendLine("------------------------------------");
            // Pre-incremented in the format call, so the first step prints as "1: Title", e.g. "1:
            // Review", "2: Approve".
            int number = 0;
            foreach (Activity activity in activities)
            {
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "{0}: {1}\n", ++number, activity.Title);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "{0}\n", activity.Description);
                builder.AppendLine();
            }
            this._rtb_notes.RichTextBox.Text = builder.ToString();
        }
        /// <summary>
        /// Writes a step's title, workflow id and description, then its owners and its outgoing
        /// paths, each list numbered from 1.
        /// </summary>
        private void LoadActivityInfo(Guid activityid)
        {
            ActivityManager manager = new ActivityManager();
            Activity activity = manager.Get(activityid);
            WorkflowManager workflow_manager = new WorkflowManager();
            ActivityOwnerManager activity_owner_manager = new ActivityOwnerManager();
            ActivityPathManager activity_path_manager = new ActivityPathManager();
            SOLRIFEN.Workflow.Utils.Workflow workflow = workflow_manager.Get(activity.WorkflowId);
            Collection<ActivityOwner> activity_owners = activity_owner_manager.GetOwners(activityid);
            Collection<ActivityPath> paths = activity_path_manager.Get(activityid);
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Activity      \t:{0}\n", activity.Title);
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Workflow      \t:{0}\n", activity.WorkflowId);
            builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "Description   \t:{0}\n", activity.Description);
            builder.AppendLine();
            builder.AppendLine("List of Owneres");
            builder.AppendLine("------------------------------------");
            // Owners are listed by owner id, with the owner type on the following line.
            int number = 0;
            foreach (ActivityOwner owner in activity_owners)
            {
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "{0}: {1}\n", ++number, owner.OwnerId);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "{0}\n", owner.Type);
                builder.AppendLine();
            }
            builder.AppendLine();
            builder.AppendLine();
            builder.AppendLine("List of Paths");
            builder.AppendLine("------------------------------------");
            // Reset so that the path list restarts at 1 instead of continuing from the last owner
            // number.
            number = 0;
            foreach (ActivityPath path in paths)
            {
                // Each path prints its condition, then the step ids it leads to when that
                // condition is true and when it is false.
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "{0}      : {1}\n", ++number, path.ActivityCondition);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "IF TRUE  : {0}\n", path.TrueTagetActivityId);
                builder.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "IF FALSE : {0}\n", path.FalseTargetActivityId);
                builder.AppendLine();
            }
            this._rtb_notes.RichTextBox.Text = builder.ToString();
        }
         
        #endregion

        #region WORKERS
        
        /// <summary>
        /// Builds a fresh BackgroundWorker on every call, wires DoWork and the completion handler,
        /// and starts it; the completion handler runs back on the UI thread that created it.
        /// </summary>
        private void LoadWorkflow()
        {

                var worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(this._workflow_worker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._workflow_worker_RunWorkerCompleted);
                worker.ProgressChanged += new ProgressChangedEventHandler(this._workflow_worker_ProgressChanged);
                worker.WorkerReportsProgress = true;
                // Returns immediately; the tree is filled later, in the completion handler.
                worker.RunWorkerAsync();
        }
        
        /// <summary>
        /// Runs on a pool thread, so it only gathers data and hands the ProcessData back through
        /// e.Result, never touching controls.
        /// </summary>
        private void _workflow_worker_DoWork(object sender , System.ComponentModel.DoWorkEventArgs e)
        {
           e.Result = GetMyWorkflowDocuments();
            
                
        }

        private Hashtable GetWorkflowHash()
        {
            Hashtable table = new Hashtable();
            foreach (SOLRIFEN.Workflow.Utils.Workflow workflow in new WorkflowManager().Get(new Collection<SearchParameter>()))
            {
                table.Add(workflow.Id,workflow);
            }
            return table;
        }
        private Hashtable GetActivityHash()
        {
            Hashtable table = new Hashtable();
            foreach (Activity activity in new ActivityManager().Get(new Collection<SearchParameter>()))
            {
                table.Add(activity.ActivityId, activity);
            }
            return table;
        }
        private Hashtable GetUserHash()
        {
            Hashtable table = new Hashtable();
            foreach(IUser user in new UserManager().GetAll(false,false))
            {
                table.Add(user.ID,user);
            }
            return table;
        }
        /// <summary>
        /// Returns the ids of every step owned by one of the current user's groups or by the user
        /// personally; the set holds each id once even when both routes grant it.
        /// </summary>
        private HashSet<Guid> GetCurrentUserActivities()
        {
            // Reloads the current user with the flag that lets the Groups collection below be
            // walked.
            IUser user = new UserManager().Get(CoreSingletonManager.CoreGlobals.Current_User.ID,true,false);
            HashSet<Guid> result = new HashSet<Guid>();
            ActivityOwnerManager activity_owner_manager = new ActivityOwnerManager();
            // Group ownership is gathered first, then direct user ownership is merged into the
            // same set.
            foreach (Group group in user.Groups)
            {
                foreach (ActivityOwner activityOwner in activity_owner_manager.Get(group.ID, ActivityOwner.OwnerType.Group))
                {
                    if (!result.Contains(activityOwner.ActivityId))
                        result.Add(activityOwner.ActivityId);
                }
            }
            
                foreach (ActivityOwner activityOwner in activity_owner_manager.Get(user.ID, ActivityOwner.OwnerType.User))
                {
                    if (!result.Contains(activityOwner.ActivityId))
                        result.Add(activityOwner.ActivityId);
                }
            
            return result;
        }
                
        /// <summary>
        /// Fetches documents at the user's steps, groups them by workflow, and then loads those
        /// workflows with their steps, giving a table of WorkflowDocument keyed by workflow id plus
        /// the flat document list.
        /// </summary>
        private ProcessData GetMyWorkflowDocuments()
        {
            Collection<SearchParameter> criteria = new  Collection<SearchParameter>();
            Collection<Document> the_documents = new Collection<Document>();
            Hashtable the_workflows = new Hashtable();
            // Each step id becomes one criterion; the criteria are sent in OR-ed batches so that
            // no single query grows unbounded.
            foreach (Guid activityId in GetCurrentUserActivities())
            { 
                criteria.Add(new SearchParameter("ActivityId",activityId.ToString(),ComparismType.Equal));
                // Flushes at 90 criteria; e.g. 200 step ids produce queries of 90 and 90 here,
                // plus a final 20 after the loop.
                if (criteria.Count >= 90)
                {
                    GetData(criteria, the_documents, the_workflows);
                    criteria.Clear();
                }
                else
                {
                    continue;
                }
            }
                // Sends whatever is left after the last full batch (no criteria would read every
                // row), then clears the list so it can be reused for workflow ids.
                if (criteria.Count > 0) GetData(criteria, the_documents, the_workflows);
                criteria.Clear();
            Hashtable doc_workflows = new Hashtable();
            // Keys are the workflow ids collected from the fetched documents, so only workflows
            // with pending documents are loaded.
            foreach (int workflowId in the_workflows.Keys)
            {
                criteria.Add(new SearchParameter("Id", workflowId, ComparismType.Equal));
                if (criteria.Count >= 90)
                {
                    // Because doc_workflows is a Hashtable, this calls the workflow overload of
                    // GetData, which fills doc_workflows using the_workflows as the
                    // id-to-documents map.
                    GetData(criteria, doc_workflows,the_workflows);
                    criteria.Clear();
                }
                else
                {
                    continue;
                }
            }
            if (criteria.Count > 0) GetData(criteria, doc_workflows,the_workflows);
            // The completion handler reads Workflow and AllDocuments from this object to build the
            // tree and size the progress bar.
            return new ProcessData(doc_workflows, the_documents);
            
        }

        /// <summary>
        /// Runs one OR query and appends each returned document both to the flat list and to the
        /// per-workflow collection keyed by WorkflowId; e.g. A(w1), B(w2), C(w1) gives {w1:[A,C],
        /// w2:[B]}.
        /// </summary>
        private static void GetData(Collection<SearchParameter> criteria , Collection<Document> documents , Hashtable workflows  )
        {
            SOLRIFEN.Workflow.Utils.DocumentManager manager = new SOLRIFEN.Workflow.Utils.DocumentManager();
            // SearchUsing.Or means a document matches if its field equals any one of the batch's
            // values.
            foreach (Document document in manager.Get(criteria,SearchUsing.OR))
            {
                documents.Add(document);

                // The first document of a workflow creates its collection; later documents are
                // appended to the same collection.
                if (!workflows.Contains(document.WorkflowId))
                {
                    Collection<Document> col = new Collection<Document>();
                    col.Add(document);
                    workflows.Add(document.WorkflowId, col);
                    
                }
                else
                {
                    Collection<Document> col = workflows[document.WorkflowId] as Collection<Document>;
                    col.Add(document);
                    workflows[document.WorkflowId] = col;
                }
            }
        }
        /// <summary>
        /// For each workflow matched by id, loads its steps into a table keyed by step id and
        /// stores a WorkflowDocument under the workflow id, pairing it with the documents grouped
        /// earlier.
        /// </summary>
        private static void GetData(Collection<SearchParameter> criteria , Hashtable workflows , Hashtable workflows_map  )
        {
            SOLRIFEN.Workflow.Utils.WorkflowManager manager = new SOLRIFEN.Workflow.Utils.WorkflowManager();
            foreach (SOLRIFEN.Workflow.Utils.Workflow w in manager.Get(criteria,SearchUsing.OR))
            {
                // workflows_map holds the documents grouped by the document overload, keyed by the
                // same workflow id.
                Collection<Document> docs = workflows_map[w.Id] as Collection<Document>;
                Hashtable abc = new Hashtable();
                // Steps are read per workflow; this is the table the completion handler walks to
                // create step nodes, including steps with no documents.
                foreach (Activity a in new ActivityManager().GetActivities(w.Id))
                {
                    abc.Add(a.ActivityId, a);
                }
                // Hashtable.Add throws on a duplicate key, so each workflow id must come back from
                // the query at most once across all batches.
                workflows.Add(w.Id, new WorkflowDocument(w, docs, abc));
            }
        }

        #endregion
    }
}
