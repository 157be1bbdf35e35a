using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Workflow.Forms;
using SOLRIFEN.Workflow.Utils;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>
    /// The workflow part (017) joined to the start's main window and forms, on a MariaDB database
    /// of each test's own with the system tables; admin is logged in.
    /// </summary>
    public class WorkflowTests : IDisposable
    {
        private readonly string database = TestSettings.NewDatabase("wkf");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly IDataHost host = new SOLRIFEN.MySQL.HostManager();
        private readonly WorkflowBackgroundManager manager = new WorkflowBackgroundManager();
        private readonly List<string> messages = new List<string>();
        private readonly DMSUIFunctionalities ui;
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private ICabinet cabinet;

        public WorkflowTests()
        {
            host.Initialize(new DataHostAuthentication { Host = TestSettings.Host, Port = "3306", Username = TestSettings.User, Password = TestSettings.Password, Database = database });
            Assert.Equal(ResultType.Success, host.SetupHost().Result);
            CoreSingletonManager.CoreGlobals.Current_Host = host;
            CoreSingletonManager.CoreGlobals.Paths = new GlobalPaths(FileSystem.CreateFolder(folder));
            CoreSingletonManager.CoreGlobals.Current_Resource_Manager = new SOLRIFEN.ResourceManager();
            Assert.True(SOLRIFENTableManager.SetupSystemTables());
            CoreSingletonManager.CoreGlobals.Current_User = new UserManager().Get(SOLRIFENTableManager.AdminUsername);
            ui = new DMSUIFunctionalities(null, host, new Collection<IPlugin> { manager }, CoreSingletonManager.CoreGlobals.Current_User,
                SOLRIFEN.Session.CreateManagers(), CoreSingletonManager.CoreGlobals.Paths);
            SOLRIFENMessage.Responder = (message, code) => { messages.Add(code); return DialogResult.OK; };
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            SOLRIFENMessage.Responder = null;
            Thread.CurrentThread.CurrentCulture = culture;
            host.DropDatabase(database);
            CoreSingletonManager.CoreGlobals.Current_User = null;
            Directory.Delete(folder, true);
        }

        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 400 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(done());
        }

        private static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control control in root.Controls)
            {
                if (control is T)
                    yield return (T)control;
                foreach (T inner in All<T>(control))
                    yield return inner;
            }
        }

        /// <summary>The control of type T under root named key or showing key.</summary>
        private static T Find<T>(Control root, string key) where T : Control
        {
            return All<T>(root).FirstOrDefault(control => control.Name == key || control.Text == key);
        }

        /// <summary>The tool-strip item under root whose text starts with text.</summary>
        private static ToolStripItem Item(Control root, string text)
        {
            return All<ToolStrip>(root).SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Text.StartsWith(text, StringComparison.Ordinal));
        }

        private static void Click(Control root, string key)
        {
            Find<Button>(root, key).PerformClick();
        }

        /// <summary>The start's main window with the workflow plug-in integrated (its My Workflow button added).</summary>
        private SOLRIFEN.MainWindow Start()
        {
            Assert.True(manager.InstallSystemTables());
            SOLRIFEN.MainWindow main = new SOLRIFEN.MainWindow(ui);
            main.Show();
            Pump(() => main.ToolStrip.Items.Count == 2);
            return main;
        }

        /// <summary>
        /// The rows the wizard writes for a cabinet's workflow: Review (start) goes to Archive when Accepted and
        /// stays at Review otherwise; the owner owns both.
        /// </summary>
        private SOLRIFEN.Workflow.Utils.Workflow Design(ActivityOwner.OwnerType type, int ownerid)
        {
            cabinet = new CabinetManager().CreateCabinet(0, "Invoices", "Invoices", "", CabinetState.Public, true, DateTime.Now, 1, new Collection<IField>());
            new CabinetManager().Add(ref cabinet);
            Activity review = new Activity("Review", ""), archive = new Activity("Archive", "");
            SOLRIFEN.Workflow.Utils.Workflow workflow = new SOLRIFEN.Workflow.Utils.Workflow { Title = "Approval", CabinetId = cabinet.ID, StartActivityId = review.ActivityId, Activities = new Collection<Activity> { review, archive } };
            new WorkflowManager().Add(workflow);
            Condition accepted = new Condition(new Operand("", Operand.SourceType.AcceptReject), new Operand("Accepted"), Operation.Equal);
            new ActivityPathManager().Add(new ActivityPath(0, review.ActivityId, accepted, archive.ActivityId, review.ActivityId));
            foreach (Activity activity in workflow.Activities)
                new ActivityOwnerManager().Add(new ActivityOwner(0, activity.ActivityId, ownerid, type));
            return workflow;
        }

        /// <summary>A document of the cabinet (a text file) submitted to the workflow at its start.</summary>
        private string Submit(SOLRIFEN.Workflow.Utils.Workflow workflow)
        {
            string file = Path.Combine(folder, "invoice.txt");
            File.WriteAllText(file, "page one");
            SOLRIFEN.Core.DocumentManager documents = new SOLRIFEN.Core.DocumentManager();
            IDocument document = documents.CreateDocument("", cabinet.ID, false, DateTime.Now, DateTime.Today, 1, ".txt", 1);
            document.Tag = file;
            document.Visible = true;
            documents.Add(ref document);
            new SOLRIFEN.Workflow.Utils.DocumentManager().Add(new SOLRIFEN.Workflow.Utils.Document(workflow.Id, workflow.StartActivityId, document.ID, WorkflowState.Limbo, DateTime.Now));
            return document.ID;
        }

        /// <summary>The start's document viewer, set up by the plug-ins, for the document.</summary>
        private SOLRIFEN.DocumentViewer View(string id, Form main)
        {
            SOLRIFEN.DocumentViewer viewer = new SOLRIFEN.DocumentViewer(new SlimDocument(id, Convert.ToString(new SOLRIFEN.Core.DocumentManager().Get(id).Tag), cabinet.ID, ".txt"));
            SOLRIFEN.Session.Show(viewer, main);
            return viewer;
        }

        private static SOLRIFEN.Workflow.Utils.Document Where(string id)
        {
            return new SOLRIFEN.Workflow.Utils.DocumentManager().Get(id);
        }

        [Fact]
        public void SetupInstallsTheWorkflowTablesFromTheConfigurationForm()
        {
            Configuration form = new Configuration { UISideFunctions = ui };
            form.Show();
            Assert.False(manager.CheckTables());
            Click(form, "_btn_setup_workflow");
            Assert.True(manager.CheckTables());
            Assert.Equal(new[] { "WKF08" }, messages);
        }

        [Fact]
        public void TheWizardWritesTheWorkflowItsActivitiesOwnersAndPaths()
        {
            // A user's culture other than the installed one: the workflow's date is made all the same.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.True(manager.InstallSystemTables());
            cabinet = new CabinetManager().CreateCabinet(0, "Invoices", "Invoices", "", CabinetState.Public, true, DateTime.Now, 1, new Collection<IField>());
            new CabinetManager().Add(ref cabinet);
            Configuration form = new Configuration { UISideFunctions = ui };
            form.Show();
            ComboBox cabinets = Find<ComboBox>(form, "_cmb_cabinet");
            CheckedListBox users = Find<CheckedListBox>(form, "_lst_users");
            Pump(() => cabinets.Items.Count == 1 && users.Items.Count == 1);

            Find<TextBox>(form, "_txt_title").Text = "Approval";
            cabinets.SelectedIndex = 0;
            foreach (string title in new[] { "Review", "Archive" })
            {
                Find<TextBox>(form, "_txt_activity_title").Text = title;
                Click(form, "_btn_add_activity");
            }
            Find<ComboBox>(form, "_cmb_start_activity").SelectedIndex = 0;
            Click(form, "_btn_next");
            ListBox unassigned = Find<ListBox>(form, "_lst_activity_list_1");
            for (int i = 0; i < 2; i++)
            {
                unassigned.SelectedIndex = 0;
                users.SetItemChecked(0, true);
                Click(form, "_btn_assign_activity");
            }
            Click(form, "_btn_prev");
            Click(form, "_btn_next");
            Assert.Empty(unassigned.Items); // all assigned stay assigned
            TreeView assigned = Find<TreeView>(form, "_tvw_assigned_owners");
            assigned.SelectedNode = assigned.Nodes[1].Nodes[0]; // Archive's Groups branch
            Click(form, "_btn_remove_assignment");
            Assert.Equal(new[] { "Archive" }, unassigned.Items.Cast<Activity>().Select(a => a.Title));
            Assert.Equal(new[] { "Review" }, assigned.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Click(form, "_btn_next");
            Find<ComboBox>(form, "_cmb_operand_type").SelectedItem = Operand.SourceType.AcceptReject;
            Find<ComboBox>(form, "_cmb_operation").SelectedItem = Operation.Equal;
            Find<TextBox>(form, "kryptonTextBox1").Text = "Accepted";
            Find<ListBox>(form, "_lst_activity_list_2").SelectedIndex = 0;
            Find<ComboBox>(form, "_cmb_true_target_activity").SelectedIndex = 1;
            Find<ComboBox>(form, "_cmb_false_target_activity").SelectedIndex = 0;
            Click(form, "_btn_assign_logic");
            Click(form, "_btn_next");
            for (int i = 0; i < 3; i++) // the save cleared the cabinet: Finish goes back to page one
                Click(form, "_btn_next");
            Assert.Equal(0, Find<TabControl>(form, "tabControl1").SelectedIndex);

            SOLRIFEN.Workflow.Utils.Workflow workflow = new WorkflowManager().GetWorkflows(cabinet.ID).Single();
            Collection<Activity> activities = new ActivityManager().GetActivities(workflow.Id);
            Activity review = activities.Single(a => a.Title == "Review"), archive = activities.Single(a => a.Title == "Archive");
            Assert.Equal(("Approval", review.ActivityId), (workflow.Title, workflow.StartActivityId));
            ActivityOwner owner = new ActivityOwnerManager().GetOwners(review.ActivityId).Single();
            Assert.Equal((ActivityOwner.OwnerType.User, CoreSingletonManager.CoreGlobals.Current_User.ID), (owner.Type, owner.OwnerId));
            ActivityPath path = new ActivityPathManager().Get(review.ActivityId).Single();
            path.ActivityCondition.OperandA.Value = "Accepted";
            Assert.Equal(archive.ActivityId, path.ResultTargetId);

            // The link to the activity before is read back with the activity; owners are removed by activity.
            review.PreviousActivityId = archive.ActivityId;
            new ActivityManager().Edit(review);
            Assert.Equal(archive.ActivityId, new ActivityManager().Get(review.ActivityId).PreviousActivityId);
            new ActivityOwnerManager().Delete(review.ActivityId, 0);
            Assert.Empty(new ActivityOwnerManager().GetOwners(review.ActivityId));
        }

        [Fact]
        public void SavingADocumentSubmitsItToTheCabinetsWorkflow()
        {
            SOLRIFEN.MainWindow main = Start();
            SOLRIFEN.Workflow.Utils.Workflow workflow = Design(ActivityOwner.OwnerType.User, CoreSingletonManager.CoreGlobals.Current_User.ID);
            SOLRIFEN.SaveForm form = new SOLRIFEN.SaveForm(cabinet, "", null, false);
            SOLRIFEN.Session.Intercept(form);
            form.Show();
            Assert.Equal("Approval", Find<ComboBox>(form, "").SelectedItem.ToString());
            form.Save();
            form.Close();

            SOLRIFEN.Workflow.Utils.Document document = Where(form.SlimDocument.ID);
            Assert.Equal((workflow.StartActivityId, WorkflowState.Limbo), (document.ActivityId, document.State));
            Assert.Equal("Document Submitted To Workflow", new LogManager().Get(new Collection<SearchParameter>()).Single().Notes);
        }

        /// <summary>
        /// An owner through a group checks the document in (another member sees who holds it) and
        /// out with notes at its activity; Accepted then moves it along the path, unlocked, where
        /// its next owner checks it in.
        /// </summary>
        [Fact]
        public void OwnersCheckInAndOutAndAcceptedMovesTheDocumentAlongItsPath()
        {
            SOLRIFEN.MainWindow main = Start();
            IUser admin = CoreSingletonManager.CoreGlobals.Current_User, clerk = new User(0, "clerk", "clerk", false, false, "Clerk", "");
            new UserManager().Add(ref clerk);
            IGroup clerks = new Group(0, "Clerks", "", DateTime.Now, admin.ID);
            new GroupManager().Add(ref clerks);
            foreach (IUser user in new[] { admin, clerk })
            {
                IUserGroup member = new UserGroup(user.ID, clerks.ID);
                new UserGroupManager().Add(ref member);
            }
            SOLRIFEN.Workflow.Utils.Workflow workflow = Design(ActivityOwner.OwnerType.Group, clerks.ID);
            Activity review = new ActivityManager().Get(workflow.StartActivityId);
            string id = Submit(workflow);

            SOLRIFEN.DocumentViewer viewer = View(id, main);
            Click(viewer, "CHECK IN");
            Assert.Equal((review.ActivityId, WorkflowState.CheckIn), (Where(id).ActivityId, Where(id).State));
            CoreSingletonManager.CoreGlobals.Current_User = clerk;
            Assert.NotNull(Item(View(id, main), "Document Has Been Checked In For Processing By admin"));

            CoreSingletonManager.CoreGlobals.Current_User = admin;
            Find<SOLRIFEN.Components.Toolkit.KryptonTextBox>(viewer, "").Text = "amount checked";
            Click(viewer, "CHECK OUT");
            Assert.Null(new LockManager().Get(id));
            Assert.Equal((review.ActivityId, WorkflowState.CheckOut), (Where(id).ActivityId, Where(id).State));
            Assert.EndsWith("amount checked", new LogManager().Get(new Collection<SearchParameter> { new SearchParameter("State", "CheckOut", ComparismType.Equal) }).Single().Notes);

            Click(viewer, "CHECK IN");
            Item(viewer, "Accepted").PerformClick();
            Assert.Equal((workflow.Activities[1].ActivityId, WorkflowState.Limbo), (Where(id).ActivityId, Where(id).State));
            Assert.Null(new LockManager().Get(id));
            SOLRIFEN.DocumentViewer next = View(id, main);
            Click(next, "CHECK IN");
            Assert.Equal((workflow.Activities[1].ActivityId, WorkflowState.CheckIn), (Where(id).ActivityId, Where(id).State));
            Assert.True(Item(next, "Accepted").Owner.Visible); // its own action strip

            // The review's log entries are removed by its activity.
            Collection<SearchParameter> reviewed = new Collection<SearchParameter> { new SearchParameter("ActivityId", review.ActivityId.ToString(), ComparismType.Equal) };
            Assert.NotEmpty(new LogManager().Get(reviewed));
            new LogManager().Delete(0, review.ActivityId, 0);
            Assert.Empty(new LogManager().Get(reviewed));
        }

        /// <summary>Accept/reject operands compare as text, cabinet fields by their data type, static values never hold.</summary>
        [Theory]
        [InlineData(Operand.SourceType.AcceptReject, null, "Accepted", "accepted", Operation.Equal, true)]
        [InlineData(Operand.SourceType.AcceptReject, null, "Rejected", "Accepted", Operation.NotEqual, true)]
        [InlineData(Operand.SourceType.CabinetField, "Date", "2024-03-01", "2024-03-01", Operation.NotEqual, false)]
        [InlineData(Operand.SourceType.CabinetField, "Date", "2024-03-02", "2024-03-01", Operation.GreaterThan, true)]
        [InlineData(Operand.SourceType.CabinetField, "Number", "10", "9", Operation.NotEqual, true)]
        [InlineData(Operand.SourceType.CabinetField, "Number", "10", "9", Operation.LessThan, false)]
        [InlineData(Operand.SourceType.CabinetField, "ShortText", "INV-7", "inv", Operation.StartsWith, true)]
        [InlineData(Operand.SourceType.StaticValue, null, "1", "1", Operation.Equal, false)]
        public void ConditionComparesByOperandSourceAndFieldType(object source, string type, string a, string b, object operation, bool expected)
        {
            int fieldid = 0;
            if (type != null)
            {
                SOLRIFENDataType datatype = (SOLRIFENDataType)typeof(SOLRIFENDataType).GetField(type).GetValue(null);
                ICabinet invoices = new CabinetManager().CreateCabinet(0, "Invoices", "Invoices", "", CabinetState.Public, true, DateTime.Now, 1,
                    new Collection<IField> { new FieldManager().CreateField(0, 0, "Value", "Value", FieldType.Default, true, false, false, false, "", datatype, 20, "") });
                new CabinetManager().Add(ref invoices);
                fieldid = new CabinetManager().Get(invoices.ID, true).Fields[0].ID;
            }
            Assert.Equal(expected, new Condition(new Operand(a, (Operand.SourceType)source, fieldid), new Operand(b), (Operation)operation).Result);
        }

        [Fact]
        public void ViewerControlsAreForOwnersOnly()
        {
            SOLRIFEN.MainWindow main = Start();
            IUser clerk = new User(0, "clerk", "clerk", false, false, "Clerk", "");
            new UserManager().Add(ref clerk);
            string id = Submit(Design(ActivityOwner.OwnerType.User, clerk.ID));
            Assert.Null(Find<Button>(View(id, main), "CHECK IN"));
            CoreSingletonManager.CoreGlobals.Current_User = clerk;
            Assert.NotNull(Find<Button>(View(id, main), "CHECK IN"));
        }

        /// <summary>My Workflow lists the user's documents by workflow and activity, details a node, and opens a document on double-click.</summary>
        [Fact]
        public void MyWorkflowListsTheUsersDocumentsAndOpensOne()
        {
            SOLRIFEN.MainWindow main = Start();
            SOLRIFEN.Workflow.Utils.Workflow workflow = Design(ActivityOwner.OwnerType.User, CoreSingletonManager.CoreGlobals.Current_User.ID);
            string id = Submit(workflow);
            Item(main, "My Workflow").PerformClick();
            MyWorkflow form = main.MdiChildren.OfType<MyWorkflow>().Single();
            TreeView tree = Find<TreeView>(form, "_tvw_workflow_documents");
            Pump(() => tree.Nodes.Count == 1);

            Assert.Equal("Approval(1)", tree.Nodes[0].Text);
            Assert.Equal(new[] { "Archive(0)", "Review(1)" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text).OrderBy(text => text));
            TreeNode document = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Nodes.Count == 1).Nodes[0];
            MethodInfo click = typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo doubleclick = typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            click.Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 1, 0, 0) });
            Assert.Contains("Workflow      \t:Approval", Find<RichTextBox>(form, "_rtb_notes").Text);
            doubleclick.Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(document, MouseButtons.Left, 2, 0, 0) });
            Assert.Equal(id, main.MdiChildren.OfType<SOLRIFEN.DocumentViewer>().Single().SlimDocument.ID);
        }
    }
}
