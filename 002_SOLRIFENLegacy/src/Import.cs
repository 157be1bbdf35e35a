/*
 * Drives a cabinet import from an older edition's backup. Choosing an edition radio sets
 * _importtype and enables the file picker, picking a file stores its path in the shared core paths
 * and fills the list, and checking items rebuilds _cabinets. The Import button creates a fresh
 * LegacyImport and starts _data_packer on a worker thread. Importer status and cabinet-created
 * events are pushed through ReportProgress, so labels, the progress bar and CabinetCreated all run
 * on the UI thread. On completion CabinetImported is raised once per imported cabinet, and the
 * user may reset the form through CleanUp or close it; workers and collections are created in the
 * Load handler, so every handler assumes Load has already run.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;

using SOLRIFEN.Core;
using SOLRIFEN.Components;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Legacy
{
    public partial class Import : SOLRIFEN.Components.Toolkit.KryptonForm, IDMSUIFunctions
    {
        #region Class Data
        
        /// <summary>
        /// Raised on the UI thread once per cabinet in the worker's result after a run that was not
        /// cancelled and reported no errors.
        /// </summary>
        public event CabinetManagementEventHandler  CabinetImported;
        /// <summary>
        /// Raised from the packer's ProgressChanged handler, so subscribers run on the UI thread
        /// even though the importer fires its own event on the worker thread.
        /// </summary>
        public event CabinetManagementEventHandler  CabinetCreated;
        
        /// <summary>
        /// Replaced with a new LegacyImport on every Import click, and only then are its events
        /// subscribed; it stays null until the first click, which CheckCancel allows for.
        /// </summary>
        private IImport                             _import                 = null;
        private DateTime                            _start_time;
        /// <summary>
        /// Parsed from the Tag of whichever edition radio changed last; LoadCabinets reads it, so
        /// the edition must be chosen before a file is picked for the list to match it.
        /// </summary>
        private ImportType                          _importtype             = ImportType.SOLRIFEN4;
        private System.Windows.Forms.ImageList      _iml_cabinet_32         = null;
        private System.Windows.Forms.ImageList      _iml_cabinet_16         = null;
        private Collection<string>                  _names                  = null;
        /// <summary>
        /// Cabinet objects behind the currently checked list items; the ItemChecked handler
        /// rebuilds it and the packer passes it to the importer and returns it as its result.
        /// </summary>
        private Collection<ICabinet>                _cabinets               = null;
        private BackgroundWorker                    _data_size_worker       = null;
        private BackgroundWorker                    _data_packer            = null;
        /// <summary>
        /// Set only by the destination constructor; when true, every listed cabinet's Name is
        /// overwritten with the destination's Name so records go into that cabinet.
        /// </summary>
        private bool                                _destination_specified  = false;
        private ICabinet                            _destination_cabinet    = null;
        private DMSUIFunctionalities                _uisidefunctions;
       
        #endregion
        #region Constructor

        public Import()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Targets an existing cabinet: the title names it, and LoadCabinets later renames every
        /// source cabinet to its Name.
        /// </summary>
        public Import(ICabinet cabinet)
        {
            this.InitializeComponent();
            _destination_cabinet = cabinet;
            _destination_specified = true;
            this.Text = ProductSettings.ProductName + " - Import Data Into " + cabinet.DisplayName;
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Any exception here is swallowed without logging.
        /// </summary>
        private void _bsa_select_file_Click(object sender, EventArgs e)
        {
            try
            {
                using (System.Windows.Forms.OpenFileDialog __ofd = new System.Windows.Forms.OpenFileDialog())
                {
                    __ofd.Title     = "Select Data File";
                    __ofd.Filter    = "Ms Access (*.mdb)|*.mdb|Ms SQL CE (*.sdb)|*.sdb|All Files (*.*)|*.*";
                    // The dialog result is not checked; a cancelled dialog leaves FileName empty,
                    // so the box shows the placeholder, an empty path is stored and the list is
                    // reloaded from it.
                    __ofd.ShowDialog();
                    _txt_select_file.Text = __ofd.FileName == String.Empty ? "(Select File)" : __ofd.FileName;
                    CoreSingletonManager.CoreGlobals.Paths.CandidateImportFile = __ofd.FileName;
                    this.LoadCabinets();
                }
            }
            catch { }            
        }

        /// <summary>
        /// Throws when nothing is selected, because SelectedItems[0] is out of range; that
        /// exception lands in the catch and is logged.
        /// </summary>
        private void _bsa_apply_name_Click(object sender, EventArgs e)
        {
            try
            {
                ICabinet __cab = (ICabinet)_lvw_cabinet_list.SelectedItems[0].Tag;
                if (__cab != null) __cab.DisplayName = _txt_cabinet_name.Text;
                _lvw_cabinet_list.SelectedItems[0].Tag = __cab;
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        private void _rad_new_cabinet_CheckedChanged(object sender, EventArgs e)
        {
            _pan_new_cabinet.Visible = _rad_new_cabinet.Checked;
        }

        /// <summary>
        /// Runs for the radio being unchecked as well as the one being checked, because Checked is
        /// never tested. Enum.Parse is case-insensitive and throws if a Tag is not an ImportType
        /// name.
        /// </summary>
        private void _rad_SOLRIFEN_CheckedChanged(object sender, EventArgs e)
        {
            _importtype = (ImportType)Enum.Parse(typeof(ImportType), ((SOLRIFEN.Components.Toolkit.KryptonRadioButton)sender).Tag.ToString(), true);
            _grb_import_cabinets.Enabled = true;
        }

        private void _rad_existing_cabinet_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The Cancel button's text becomes "Cancel" while a run is active, and _btn_cancel_Click
        /// relies on that text. A new importer is built even when the packer is busy, but it only
        /// runs when the packer is idle and at least one item is checked.
        /// </summary>
        private void _btn_import_Click(object sender, EventArgs e)
        {
            try
            {
                _import = new LegacyImport();
                _import.CabinetCreated += new CabinetManagementEventHandler(_import_CabinetCreated);
                _import.StatusChanged += new SOLRIFENStatusEventHandler(Import_StatusChanged);
                if (!_data_packer.IsBusy)
                {
                    if (_lvw_cabinet_list.CheckedItems.Count > 0)
                    {
                        _btn_cancel.Text        = "Cancel";
                        _btn_import.Enabled     = false;
                        _tsp_progress.Visible   = true;

                        if (_destination_specified)
                            _lbl_staus.Text     = "Attempting to import data into " + _destination_cabinet;

                        System.Threading.Thread.Sleep(2000);
                        // The start time is taken just before the timer starts, so the first tick
                        // shows about one second.
                        _start_time             = DateTime.Now;
                        _tmr_elapsed.Start();
                        _data_packer.RunWorkerAsync();
                    }
                    else SOLRIFENMessage.ShowMessage("Please select cabinet(s) to import.", ProductSettings.ProductName, "No Cabinets Selected", MessageResponseType.OK, false);
                }
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        /// <summary>
        /// "Close" means no run is active. Otherwise CheckCancel asks the user, and only on
        /// confirmation does the button turn back into a close button.
        /// </summary>
        private void _btn_cancel_Click(object sender, EventArgs e)
        {
            if (_btn_cancel.Text == "Close") this.Close();
            else if (this.CheckCancel()) _btn_cancel.Text = "Close";
        }

        private void _chk_select_all_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked raises ItemChecked for each item, so _cabinets is rebuilt once per
            // item; with ten items it is rebuilt ten times.
            foreach (System.Windows.Forms.ListViewItem __lvi in _lvw_cabinet_list.Items) __lvi.Checked = _chk_select_all.Checked;
        }

        private void _lvw_cabinet_list_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void _lvw_cabinet_list_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            try
            {
                // Both collections are cleared and rebuilt from CheckedItems on every change, so
                // they always mirror the current checks rather than tracking additions and
                // removals.
                _names.Clear();
                _cabinets.Clear();

                foreach (System.Windows.Forms.ListViewItem __lvi in _lvw_cabinet_list.CheckedItems)
                {
                    _cabinets.Add((ICabinet)__lvi.Tag);
                    _names.Add(__lvi.Text);
                }

                if (!_data_size_worker.IsBusy)
                {
                    // The size worker runs only when _names holds entries; otherwise the label
                    // shows zero bytes. The IsBusy guard skips starting the size worker again
                    // while a check is still running.
                    if (_names.Count > 0)
                    {
                        _lbl_data_size.Text = "Checking Size...";
                        _data_size_worker.RunWorkerAsync(_names);
                    }
                    else _lbl_data_size.Text = "Total Size 0 Bytes";
                }
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        /// <summary>
        /// Both the user's cancel request (CancelImport) and an exception in DoWork (e.Cancel) lead
        /// to the same error prompt. e.Result is read only in the branch that was not cancelled,
        /// because reading it after a cancelled run throws.
        /// </summary>
        private void _data_packer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                System.Windows.Forms.DialogResult __dr;

                if (e.Cancelled || _import.CancelImport == true)
                {
                    __dr = SOLRIFENMessage.ShowMessage("An import error has caused the import process to stop!! Please contact administrator/vendor for assistance.\nDo you wish to do another Import?", ProductSettings.ProductName, "Import Completed", MessageResponseType.YesNo, false);
                    if (__dr == System.Windows.Forms.DialogResult.Yes) this.CleanUp();                   
                    else this.Close();

                }
                else if (!_import.HasErrors)
                {
                    foreach (ICabinet __c in (Collection<ICabinet>) e.Result) if (this.CabinetImported != null) this.CabinetImported(new CabinetManagementEventArgs(false, __c));
                    __dr = SOLRIFENMessage.ShowMessage("Import Process Has Completed.\nDo you wish to do another Import?", ProductSettings.ProductName, "Import Completed", MessageResponseType.YesNo, false);
                    if (__dr == System.Windows.Forms.DialogResult.Yes) this.CleanUp();
                    else this.Close();
                }

                // These lines run after every branch, even after Close, and also when HasErrors is
                // true, which shows no message but still stops the timer and re-enables the
                // buttons.
                _tmr_elapsed.Stop();
                _btn_cancel.Enabled = true;
                _btn_import.Enabled = true;
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        private void _data_packer_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // UserState is one of two event-argument types: StatusEventArgs from
                // Import_StatusChanged, or CabinetManagementEventArgs from _import_CabinetCreated.
                StatusEventArgs __status = e.UserState as StatusEventArgs;
                CabinetManagementEventArgs __cmea = e.UserState as CabinetManagementEventArgs;

                if (__status != null)
                {
                    // A Value and Data of -1 together mean an update with nothing to show, so it
                    // is dropped before it can set the bar's Maximum to -1.
                    if (__status.Value == -1 && (int) __status.Data == -1) return;
                    _lbl_staus.Text = __status != null ? __status.Text : "";
                    // Data carries the total and Value the position: Value 40 with Data 200 gives
                    // a bar at 40 of 200 and the text "Processed 40 of 200 Records".
                    _tsp_progress.Maximum = (int) __status.Data;
                    _tsp_progress.Value = __status.Value;
                    _tsp_progress.ToolTipText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Processed {0} of {1} Records", _tsp_progress.Value, _tsp_progress.Maximum);
                    _tsl_status.Text = _tsp_progress.ToolTipText;
                }
                else if (__cmea != null)
                {
                    this.CabinetCreated(__cmea);
                }
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        /// <summary>
        /// Runs on the worker thread. CancelImport is reset first because CheckCancel may have left
        /// it true after an earlier run.
        /// </summary>
        private void _data_packer_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _import.CancelImport = false;
                _import.ImportData(_cabinets, _importtype);
                e.Result = _cabinets;
            }
            catch (System.Exception __e)
            {
                // Marking the run cancelled sends the completed handler down its error path
                // instead of reading a result.
                e.Cancel = true;
                _data_packer.CancelAsync();
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        /// <summary>
        /// Fired by the importer on the worker thread. The progress value 0 is ignored; the args
        /// travel as UserState and are raised as CabinetCreated on the UI thread.
        /// </summary>
        private void _import_CabinetCreated(CabinetManagementEventArgs e)
        {
            _data_packer.ReportProgress(0, e);
        }

        private void _data_size_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
        }

        private void _data_size_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Formats the byte count from GetImportSize with SizeManager to two places.
            _lbl_data_size.Text = "Total Size " + Shared.SizeManager.ToSizeString((long)e.Result, 2).ToString();
        }

        private void _data_size_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Before the first import there is no importer yet; the size is the chosen file's.
                e.Result = (_import ?? new LegacyImport()).GetImportSize();
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        /// <summary>
        /// Answering Yes to the duplicate-name prompt cancels the edit, so the label reverts.
        /// Answering No keeps the name, so records go into the existing cabinet of that name.
        /// </summary>
        private void _lvw_cabinet_list_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            try
            {
                CabinetManager __cm = new CabinetManager();
                ICabinet __c = (ICabinet)_lvw_cabinet_list.Items[e.Item].Tag;
                if (__cm.Exist(e.Label))
                {
                    System.Windows.Forms.DialogResult __dr = SOLRIFENMessage.ShowMessage(string.Format(System.Globalization.CultureInfo.InvariantCulture, "A Cabinet With Name {0} Already Exist in System.\nUsing the same name will save records in that existing cabinet.\nIf that is what you desire to do, then Select No.\nDo you wish to Change The Name", e.Label), ProductSettings.ProductName, "Cabinet Name Already Exist", MessageResponseType.YesNo, false);
                    if (__dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        e.CancelEdit = true;
                        return;
                    }
                }
                // Both names are set from the trimmed label, so a rename also changes the target
                // cabinet name used by the import.
                __c.DisplayName = e.Label.Trim();
                __c.Name = e.Label.Trim();
                _lvw_cabinet_list.Items[e.Item].Tag = __c;
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        private void _tmr_elapsed_Tick(object sender, EventArgs e)
        {
            TimeSpan __ts = DateTime.Now.Subtract(_start_time);
            // TimeSpan's default text is hours:minutes:seconds followed by a dot and fractional
            // digits; keeping the part before the dot drops the fraction, so 65.3 seconds gives
            // "00:01:05" and the label "Elapased - 00:01:05".
            string[] __strs = __ts.ToString().Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            _tsl_elapsed.Text = string.Format(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Elapased - {0}", new object[] { __strs[0] }), new object[] { });
        }

        private void Import_Load(object sender, EventArgs e)
        {
            // The workers must exist before any handler that tests IsBusy can run.
            this.InitializeWorkers();
            
            _rad_SOLRIFEN4.Text              = ProductSettings.ProductName + " 4";
            _rad_SOLRIFEN5.Text              = ProductSettings.ProductName + " 5 && Above";
            _hdp_header.SubTitle        = "Import Data Into " + ProductSettings.ProductName;
            _hdp_header.Icon            = IconFromBitmap(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__import"]);

            // These collections are used by the ItemChecked handler; ImageIndex 0 in LoadCabinets
            // refers to the single cabinet icon added to each list below.
            _names                      = new Collection<string>();
            _cabinets                   = new Collection<ICabinet>();
            _iml_cabinet_16              = new System.Windows.Forms.ImageList();
            _iml_cabinet_32              = new System.Windows.Forms.ImageList();
            _lvw_cabinet_list.SmallImageList   = _iml_cabinet_16;
            _lvw_cabinet_list.LargeImageList   = _iml_cabinet_32;
            _iml_cabinet_16.Images.Add(IconFromBitmap(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet"]));
            _iml_cabinet_32.Images.Add(IconFromBitmap(CoreSingletonManager.CoreGlobals.Current_Resource_Manager.Bitmaps["__cabinet"]));
            _lvw_cabinet_list.View = System.Windows.Forms.View.Details;
            _lvw_cabinet_list.CheckBoxes = true;

            // Starts in the idle state, where the Cancel button simply closes the form.
            _btn_cancel.Text            = "Close";
            foreach (System.Windows.Forms.Form __f in this.MdiParent.MdiChildren) __f.WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        /// <summary>
        /// Status events that arrive while no import is running are dropped; during a run the
        /// status is forwarded to the UI thread through ReportProgress.
        /// </summary>
        private void Import_StatusChanged(object sender, Shared.StatusEventArgs e)
        {
            try
            {
                if (this._data_packer.IsBusy)
                {
                    _data_packer.ReportProgress(e.Value, e);
                }
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }

        }

        /// <summary>
        /// When the user declines to cancel a running import, the close is stopped and the form is
        /// only hidden, so the worker carries on; CleanUp makes it visible again.
        /// </summary>
        private void Import_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!this.CheckCancel())
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void Import_Resize(object sender, EventArgs e)
        {
            // Forces the window back to Normal on every resize, so minimize and maximize are
            // undone at once.
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        #endregion
        #region Non Event Constructs

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private static System.Drawing.Icon IconFromBitmap(System.Drawing.Bitmap bitmap)
        {
            IntPtr hicon = bitmap.GetHicon();
            try
            {
                using (System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(hicon)) return (System.Drawing.Icon)icon.Clone();
            }
            finally
            {
                // The handle is a Win32 icon on Windows alone, where user32 is.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    DestroyIcon(hicon);
            }
        }

        private void InitializeWorkers()
        {
            try
            {
                // Both workers report progress and accept cancellation requests; the size worker's
                // progress handler does nothing.
                _data_size_worker = new BackgroundWorker();
                _data_size_worker.DoWork += new DoWorkEventHandler(_data_size_worker_DoWork);
                _data_size_worker.ProgressChanged += new ProgressChangedEventHandler(_data_size_worker_ProgressChanged);
                _data_size_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_data_size_worker_RunWorkerCompleted);
                _data_size_worker.WorkerReportsProgress = true;
                _data_size_worker.WorkerSupportsCancellation = true;

                _data_packer = new BackgroundWorker();
                _data_packer.DoWork += new DoWorkEventHandler(_data_packer_DoWork);
                _data_packer.ProgressChanged += new ProgressChangedEventHandler(_data_packer_ProgressChanged);
                _data_packer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_data_packer_RunWorkerCompleted);
                _data_packer.WorkerReportsProgress = true;
                _data_packer.WorkerSupportsCancellation = true;
            }
            catch (Exception __error)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __error, DateTime.Now);
            }
        }

        /// <summary>
        /// The path comes from the CandidateImportFile stored just before the call, and the edition
        /// comes from _importtype. An empty result shows the no-cabinets label instead of the list
        /// content.
        /// </summary>
        private void LoadCabinets()
        {
            try
            {
                _lvw_cabinet_list.Items.Clear();

                LegacyImport __imp = new LegacyImport();
                Collection<ICabinet> __cabs = __imp.GetImportCabinets(_importtype);
                foreach (ICabinet __cab in __cabs)
                {
                    System.Windows.Forms.ListViewItem __lvi = new System.Windows.Forms.ListViewItem(__cab.DisplayName);
                    __lvi.ImageIndex = 0;
                    __lvi.SubItems.Add(__cab.Description);
                    __lvi.SubItems.Add(__cab.IsUsed ? "Yes" : "No");
                    if (_destination_specified) __cab.Name = _destination_cabinet.Name;
                    __lvi.Tag = __cab;
                    // The tooltip uses the cabinet's own "cfb" format.
                    __lvi.ToolTipText = __cab.ToString("cfb", CultureInfo.InvariantCulture);
                    _lvw_cabinet_list.Items.Add(__lvi);
                }
                if (_lvw_cabinet_list.Items.Count <= 0) _lbl_no_cabinets.Visible = true;
                else _lbl_no_cabinets.Visible = false;
                _lbl_cabinet_count.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} Cabinet(s) In List", _lvw_cabinet_list.Items.Count);
            }
            catch (System.Exception __e)
            {
                FileSystemLogger.WriteLog(System.Reflection.MethodBase.GetCurrentMethod(), __e, DateTime.Now);
            }
        }

        /// <summary>
        /// Returns false only when an import is running and the user answers No. In every other
        /// case it requests worker cancellation and sets the importer's CancelImport flag, and both
        /// closing paths honour that result.
        /// </summary>
        private bool CheckCancel()
        {
            if (_data_packer != null)
            {
                if (_data_packer.IsBusy)
                {
                    if (System.Windows.Forms.DialogResult.No == SOLRIFENMessage.ShowMessage("An import process is in progress!\nCancelling might cause undesirable results.\nDo you still want to cancel?", ProductSettings.ProductName, "Cancel Import", MessageResponseType.YesNo, SOLRIFENMessageBoxIcon.QuestionMark, false)) return false;
                }
                _data_packer.CancelAsync();
            }
            if (_import != null) _import.CancelImport = true;

            return true;
        }

        /// <summary>
        /// Puts the form back to its state before an edition is chosen. Unchecking the radios
        /// raises their handler, which enables the group box, so the group box must be disabled
        /// after they are unchecked.
        /// </summary>
        private void CleanUp()
        {
            _btn_cancel.Text = "Close";
            _lvw_cabinet_list.Items.Clear();
            _lbl_staus.Text = "";
            _txt_cabinet_name.Clear();
            _rad_SOLRIFEN4.Checked = false;
            _rad_SOLRIFEN5.Checked = false;
            _grb_import_cabinets.Enabled = false;
            _tsp_progress.Visible = false;
            _txt_select_file.Clear();
            _tsl_elapsed.Text = "00:00:00";
            _tsl_status.Text = "Ready...";
            this.Visible = true;
        }

        #endregion
        #region IDMSUIFunctions Implementation

        /// <summary>
        /// Stores whatever the host assigns; nothing in this form reads it.
        /// </summary>
        public DMSUIFunctionalities UISideFunctions 
        {
            get
            {
                return _uisidefunctions;
            }
            set
            {
                _uisidefunctions = value;
            }
        }

        #endregion
    }
}
