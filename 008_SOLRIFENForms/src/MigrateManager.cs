/*
 * Runs a three-step migration wizard: pick a source type and host, browse that source's items in a
 * check-box tree, then migrate the checked items. The step index _count is changed only by the
 * Back and Next buttons, and Navigate acts on it; a connection test must pass before the item tree
 * is loaded. The final step packs the checked tree nodes into a Hashtable and runs a Migrate
 * object on the _data_packer background worker. Migrate's status and cabinet notifications come
 * back through ReportProgress, so progress updates and the CabinetCreated event are raised on the
 * UI thread. Both the host combo and TestConnection write the selected source host into
 * CoreGlobals.Current_Migrate_Host.
 */
#region Using Directives

using SOLRIFEN.Components;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Linq;

#endregion

namespace SOLRIFEN.Forms
{
    public partial class MigrateManager : KryptonForm
    {
        #region Events

        /// <summary>
        /// Raised from the progress handler on the UI thread each time the running migration
        /// reports a created cabinet; subscribers get Migrate's own event args.
        /// </summary>
        public event CabinetManagementEventHandler CabinetCreated;

        #endregion

        #region Properties

        #endregion

        #region Class Constructors

        public MigrateManager()
        {
            this.InitializeComponent();
        } // End of Constructor


        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets up the header and icons, fills the host combo, builds the tree's image list and
        /// creates the worker.
        /// </summary>
        private void MigrateManager_Load(object sender, EventArgs e)
        {
            this._hdp_header.SubTitle = string.Format(CultureInfo.CurrentUICulture, "Migrate your data from one data source to another");
            this._hdp_header.Icon = Icon.FromHandle( CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__migrate"].GetHicon() );

            this.Icon = this._hdp_header.Icon;
            
            this._lbl_current_host_type.Text = CoreSingletonManager.CoreGlobals.Current_Host_Plugin.PluginProperties.Name;
            this._lbl_current_host_description.Text = CoreSingletonManager.CoreGlobals.Current_Host_Plugin.PluginProperties.Description;

            // Both step panels dock Fill inside _pan_mainer, so whichever is in front is the
            // visible step; the data-source panel is step 0.
            this._pan_data_source.BringToFront();
            
            this.LoadDataHostManager();
            

            // The order of these Add calls fixes the image indexes: 0 cabinet, 1 user, 2 group, 3
            // folder, 4 reminder.
            this._iml_cabinet_16 = new System.Windows.Forms.ImageList();
            this._iml_cabinet_16.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet"]);
            this._iml_cabinet_16.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__user"]);
            this._iml_cabinet_16.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__group"]);
            this._iml_cabinet_16.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__folder"]);
            this._iml_cabinet_16.Images.Add(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__reminder"]);
            this._trv_treeview.ImageList = this._iml_cabinet_16;
            this.FormClosed += delegate { this._iml_cabinet_16.Dispose(); };


            // Must run before step 2 or the Close button, because StartMigration and
            // _btn_close_Click both use _data_packer.
            this.InitializeWorkers();
            // Restores every MDI child of the parent to Normal window state, this form included.
            foreach( Form f in this.MdiParent.MdiChildren)
                f.WindowState = System.Windows.Forms.FormWindowState.Normal;

        } // End of MigrateManager_Load


        /// <summary>
        /// The run counts as cancelled when the worker reports it or when the Close button has set
        /// CancelImport on the Migrate instance. A clean run closes the form. When HasErrors is
        /// true the form stays open, with the timer stopped and Close enabled, so the user can read
        /// the last status.
        /// </summary>
        private void _data_packer_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            try
            {
                if (e.Cancelled ||
                    this._migrate.CancelImport)
                {
                    SOLRIFENMessage.ShowMessage("The Migration process has been cancelled!", ProductSettings.ProductName, "Migration Cancelled", MessageResponseType.OK, false);
                    this.Close();
                }
                else if (e.Error != null)
                {
                    SOLRIFENMessage.ShowMessage(e.Error.Message, ProductSettings.ProductName, "Import Failed", MessageResponseType.OK, false);
                }
                else if (!this._migrate.HasErrors)
                {
                    DialogResult result = SOLRIFENMessage.ShowMessage("Import Process Has Completed.", ProductSettings.ProductName, "Import Completed", MessageResponseType.OK, false);
                    this.Close();
                }
                this._tmr_elapsed.Stop();
                this._btn_close.Enabled = true;
            }
            catch
            {
            }
        } // End of _data_packer_RunWorkerCompleted

        /// <summary>
        /// UserState is a StatusEventArgs from the StatusChanged forwarder or a
        /// CabinetManagementEventArgs from the CabinetCreated forwarder; the two are told apart by
        /// type, not by the percent value.
        /// </summary>
        private void _data_packer_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            try
            {
                StatusEventArgs args = e.UserState as StatusEventArgs;
                CabinetManagementEventArgs argz = e.UserState as CabinetManagementEventArgs;

                if( args != null )
                {
                    // A status with Value -1 and Data -1 is treated as a stop signal: it asks the
                    // worker to cancel and leaves the labels and bar unchanged.
                    if (args.Value == -1 &&
                        (int)args.Data == -1)
                    {
                        this._data_packer.CancelAsync();
                        return;
                    }

                    this._lbl_staus.Text = (args != null ? args.Text : "");

                    // Data carries the total and Value the position. Maximum is set first so a
                    // position within the new total is accepted; for example, Data 40 with Value
                    // 12 shows the bar at 12 of 40.
                    this._tsp_progress.Maximum = (int)args.Data;

                    this._tsp_progress.Value = args.Value;
                    this._tsp_progress.ToolTipText = string.Format(CultureInfo.CurrentUICulture, "Importing Data Into {0}...", ProductSettings.ProductName, this._tsp_progress.Value, this._tsp_progress.Maximum);

                    this._tsl_status.Text = this._tsp_progress.ToolTipText;
                }
                else if( argz != null )
                {
                    // The check is needed because no subscriber may be attached.
                    if (this.CabinetCreated != null)
                        this.CabinetCreated(argz);
                }
            }
            catch
            {
            }
        } // End of _data_packer_ProgressChanged

        /// <summary>
        /// Runs on a worker thread with the Hashtable from PackNodes as its argument. A fresh
        /// Migrate is created and its events are hooked here, so _migrate is the instance doing the
        /// work. The Close button and the completion handler read CancelImport and HasErrors from
        /// this instance.
        /// </summary>
        private void _data_packer_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Hashtable htbl_nodes = (Hashtable)e.Argument;
                this._migrate = new SOLRIFEN.Legacy.LegacyMigrate();

                this._migrate.CabinetCreated += new CabinetManagementEventHandler(_migrater_CabinetCreated);
                this._migrate.StatusChanged += new SOLRIFENStatusEventHandler(_migrater_StatusChanged);

                // _importtype comes from the source-type radio buttons and defaults to SOLRIFEN4; only
                // SOLRIFEN4 uses MigrateData4, and every other type uses MigrateData.
                if (this._importtype == ImportType.SOLRIFEN4)
                    this._migrate.MigrateData4(htbl_nodes);
                else
                    this._migrate.MigrateData(htbl_nodes);

                e.Result = this._cabinets;
            }
            catch
            {
                throw;
            }
        } // End of _data_packer_DoWork

        #endregion

        #region Methods Implementation

        /// <summary>
        /// Creates the single worker that every migration run uses.
        /// </summary>
        private void InitializeWorkers()
        {
            try
            {
                this._data_packer = new BackgroundWorker();
                this._data_packer.DoWork += new DoWorkEventHandler(this._data_packer_DoWork);
                this._data_packer.ProgressChanged += new ProgressChangedEventHandler(this._data_packer_ProgressChanged);
                this._data_packer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._data_packer_RunWorkerCompleted);
                // ReportProgress throws unless WorkerReportsProgress is true, and CancelAsync
                // throws unless WorkerSupportsCancellation is true, so both flags are required by
                // the handlers below.
                this._data_packer.WorkerReportsProgress = true;
                this._data_packer.WorkerSupportsCancellation = true;
            }
            catch
            {
            }
        } // End of InitializeWorkers

        /// <summary>
        /// Flags the host combo through the error provider when the selection is not an IDataHost,
        /// which includes the placeholder string at index 0.
        /// </summary>
        private bool IsValid()
        {
            int errors = 0;

            IDataHost host = this._cmb_host.SelectedItem as IDataHost;

            if( host == null )
            {
                this._erp_error.SetError( this._cmb_host, "Please Select a Host Manager");
                errors++;
            }
            else
                this._erp_error.SetError(this._cmb_host, "");

            // With no errors, Convert gives false and the method returns true; any error count
            // above zero gives true and the method returns false.
            return Convert.ToBoolean(errors) == false;
        }

        /// <summary>
        /// The first item is a plain string, so casting it with "as IDataHost" yields null; the
        /// combo handler and TestConnection both read that null as "no host chosen".
        /// </summary>
        private void LoadDataHostManager()
        {
            this._cmb_host.Items.Clear();
            this._cmb_host.Items.Add("Please Select Host...");

            foreach (IDataHost manager in CoreSingletonManager.CoreGlobals.LoadAllDataHost(System.Windows.Forms.Application.StartupPath))
            {
                this._cmb_host.Items.Add(manager);
            }
            // Selecting index 0 raises SelectedIndexChanged, which hides the server and
            // description panels until a real host is picked.
            this._cmb_host.SelectedIndex = 0;
        } // End of LoadDataHostManager

        /// <summary>
        /// Acts on _count after the button handlers have changed it: 0 is the source page, 1 is the
        /// item tree, and 2 starts the migration.
        /// </summary>
        private void Navigate()
        {
            switch( _count )
            {
                case 0:
                    // Sending the list panel back reveals the data-source panel that shares its
                    // space.
                    this._pan_list.SendToBack();
                    this._btn_back.Enabled = false;
                    this._btn_next.Text = "Next";
                    break;
                case 1:
                    // The test is silent on success; on failure it shows its own message, and the
                    // step is rolled back.
                    if( TestConnection(true) )
                    {
                        // When _reload is false and _cabinets is already set, ReadCabinets keeps
                        // the existing tree instead of rebuilding it.
                        this.ReadCabinets(this._reload);
                        this._pan_data_source.SendToBack();

                        this._btn_back.Enabled = true;
                        this._btn_next.Enabled = true;
                        // From here the next Next click raises _count to 2 and starts the run.
                        this._btn_next.Text = "Start";
                    }
                    else
                        this._count--;
                    break;
                case 2:
                    this.StartMigration();
                    break;
            }
        }

        /// <summary>
        /// Disables Back and Next so _count cannot change during a run; Close stays the only way to
        /// stop it.
        /// </summary>
        private void StartMigration()
        {
            this._btn_next.Enabled = false;
            this._btn_back.Enabled = false;

            this._tsp_progress.Visible = true;
            this._trv_treeview.Height = 350;
            this._trv_treeview.ExpandAll();

            // PackNodes runs here on the UI thread, before the worker starts, because it reads and
            // recolours TreeView nodes, which belong to the UI thread.
            this._data_packer.RunWorkerAsync( this.PackNodes() );
        }

        /// <summary>
        /// Walks exactly two levels: root category nodes and their direct children, so deeper nodes
        /// are never packed. Each checked child's Tag is added to a typed Collection keyed by
        /// category. The collection is created for the first checked item of that category. A Tag
        /// whose type does not match its category makes the explicit cast throw
        /// InvalidCastException.
        /// </summary>
        private Hashtable PackNodes()
        {
            Hashtable htbl_nodes = new Hashtable();
            string text;

            foreach (TreeNode cabinet_node in this._trv_treeview.Nodes)
            {
                foreach (TreeNode node in cabinet_node.Nodes)
                {
                    if (node.Checked == true)
                    {
                        // The key is the first word of the parent's text, lowercased; for example
                        // "Users (12)" gives "users". Words not in the switch below are skipped
                        // silently.
                        text = node.Parent.Text.ToLowerInvariant().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0];
                        // Checked nodes are shown in red as a visible mark of what is being
                        // migrated.
                        node.ForeColor = Color.Red;
                        switch (text)
                        {
                            case "cabinets":
                                if (htbl_nodes.Contains("cabinets") == false)
                                    htbl_nodes.Add("cabinets", new Collection<ICabinet>());
                                ((Collection<ICabinet>)htbl_nodes["cabinets"]).Add((ICabinet)node.Tag);
                                break;
                            case "users":
                                if (htbl_nodes.Contains("users") == false)
                                    htbl_nodes.Add("users", new Collection<IUser>());
                                ((Collection<IUser>)htbl_nodes["users"]).Add((IUser)node.Tag);
                                break;
                            case "groups":
                                if (htbl_nodes.Contains("groups") == false)
                                    htbl_nodes.Add("groups", new Collection<IGroup>());
                                ((Collection<IGroup>)htbl_nodes["groups"]).Add((IGroup)node.Tag);
                                break;
                            case "reminders":
                                if (htbl_nodes.Contains("reminders") == false)
                                    htbl_nodes.Add("reminders", new Collection<IReminder>());
                                ((Collection<IReminder>)htbl_nodes["reminders"]).Add((IReminder)node.Tag);
                                break;
                            case "sets":
                                if (htbl_nodes.Contains("sets") == false)
                                    htbl_nodes.Add("sets", new Collection<ISet>());
                                ((Collection<ISet>)htbl_nodes["sets"]).Add((ISet)node.Tag);
                                break;
                        }
                    }
                }
            }
            // If nothing is checked, an empty Hashtable is returned and the worker still runs.
            return htbl_nodes;
        } // End of PackNodes

        /// <summary>
        /// Hands the cabinet args to the worker with percent 0; they arrive as UserState in
        /// _data_packer_ProgressChanged.
        /// </summary>
        private void _migrater_CabinetCreated( CabinetManagementEventArgs e )
        {
            this._data_packer.ReportProgress(0, e);
        } // End of _migrater_CabinetCreated

        private void _migrater_StatusChanged(object sender, StatusEventArgs e)
        {
            try
            {
                // ReportProgress throws InvalidOperationException once the worker has finished, so
                // reports arriving outside a run are dropped.
                if (this._data_packer.IsBusy)
                {
                    // e.Value is passed as the percent, but the handler reads its values from the
                    // args object, not from ProgressPercentage.
                    this._data_packer.ReportProgress(e.Value, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the tree from the source chosen in step 0. It needs _importtype, _authentication
        /// and _manager_id, and the last two are set only by TestConnection, so it must follow a
        /// successful test. The root nodes returned by GetMigrationList become the category nodes
        /// that PackNodes reads.
        /// </summary>
        private void ReadCabinets( bool reread )
        {
            if( this._cabinets != null && 
                !reread )
                return;

            try
            {
                // Clearing first keeps a reread from adding the root nodes twice.
                this._trv_treeview.Nodes.Clear();

                // This instance only reads the list; _data_packer_DoWork replaces it with a new
                // one for the actual run.
                this._migrate = new SOLRIFEN.Legacy.LegacyMigrate();

                this._migrate.Initialize(this._importtype, this._authentication, this._manager_id);

                foreach( TreeNode node in this._migrate.GetMigrationList() )
                    this._trv_treeview.Nodes.Add(node);
            }
            catch (Exception ex)
            {
                SOLRIFENMessage.ShowMessage(ex.Message, "", "Migration List Failed", MessageResponseType.OK, false);
            }
        }

        #endregion


        /// <summary>
        /// Keeps _count at 0 or above before Navigate acts on it.
        /// </summary>
        private void _btn_back_Click(object sender, EventArgs e)
        {
            if( this._count > 0 )
                this._count--;

            this.Navigate();
        }

        /// <summary>
        /// Keeps _count at 2 or below, so Navigate never sees an unknown step.
        /// </summary>
        private void _btn_next_Click(object sender, EventArgs e)
        {
            if( this._count < 2 )
                this._count++;

            this.Navigate();
        }

        private void _btn_test_connection_Click(object sender, EventArgs e)
        {
            this.TestConnection(false);
        }
        

        /// <summary>
        /// Returns false without any message when no host is selected. For a Server host the
        /// credentials come from the text boxes. For file hosts the chosen file path is used as
        /// both Host and Database, with fixed credentials. On success, Current_Migrate_Host holds a
        /// host instance built with these credentials, replacing the one the combo handler stored.
        /// </summary>
        private bool TestConnection(bool silentonconnect)
        {
            IDataHost host = this._cmb_host.SelectedItem as IDataHost;
            IPlugin plugin = this._cmb_host.SelectedItem as IPlugin;

            if (host != null)
            {
                this._manager_id = plugin.UniqueID;

                this._authentication = new DataHostAuthentication();
                if (host.DataHostType == DataHostType.Server)
                {
                    this._authentication.Username = this._txt_username.Text;
                    this._authentication.Password = this._txt_password.Text;
                    this._authentication.Host = this._txt_host.Text;
                    this._authentication.Database = this._txt_database.Text;
                }
                else
                {
                    this._authentication.Username = "Admin";
                    this._authentication.Password = "YOUR_DATABASE_PASSWORD";
                    this._authentication.Host = this._txt_database_file.Text;
                    this._authentication.Database = this._txt_database_file.Text;
                }

                // LoadDataHost builds the host from the plugin id and the credentials, looking in
                // the application's startup folder.
                CoreSingletonManager.CoreGlobals.Current_Migrate_Host = CoreSingletonManager.CoreGlobals.LoadDataHost(System.Windows.Forms.Application.StartupPath, this._manager_id, this._authentication);

                ActionResult connection = CoreSingletonManager.CoreGlobals.Current_Migrate_Host.TestConnection();
                // A failure message is shown even in silent mode; silentonconnect only suppresses
                // the success message.
                if (connection.Result == ResultType.Success)
                {
                    if( !silentonconnect )
                        SOLRIFENMessage.ShowMessage("A connection has been successfully established with the host.", "", "Connection Successful", MessageResponseType.OK, false);
                    return true;
                }
                else
                {
                    SOLRIFENMessage.ShowMessage("Unable to established connection with the host.", "", "Connection Failed", MessageResponseType.OK, false);
                }
            }
            return false;
        }

        /// <summary>
        /// If the dialog is cancelled, FileName is empty and the text box is cleared.
        /// </summary>
        private void _bsa_config_file_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog file = new OpenFileDialog())
            {
                file.Filter = "Configuation File (*.CFG)|*.CFG| All Files (*.*)| *.*";
                file.ShowDialog();

                this._txt_config_file.Text = file.FileName;
                file.Dispose();
            }
        }

        /// <summary>
        /// The chosen path ends up in both Host and Database for file-based hosts in
        /// TestConnection.
        /// </summary>
        private void _bsa_open_database_file_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog file = new OpenFileDialog())
            {
                file.Filter = "V4 Database File (*.DAT)|*.DAT| V5 JET Database File (*.MD)|*.MDB|V5 CDB Database File (*.SDB)|*.SDB| All Files (*.*)| *.*";
                file.ShowDialog();

                this._txt_database_file.Text = file.FileName;
                file.Dispose();
            }
        }

        /// <summary>
        /// Fills whichever text box owns the clicked button spec, reaching its inner control
        /// through IContainedInputControl.
        /// </summary>
        private void _bsa_browse_Click(object sender, EventArgs e)
        {
            ButtonSpecAny bsa_clicked = sender as ButtonSpecAny;

            Application.DoEvents();

            using (System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                dlg.ShowNewFolderButton = true;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                IContainedInputControl ctl = ((ButtonSpec)bsa_clicked).Owner as IContainedInputControl;

                ctl.ContainedControl.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Both source-type radios use this handler. Their Tag, "SOLRIFEN4" or "SOLRIFEN5", is parsed
        /// case-insensitively into ImportType. The source group box starts disabled in the
        /// designer, so a type must be picked before a host can be chosen.
        /// </summary>
        private void _rad_SOLRIFEN5_CheckedChanged(object sender, EventArgs e)
        {
            this._importtype = (ImportType)Enum.Parse(typeof(ImportType), ((KryptonRadioButton)sender).Tag.ToString(), true);

            this._grp_source.Enabled = true;
        }

        /// <summary>
        /// Only cabinet, user and group tags are shown in the property grid; category nodes,
        /// reminders and sets clear it.
        /// </summary>
        private void _trv_treeview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ICabinet cab_source = e.Node.Tag as ICabinet;
            IUser user_source = e.Node.Tag as IUser;
            IGroup group_source = e.Node.Tag as IGroup;
            if (cab_source != null)
                this._prg_properties.SelectedObject = cab_source;
            else if (user_source != null)
                this._prg_properties.SelectedObject = user_source;
            else if (group_source != null)
                this._prg_properties.SelectedObject = group_source;
            else
                this._prg_properties.SelectedObject = null;
        }

        /// <summary>
        /// Setting Checked on each child raises AfterCheck again, so one check spreads through
        /// every level below the node.
        /// </summary>
        private void _trv_treeview_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode node in e.Node.Nodes)
                node.Checked = e.Node.Checked;
        }

        /// <summary>
        /// Checks or unchecks each root node; the AfterCheck handler then carries that state down
        /// to every item.
        /// </summary>
        private void _chk_select_all_cabinets_CheckedChanged(object sender, EventArgs e)
        {
            foreach (TreeNode node in this._trv_treeview.Nodes)
                node.Checked = this._chk_select_all_cabinets.Checked;
        }

        /// <summary>
        /// For a real host, shows its type and description and stores it as Current_Migrate_Host.
        /// It brings the server-credentials panel or the file panel to the front depending on
        /// DataHostType. The placeholder item hides and clears both.
        /// </summary>
        private void _cmb_host_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDataHost manager = this._cmb_host.SelectedItem as IDataHost;

            if (manager != null)
            {
                this._pan_server.Visible = true;
                this._lbl_host_type.Text = manager.DataHostType.ToString();
                IPlugin plugin = manager as IPlugin;

                if (plugin != null)
                    this._lbl_description.Text = plugin.PluginProperties.Description;

                CoreSingletonManager.CoreGlobals.Current_Migrate_Host = manager;

                if (manager.DataHostType == DataHostType.Server)
                {
                    this._pan_server_info.BringToFront();
                }
                else
                {
                    this._pan_file_info.BringToFront();
                }

                this._pan_description.Visible = true;
            }
            else
            {
                this._pan_description.Visible = false;
                this._lbl_description.Text = "";
                this._lbl_host_type.Text = "";
                this._pan_server.Visible = false;
            }

        }

        /// <summary>
        /// While a run is busy the user must confirm. No returns and the run continues. Yes sets
        /// CancelImport on the running Migrate, requests worker cancellation, and closes the form
        /// straight away.
        /// </summary>
        private void _btn_close_Click(object sender, EventArgs e)
        {
            if (this._data_packer.IsBusy)
            {
                DialogResult response = SOLRIFENMessage.ShowMessage("A migration process is currently running!\nClosing the form will terminate the process.\nDo you wish to close the form and terminate the process?", "MIM01", "Close Form", MessageResponseType.YesNo, false);
                if (response == DialogResult.No)
                    return;
                this._migrate.CancelImport = true;
                this._data_packer.CancelAsync();
            }

            this.Close();
        }

        /// <summary>
        /// Toggles by looking for "expand" in the current text, case-insensitively, so the
        /// designer's "[ Expand All ]" and the later "Expand All" both match.
        /// </summary>
        private void _lnk_expand_collpase_LinkClicked(object sender, EventArgs e)
        {
            if (this._lnk_expand_collpase.Text.ToLowerInvariant().Contains("expand"))
            {
                this._trv_treeview.ExpandAll();
                this._lnk_expand_collpase.Text = "Collapse All";
            }
            else
            {
                this._trv_treeview.CollapseAll();
                this._lnk_expand_collpase.Text = "Expand All";
            }
        }

        private void _grb_import_cabinets_Enter(object sender, EventArgs e)
        {

        }
 
    }
}
