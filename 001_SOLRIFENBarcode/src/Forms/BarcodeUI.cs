/*
 * The form is a plugin window that first asks the barcode manager whether its tables exist, then
 * shows either a setup panel or the job editor. Cabinets, users and jobs load on short-lived
 * background workers, and their completion handlers fill the lists on the UI thread; modes and
 * sources come straight from enum values. A sample image from a file or a scanner is read by a new
 * BarcodeManager, which replaces the shared _barcode_manager field. The number of barcodes found
 * then colors the first rows of the cabinet field list as assignable. When the job is saved, each
 * checked field takes the rectangle of the barcode at its own row position, so row order decides
 * the mapping.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using SOLRIFEN.Shared;
using SOLRIFEN.Core;
using SOLRIFEN.Imaging.Util;
using SOLRIFEN.Shared.Security;
using System.IO;
using SOLRIFEN.Components;
using SOLRIFEN.Barcode.Properties;

namespace SOLRIFEN.Barcode.Forms
{
    public partial class BarcodeUI :Components.Toolkit.KryptonForm, IPlugin, IPluginWithUI,IDMSUIFunctions, IRequierMainController
    {
        /// <summary>
        /// Any exception from building the controls is caught and discarded, so CreateInstance
        /// always gets a form back.
        /// </summary>
        public BarcodeUI()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Order matters here: InitializeManagers must run before CheckTables because
        /// _barcode_manager starts null, and SetupAssignmentListview is what hooks cabinet
        /// selection, so selecting a cabinet before it runs loads nothing.
        /// </summary>
        private void BarcodeUI_Load(object sender, EventArgs e)
        {
            InitializeManagers();
            bool installed=_barcode_manager.CheckTables();

            // Installed tables give the 990-wide resizable job editor; otherwise the form stays
            // 590 wide with the setup panel in front of the navigator.
            if (installed)
            {
                this.Width = 990;
                _nav_config.BringToFront();
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MinimumSize = new Size(844, 494);
            }
            else
            {
                this.Width = 590;
                _pan_setup.BringToFront();
            }

            // The shared managers are looked up by the full type name of each interface; a missing
            // entry gives null through the "as" cast.
            ResourceManager = UISideFunctions.Managers[typeof(IResourceManager).ToString()] as IResourceManager;
            StateManager = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;
            SettingManager = UISideFunctions.Managers[typeof(ISettingManager).ToString()] as ISettingManager;

            if(ResourceManager!=null)
            {
                // The image list is built only when a resource manager was found. Index 0 is the
                // cabinet icon and index 1 the setting icon, which the job rows use.
                _img_list = new ImageList();
                _img_list.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__cabinet"].GetHicon()));
                _img_list.Images.Add(Icon.FromHandle(ResourceManager.Bitmaps["__setting"].GetHicon()));
            }

            this.Icon = Resources.barcode;
            _hdp_header.Icon = Resources.barcode;
            // Cabinets, users and jobs load asynchronously, so these lists fill after Load has
            // returned; modes and sources fill at once.
            LoadCabinets();
            LoadUsers();
            LoadModes();
            LoadSources();
            LoadJobs();
            InitializerWorkers();
            SetupAssignmentListview();
            StateManager.SetupHeaderPanel(null, _hdp_header);
        }

        /// <summary>
        /// Builds a job from the editor and saves it. Mode and source are parsed back from the
        /// combo text, which works because LoadModes and LoadSources fill the combos with enum
        /// names. A mode, a source and a cabinet must be selected first.
        /// </summary>
        private void _btn_add_job_Click(object sender, EventArgs e)
        {
            if (_cmb_mode.SelectedItem == null || _cmb_source.SelectedItem == null || CurrentCabinet == null
                || (_cmb_source.SelectedItem.ToString() == BarcodeJob.BatchSource.UserIntray.ToString() && _cmb_user.SelectedItem == null))
            {
                SOLRIFENMessage.ShowMessage("Select a mode, a source and a cabinet first", "BUI02", "Job Not Added", MessageResponseType.OK, false);
                return;
            }
            BarcodeJob job = new BarcodeJob();

            job.Title = _txt_title.Text;
            job.Mode = (BarcodeJob.BatchMode)Enum.Parse(typeof(BarcodeJob.BatchMode), _cmb_mode.SelectedItem.ToString());
            job.Source = (BarcodeJob.BatchSource)Enum.Parse(typeof(BarcodeJob.BatchSource), _cmb_source.SelectedItem.ToString());
            job.CabinetID = CurrentCabinet.ID;
            // Folder jobs store the folder path, in-tray jobs store the chosen user's ID as text,
            // and scan jobs store an empty string.
            job.SourcePathOrID=job.Source==BarcodeJob.BatchSource.Folder ? _txt_folder.Text: (job.Source==BarcodeJob.BatchSource.UserIntray? ((IUser)_cmb_user.SelectedItem).ID.ToString(): "" );
            job.TemplateImage = _pic_sample.Image;

            // Each checked row takes the rectangle of the barcode with the same index. For
            // example, with 3 barcodes and rows 0 and 2 checked, the job gets the rectangles of
            // barcodes 0 and 2. ItemCheck only allows rows below the barcode count to be checked,
            // which keeps the index in range.
            foreach (ListViewItem item in _lvw_cabinet_fields.CheckedItems)
            {
                BarcodeJobAssignment assignment = item.Tag as BarcodeJobAssignment;
                assignment.JobID = job.ID;
                assignment.Rectangle = _barcode_manager.Barcodes[item.Index].Rectangle;
                job.FieldAssignments.Add(assignment);
            }
            // This creates a manager only when none exists; after a read, the file-bound manager
            // from that read is the one that saves the job.
            InitializeManagers();
            _barcode_manager.AddJob(job);
            // Clear also sets CurrentCabinet to null, so a second save needs a cabinet to be
            // selected again.
            LoadJobs();
            Clear();

            SOLRIFENMessage.ShowMessage("Job Has Been Added", "BUI01", "New Job Added", SOLRIFEN.Shared.MessageResponseType.OK, false);
        }

        /// <summary>
        /// Installs the tables, then checks them again before switching to the editor. Unlike the
        /// load path, the border style and minimum size are left unchanged.
        /// </summary>
        private void _btn_setup_barcode_Click(object sender, EventArgs e)
        {

                bool success = _barcode_manager.InstallSystemTables();

                if (success)
                {
                    success = _barcode_manager.CheckTables();

                    if (success)
                    {
                        _nav_config.BringToFront();
                        this.Width = 990;
                        SOLRIFENMessage.ShowMessage("Installation Successful!", "BRD08", "Success", SOLRIFEN.Shared.MessageResponseType.OK, false);
                    }
                }
        }

        private void _btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void _btn_reset_Click(object sender, EventArgs e)
        {
            LoadCurrentCabinetProperties();
        }

        /// <summary>
        /// Only the first selected row moves. Moving a row changes which barcode index its field
        /// will map to.
        /// </summary>
        private void _btn_up_Click(object sender, EventArgs e)
        {
            if (_lvw_cabinet_fields.SelectedItems.Count > 0)
                MoveItemAndRenumber(_lvw_cabinet_fields.SelectedItems[0], MoveType.Up);
        }

        private void _btn_down_Click(object sender, EventArgs e)
        {
            if (_lvw_cabinet_fields.SelectedItems.Count > 0)
                MoveItemAndRenumber(_lvw_cabinet_fields.SelectedItems[0], MoveType.Down);
        }

        private void _btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Undoes the hide by using _expand_width, which only a previous hide sets; before any hide
        /// it is 0.
        /// </summary>
        private void _bsa_show_Click(object sender, EventArgs e)
        {
            _pan_show.Visible = false;
            _spl_splitter_main.SuspendLayout();
            _spl_splitter_main.FixedPanel = FixedPanel.None;
            _spl_splitter_main.IsSplitterFixed = false;
            _spl_splitter_main.Panel1MinSize = (_spl_splitter_main.Panel1.Width - _expand_width);
            _spl_splitter_main.SplitterDistance = (_spl_splitter_main.Panel1MinSize- _expand_width);
            _spl_splitter_main.ResumeLayout();
        }

        /// <summary>
        /// Records the jobs panel width in _expand_width, fixes Panel2, and moves the splitter so
        /// Panel1 takes everything but the narrow _hdr_show strip. For example, Panel1 at 600,
        /// Panel2 at 200 and the header at 29 give a distance of 771.
        /// </summary>
        private void _bsa_hide_Click(object sender, EventArgs e)
        {
            _pan_show.Visible = true;
            _spl_splitter_main.SuspendLayout();
            _spl_splitter_main.FixedPanel = FixedPanel.Panel2;
            _expand_width = _spl_splitter_main.Panel2.Width;
            _spl_splitter_main.Panel1MinSize = (_expand_width + _spl_splitter_main.Panel1.Width) - _hdr_show.Width;
            _spl_splitter_main.SplitterDistance = _spl_splitter_main.Panel1MinSize;
            _spl_splitter_main.IsSplitterFixed = true;
            _spl_splitter_main.ResumeLayout();
        }

        /// <summary>
        /// The dialog result is not checked, so Cancel copies the dialog's unchanged SelectedPath,
        /// which starts empty.
        /// </summary>
        private void _bsa_select_folder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.ShowNewFolderButton = true;
                fbd.Description = "Select Source Of Barcode Files";
                if (fbd.ShowDialog() != DialogResult.OK)
                    return;
                _txt_folder.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Cancel returns before anything changes. OK records the path, shows the image and then
        /// reads barcodes from that file.
        /// </summary>
        private void _mnu_getfromfile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() != DialogResult.OK) return;
                _current_filename = ofd.FileName;
                _pic_sample.Image = Image.FromFile(_current_filename);

                ReadBarcodesAndProcess();
            }

        }

        /// <summary>
        /// Scans from the device ID stored in the system settings (empty when the setting is
        /// missing). Images arrive through ImageAcquired, and the device manager is disposed in
        /// AcquireFinished.
        /// </summary>
        private void _mnu_getfromscan_Click(object sender, EventArgs e)
        {
            string defaultdeviceid =GetDefaultDevice();
            SOLRIFEN.Imaging.Util.DeviceManager dmanager = new SOLRIFEN.Imaging.Util.DeviceManager(defaultdeviceid);
            dmanager.ImageAcquired += new SOLRIFENImageAcquiredEventHandler(_dmanager_ImageAcquired);
            dmanager.AcquireFinished += new EventHandler(_dmanager_AcquireFinished);
            dmanager.Acquire(true);
        }

        /// <summary>
        /// Adds the selected job to RunningJobs, keyed by its ID; a job whose ID is already there
        /// is skipped.
        /// </summary>
        private void _mnu_enable_Click(object sender, EventArgs e)
        {
           if (_lvw_job.SelectedItems.Count == 0) return;
           BarcodeJob job=_lvw_job.SelectedItems[0].Tag as BarcodeJob;

           if (!_barcode_manager.RunningJobs.Contains(job.ID))
               _barcode_manager.RunningJobs.Add(job.ID, job);
        }

        private void _mnu_remove_selected_Click(object sender, EventArgs e)
        {
        }

        private void _mnu_remove_all_Click(object sender, EventArgs e)
        {

        }


        private void _mnu_refresh_cabinet_Click(object sender, EventArgs e)
        {
            LoadCabinets();
        }

        private void _mnu_refresh_fields_Click(object sender, EventArgs e)
        {
            if (CurrentCabinet != null)
                LoadCurrentCabinetProperties();
        }

        /// <summary>
        /// Loads a saved job back into the editor. The cabinet must be selected before the field
        /// loop runs, because selecting it raises ItemSelectionChanged, which rebuilds the field
        /// rows the loop then marks.
        /// </summary>
        private void _mnu_view_Click(object sender, EventArgs e)
        {
            if (_lvw_job.SelectedItems.Count > 0)
            {
                BarcodeJob job = _lvw_job.SelectedItems[0].Tag as BarcodeJob;

                if (job != null)
                {
                    ///Write job image to temp file

                    string tempfile = Path.GetTempPath() + Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + Guid.NewGuid() + ".tif";
                    // The temp name joins the temp folder, a temp file name without its extension,
                    // a new GUID and ".tif".
                    _pic_sample.Image = job.TemplateImage;
                    job.TemplateImage.Save(tempfile);

                    _current_filename = tempfile;
                    _barcode_manager.ReadBarcodes(tempfile);

                    ProcessBarcodes(_barcode_manager.Barcodes);

                    _txt_folder.Clear();
                    _txt_title.Text = job.Title;

                    // Setting SelectedItem raises _cmb_source_SelectedIndexChanged, which applies
                    // the same panel choice as the lines below.
                    _cmb_mode.SelectedItem = job.Mode.ToString();
                    _cmb_source.SelectedItem = job.Source.ToString();

                    if (job.Source==BarcodeJob.BatchSource.Scan)
                        _pan_user_or_folder.Visible = false;
                    else
                            _pan_user_or_folder.Visible = true;

                     if (job.Source == BarcodeJob.BatchSource.UserIntray)
                        _pan_user.BringToFront();
                    else
                         if (job.Source == BarcodeJob.BatchSource.Folder)
                        _pan_folder.BringToFront();

                    foreach (ListViewItem item in _lvw_cabinet_list.Items)
                    {
                        SOLRIFEN.Shared.ICabinet cabinet = item.Tag as ICabinet;

                        if (cabinet.ID == job.CabinetID)
                        {
                            item.Selected = true;
                            break;
                        }
                    }

                    foreach (ListViewItem item in _lvw_cabinet_fields.Items)
                    {
                        BarcodeJobAssignment thisassignment = item.Tag as BarcodeJobAssignment;

                        if (thisassignment != null)
                        {
                            BarcodeJobAssignment assignment = job.QuickAccessFieldAssignments[thisassignment.FieldID] as BarcodeJobAssignment;

                            if (assignment != null)
                            {
                                // ForeColor is set to the assigned color before Checked, so the
                                // ItemCheck range check lets the check through.
                                item.ForeColor = _assigned_color;
                                item.Checked = true;
                                item.Font = new Font(item.Font, FontStyle.Bold);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once acquisition ends and disposes the device manager that raised the event.
        /// </summary>
        void _dmanager_AcquireFinished(object sender, EventArgs e)
        {
            DeviceManager dmanager = sender as DeviceManager;
            dmanager.Dispose();
        }

        /// <summary>
        /// Each acquired image replaces the barcode manager with one bound to the saved file, then
        /// reads it and shows the results.
        /// </summary>
        private void _dmanager_ImageAcquired(object sender, SOLRIFENAcquireEventArgs e)
        {
            _current_filename = e.SavedFilename;
            _pic_sample.Image = Image.FromFile(_current_filename);
            _barcode_manager = new BarcodeManager(_current_filename) { UISideFunctions = UISideFunctions };
            List<Barcode> barcodes = _barcode_manager.ReadBarcodes();
            ProcessBarcodes(barcodes);
        }

        private void _hdp_header_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only selection events act, not deselection. The field rows are rebuilt, so any checks
        /// made earlier are lost.
        /// </summary>
        private void _lvw_cabinet_list_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                _grp_settings.Enabled = true;
                CurrentCabinet = e.Item.Tag as SOLRIFEN.Shared.ICabinet;
                LoadCurrentCabinetProperties();
            }
        }


        private void _lvw_cabinet_list_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checked rows are shown in bold and unchecked rows in regular weight; the font is rebuilt
        /// from the row's current font.
        /// </summary>
        private void _lvw_cabinet_fields_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            if (e.Item.Checked)
                e.Item.Font = new Font(e.Item.Font, FontStyle.Bold);
            else
                e.Item.Font = new Font(e.Item.Font, FontStyle.Regular);
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so resetting NewValue cancels the check. For
        /// example, with 2 barcodes and 5 fields, rows 3 to 5 are gray and checking row 4 shows the
        /// message and leaves it unchecked.
        /// </summary>
        private void _lvw_cabinet_fields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_lvw_cabinet_fields.Items[e.Index].ForeColor == _not_assigned_color)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    SOLRIFENMessage.ShowMessage("You can only select items within the barcode count range. To select this item, re-order y moving it up the list",
                                                            "BAR38", "Invalid Operation", MessageResponseType.OK, false);
                    e.NewValue = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// A null selection, as left by Clear, does nothing. The first switch sets visibility and
        /// returns for Scan. The second brings the matching panel to the front, since the user and
        /// folder panels share one position.
        /// </summary>
        private void _cmb_source_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cmb_source.SelectedItem != null)
            {
                BarcodeJob.BatchSource src = (BarcodeJob.BatchSource)Enum.Parse(typeof(BarcodeJob.BatchSource), _cmb_source.SelectedItem.ToString());

                switch (src)
                {
                    case BarcodeJob.BatchSource.UserIntray:
                    case BarcodeJob.BatchSource.Folder:

                        _pan_user_or_folder.Visible = true;

                        break;
                    case BarcodeJob.BatchSource.Scan:
                        _pan_user_or_folder.Visible = false;
                        return;
                }

                switch (src)
                {
                    case BarcodeJob.BatchSource.Folder:
                        _pan_folder.BringToFront();
                        break;
                    case BarcodeJob.BatchSource.UserIntray:
                        _pan_user.BringToFront();
                        break;
                }
                
            }
           
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                Collection<int> picked = e.Result as Collection<int>;

                foreach (ListViewItem lviitem in _lvw_cabinet_fields.Items)
                {
                }
            }
              
        }

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Hashtable cols=e.Argument as Hashtable;

            Collection<int> mycol = new Collection<int>();

            foreach (object key in cols.Keys)
            {

            }

            e.Result = mycol;
        }


        /// <summary>
        /// Runs on the worker thread and hands all cabinets from the shared cabinet manager to the
        /// completion handler through e.Result.
        /// </summary>
        private void _bgw_cabinet_worker_DoWork(object sender, DoWorkEventArgs e)
        {

            ICabinetManager cm = UISideFunctions.Managers[typeof(ICabinetManager).ToString()] as SOLRIFEN.Shared.ICabinetManager;

            Collection<SOLRIFEN.Shared.ICabinet> cabs =cm.GetAll(true);

            e.Result = cabs;
        }

        /// <summary>
        /// Runs on the UI thread. Each row is tagged with its cabinet, which selection and View
        /// read back; image index 0 is the cabinet icon added in Load.
        /// </summary>
        private void _bgw_cabinet_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _lvw_cabinet_list.Items.Clear();
            _lvw_cabinet_list.SmallImageList = _img_list;
            foreach (ICabinet cabinet in (Collection<ICabinet>)e.Result)
            {
                ListViewItem item = new ListViewItem(cabinet.DisplayName);
                item.ImageIndex = 0;
                item.Tag = cabinet;
                _lvw_cabinet_list.Items.Add(item);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The combo holds the IUser objects themselves, which is what lets
        /// Save cast SelectedItem to IUser. Errors are logged, not shown.
        /// </summary>
        private void _bgw_user_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _cmb_user.Items.Clear();

                Collection<IUser> users = e.Result as Collection<IUser>;

                foreach (IUser user in users)
                {
                    _cmb_user.Items.Add(user);
                }
            }
            catch (Exception ex)
            { FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now); }
        }

        private void _bgw_user_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            
            UserManager um = new UserManager();

            Collection< IUser> users =  um.GetAll();

            e.Result=users;
        }

        /// <summary>
        /// Each row is tagged with its BarcodeJob, which the enable and view menus read back. Image
        /// index 1 is the setting icon added in Load, and a null result leaves the list empty.
        /// </summary>
        private void _bgw_job_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _lvw_job.Items.Clear();
                _lvw_job.SmallImageList = _img_list;
                _lvw_job.ShowItemToolTips = true;
                List<BarcodeJob> jobs = e.Result as List<BarcodeJob>;

                if (jobs != null)
                {

                    foreach (BarcodeJob job in jobs)
                    {
                        ListViewItem lvi = new ListViewItem(job.Title);
                        lvi.ImageIndex = 1;
                        lvi.Tag = job;
                        lvi.ToolTipText=job.ToString("jffl", null); 
                        _lvw_job.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                FileSystemLogger.WriteLog(MethodBase.GetCurrentMethod(), ex, DateTime.Now);
            }
        
        }

        /// <summary>
        /// Uses _barcode_manager from the worker thread; it exists because Load calls
        /// InitializeManagers before LoadJobs.
        /// </summary>
        private void _bgw_job_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<BarcodeJob> jobs= _barcode_manager.GetJobs(true);
            jobs.ForEach(job => job.ShakeUpAssignments());
            e.Result =jobs;
        }

        /// <summary>
        /// Reads the current file again, which replaces the manager and opens another viewer.
        /// </summary>
        private void _lnk_view_file_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReadBarcodesAndProcess();
        }

        /// <summary>
        /// Set by cabinet selection, cleared by Clear, and read by Save for the job's cabinet ID.
        /// </summary>
        private ICabinet CurrentCabinet { get; set; }
        private IResourceManager ResourceManager { get; set; }
        private IStateManager StateManager { get; set; }
        private ISettingManager SettingManager { get; set; }

        private void InitializerWorkers()
        {
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
        }

        /// <summary>
        /// A new worker is made on every call, so two overlapping refreshes can finish in either
        /// order.
        /// </summary>
        private void LoadCabinets()
        {
            BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_bgw_cabinet_worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgw_cabinet_worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        private void LoadUsers()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_bgw_user_worker_DoWork);
            worker.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(_bgw_user_worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// These enum names replace the designer's items and are the strings that Save and View
        /// parse back.
        /// </summary>
        private void LoadModes()
        {
            _cmb_mode.Items.Clear();
            foreach (BarcodeJob.BatchMode mode in Enum.GetValues(typeof(BarcodeJob.BatchMode)))
                _cmb_mode.Items.Add(mode.ToString());
        }

        private void LoadSources()
        {
            _cmb_source.Items.Clear();

            foreach (BarcodeJob.BatchSource src in Enum.GetValues(typeof(BarcodeJob.BatchSource)))
                _cmb_source.Items.Add(src.ToString());
        }

        private void LoadJobs()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(_bgw_job_worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgw_job_worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Shows the count, or "NO" when the list is empty, then opens a new viewer for the current
        /// file as a sibling in the same MDI parent, and recolors the rows to match the new count.
        /// </summary>
        private void ProcessBarcodes(List<Barcode>  barcodes)
        {
            _lbl_result.Text = string.Format(CultureInfo.InvariantCulture, "THERE ARE {0} READABLE BARCODES IN THE CURRENT FILE/IMAGE",
                barcodes.Count > 0 ? barcodes.Count.ToString() : "NO");

            ImageViewer imageviewer = new ImageViewer(_current_filename, barcodes);
            IDMSUIFunctions ifaceconview = imageviewer as IDMSUIFunctions;
            ifaceconview.UISideFunctions = UISideFunctions;
            imageviewer.MdiParent = this.MdiParent;
            imageviewer.Show();

            _lnk_view_file.Visible = true;

            ColorAssignments();
        }

        /// <summary>
        /// Stops at either end of the list. Moving up from index 0 gives next = -1, which is less
        /// than 0; moving down from the last row gives next = count, which is more than count - 1.
        /// </summary>
        private void MoveItem(ListViewItem _item, MoveType movetype)
        {

            int last = movetype == MoveType.Down ? _item.ListView.Items.Count - 1 : 0;
            int next = movetype == MoveType.Down ? _item.Index + 1 : _item.Index-1;
            if (movetype == MoveType.Up && next < last) return;
            if (movetype == MoveType.Down && next > last) return;
            _lvw_cabinet_fields.Items.Remove(_item);
            _lvw_cabinet_fields.Items.Insert(next, _item);
        }

        private void MoveItemAndRenumber(ListViewItem item, MoveType movetype)
        {
            MoveItem(item, movetype);
            ReNumberBarcodeMaps();
        }

        /// <summary>
        /// Rewrites the first column to 1..n from the new order, then recolors, since colors depend
        /// on position.
        /// </summary>
        private void ReNumberBarcodeMaps()
        {

            for (int i = 0; i < _lvw_cabinet_fields.Items.Count; i++)
            {
                _lvw_cabinet_fields.Items[i].Text = string.Format(CultureInfo.InvariantCulture, "{0}", i + 1);
            }
            ColorAssignments();
        }

        /// <summary>
        /// Paints every row gray, then paints the first min(barcodes, rows) rows red. For example,
        /// 3 barcodes and 5 rows give red rows 0 to 2. ItemCheck compares against this gray to
        /// block checks.
        /// </summary>
        private void ColorAssignments()
        {

            for (int iter = 0; iter < _lvw_cabinet_fields.Items.Count;iter++)
            {
                _lvw_cabinet_fields.Items[iter].ForeColor = _not_assigned_color;
            }

            if (_barcode_manager != null)
            {
                int Max = _barcode_manager.Barcodes.Count > _lvw_cabinet_fields.Items.Count ? _lvw_cabinet_fields.Items.Count : _barcode_manager.Barcodes.Count;

                for (int iter = 0; iter < Max; iter++)
                {
                    _lvw_cabinet_fields.Items[iter].ForeColor = _assigned_color;
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows as number, display name and data type code name. Each row carries a
        /// fresh assignment with an empty rectangle, so earlier checks are dropped. Coloring runs
        /// even when no cabinet is set.
        /// </summary>
        private void LoadCurrentCabinetProperties()
        {
            if (CurrentCabinet != null)
            {
                _lbl_current_cabinet.Text =CurrentCabinet.DisplayName;

                if (CurrentCabinet != null)
                {
                    _lvw_cabinet_fields.Items.Clear();

                    int ii = 0;
                    foreach (IField field in CurrentCabinet.Fields)
                    {
                        ListViewItem lvi = new ListViewItem(new string[] { string.Format(CultureInfo.InvariantCulture, "{0}", ++ii), field.DisplayName, field.DataType.CodeName.ToString() });
                        lvi.ForeColor = _not_assigned_color;
                        BarcodeJobAssignment assignment = new BarcodeJobAssignment();
                        assignment.Field = field;
                        assignment.Rectangle = new Rectangle();
                        lvi.Tag = assignment;
                        _lvw_cabinet_fields.Items.Add(lvi);
                    }
                }
            }

            ColorAssignments();
        }

        /// <summary>
        /// Column widths are 20, 40 and 35 percent of the list width at call time; a width of 367
        /// gives 73, 146 and 128.
        /// </summary>
        private void SetupAssignmentListview()
        {
            _lvw_cabinet_fields.Columns.Clear();
            _lvw_cabinet_fields.Columns.Add("", (int)(0.2 * _lvw_cabinet_fields.Width), HorizontalAlignment.Left);
            _lvw_cabinet_fields.Columns.Add("", (int)(0.4 * _lvw_cabinet_fields.Width), HorizontalAlignment.Left);
            _lvw_cabinet_fields.Columns.Add("", (int)(0.35 * _lvw_cabinet_fields.Width), HorizontalAlignment.Left);
            _lvw_cabinet_list.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(_lvw_cabinet_list_ItemSelectionChanged);
        }

        /// <summary>
        /// Creates a manager with an empty path only when none exists, and passes UISideFunctions
        /// to it through IDMSUIFunctions.
        /// </summary>
        private void InitializeManagers()
        {
            if (_barcode_manager == null)
            {
                _barcode_manager = new BarcodeManager("");
                IDMSUIFunctions i_barmanager = _barcode_manager;
                i_barmanager.UISideFunctions = UISideFunctions;
            }
        }

        /// <summary>
        /// Setting the source index to -1 raises the source handler with a null selection, which it
        /// skips. The cabinet is deselected, so selecting it again reloads its fields. The sample
        /// picture and the barcode manager are kept.
        /// </summary>
        private void Clear()
        {
            _txt_folder.Clear();
            _txt_title.Clear();
            _cmb_mode.SelectedIndex = -1;
            _cmb_source.SelectedIndex = -1;
            _cmb_user.SelectedIndex = -1;
            _lvw_cabinet_fields.Items.Clear();
            _lbl_current_cabinet.Text = "NO CABINET SELECTED";
            _lvw_cabinet_list.SelectedItems.Clear();
            _lbl_result.Text = "";
            _current_filename = null;
            _lnk_view_file.Visible = false;
            CurrentCabinet = null;
        }

        /// <summary>
        /// Each read builds a new manager for the current file, so Barcodes always reflects the
        /// last image read.
        /// </summary>
        private void ReadBarcodesAndProcess()
        {
            _barcode_manager = new BarcodeManager(_current_filename) { UISideFunctions = UISideFunctions };
            List<Barcode> barcodes = _barcode_manager.ReadBarcodes();
            ProcessBarcodes(barcodes);
        }

        /// <summary>
        /// The stored setting value is deserialized and cast to string; the ID stays empty when the
        /// setting is missing.
        /// </summary>
        private string GetDefaultDevice()
        {
            ISystemSetting syssetting = new SystemSettingManager().Get(SystemSettingTitles.DefaultScanningdevice.ToString());

            string defaultdeviceid = "";

            if (syssetting != null)
                defaultdeviceid = (string)SOLRIFEN.Shared.Serializer.Deserialize<object>((byte[])syssetting.Value);

            return defaultdeviceid;
        }

        #region IPLUGIN PROPERTIES
        /// <summary>
        /// A new properties object is built on every get.
        /// </summary>
        public PluginProperties PluginProperties
        {
            get
            {
                return new PluginProperties
                {
                    Name = ProductSettings.ProductName + "Barcode - Setup Tool",
                    Description = "Automated Indexing Using Bacode From Various Data Sources",
                    Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version,
                    Link = ProductSettings.ProductPluginURL,
                    Author =ProductSettings.ProductCompany,
                    Image = Resources.barcode,
                    Type = PluginType.Application,
                    HasUI = true,
                    MenuText = "Barcode",
                    PassKey=SuperCryptor.Encrypt("PASSKEY_PLACEHOLDER","ENCRYPTION_KEY_PLACEHOLDER"),
                    GroupID= "{76278B60-CF15-40EE-9305-DAF34C1CD0C9}",
                    GroupName= "Barcode"
                };
            }
        }

        #endregion

        #region IPluginIMPlementaion
        public string HostStartupPath
        {
            private get;
            set;
        }

        public string UniqueID
        {
            get { return  "{98D92143-F696-438b-A4CD-D23F04B79603}"; }
        }
        #endregion

        #region IPLuginWithUI
        public SOLRIFEN.Shared.DMSUIFunctionalities UISideFunctions
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a new set of six product types on every call.
        /// </summary>
        public HashSet<SOLRIFEN.Shared.ProductType> SupportedProducts
        {
            get
            {
                HashSet<SOLRIFEN.Shared.ProductType> prodTypes = new HashSet<SOLRIFEN.Shared.ProductType>();
                prodTypes.Add(ProductType.Main);
                prodTypes.Add(ProductType.Front);
                prodTypes.Add(ProductType.Admin);
                prodTypes.Add(ProductType.Config);
                prodTypes.Add(ProductType.Editor);
                prodTypes.Add(ProductType.Full);
                return prodTypes;
            }
        }

        /// <summary>
        /// The host gets a fresh, unloaded form; Load runs only when that form is shown.
        /// </summary>
        public object CreateInstance()
        {
            return new BarcodeUI();
        }
        #endregion

        #region IRequierMainController
        public IMainController MainController
        {
            get;
            set;
        }
        #endregion
    }
}
