/*
 * Drives a small splash window that closes the running application and then either downloads a
 * release or applies a patch. The constructor stores the requested action, and once the form is
 * shown that action runs on the UI thread, so the message loop is blocked while it works. Download
 * mode has an UpdateManager fetch files into a time-stamped folder under "Update" and passes that
 * folder to the copier executable. Patch mode applies a patch when the manager's data flags one,
 * then relaunches the application and exits. The manager's events drive the status label and
 * progress bar, and each handler repaints its label at once because the loop is busy.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using System.Diagnostics;
using System.IO;

using SOLRIFEN.Shared;
using SOLRIFEN.Network;

namespace SOLRIFEN.Updater
{
    public enum UpdateAction
    {
        Download,
        Force,
        Patch,
    }

    public partial class Updater : Form
    {
        /// <summary>
        /// Built from the startup folder on every read, so downloads always land beside this
        /// executable.
        /// </summary>
        private string DownloadPath { get { return Path.Combine(Application.StartupPath, "Update"); } }

        /// <summary>
        /// Set once by the constructor and read only in Updater_Shown to choose the work.
        /// </summary>
        private UpdateAction _action = UpdateAction.Download;
        
        public Updater(UpdateAction action)
        {
            _action = action;
            // Runs before InitializeComponent and before any handler reads
            // ProductSettings.ProductName for the labels.
            ProductSettings.Initialize();
            InitializeComponent();
        }

        /// <summary>
        /// The function kills SOLRIFEN to allow an upgrade
        /// </summary>
        private void KillSOLRIFEN()
        {
            // An exception from any one process ends the whole sweep and is swallowed, so the
            // caller continues regardless.
            try
            {
                Process[] processes = Process.GetProcesses();

                foreach (Process proc in Process.GetProcesses())
                {
                    // Lower-casing matches "solrifen" and "solrifen.vshost" in any casing. Waiting
                    // for each killed process to exit lets its files be released before they are
                    // replaced.
                    if ((proc.ProcessName.ToLowerInvariant() == "solrifen") ||
                            (proc.ProcessName.ToLowerInvariant() == "solrifen.vshost"))
                    {
                        proc.Kill();
                        proc.WaitForExit();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Function launches current executable after upgrade
        /// </summary>
        private void LaunchNewSOLRIFEN()
        {
            // Relaunches the executable that sits beside the updater. A start failure is ignored.
            string exe = Path.Combine(Application.StartupPath, "SOLRIFEN.exe");

            try
            {
                Process sp = Process.Start(exe);
            }
            catch
            {

            }
        }

        #region Updates
        /// <summary>
        /// The function performs an update on SOLRIFEN.
        /// </summary>
        private void PerformUpdate()
        {
            try
            {
                // Paints the window before the blocking work begins.
                Refresh();
                KillSOLRIFEN();
                UpdateToNewSOLRIFEN();
            }
            catch ( Exception e )
            {
                // Download failures are only written to the log, with the method and time, and the
                // user is never shown them.
                FileSystemLogger.WriteLog(MethodInfo.GetCurrentMethod(), e, DateTime.Now);
            }
        }

        /// <summary>
        /// The function performs a patch update on SOLRIFEN.
        /// </summary>
        private void Patch()
        {
            try
            {
                Refresh();
                KillSOLRIFEN();
                // Lets queued paint messages run before the patch work blocks the thread again.
                Application.DoEvents();
                UpdateManager _manager = new UpdateManager();
                _manager.PatchCompleted += new UpdateCompletedEventHandler(_manager_PatchCompleted);
                _manager.PatchStarted += new UpdateStartedEventHandler(_manager_PatchStarted);
                // Patch reads the downloaded info.mgu and patches only when it flags a patch.
                // PatchCompleted then restarts the application.
                _manager.Patch();
            }
            catch
            {
                
            }
        }


        /// <summary>
        /// The function launches the new SOLRIFEN then exits.
        /// </summary>
        private void LaunchAndExit()
        {
            // Flushes pending repaints first. Environment.Exit(0) ends the process even though
            // this is called from inside a manager event handler.
            Application.DoEvents();
            LaunchNewSOLRIFEN();
            Application.Exit();
            Environment.Exit(0);
        }

        /// <summary>
        /// The function performs an upgrade to the latest SOLRIFEN release
        /// </summary>
        private void UpdateToNewSOLRIFEN()
        {
            // Setup the update manager
            UpdateManager _manager = new UpdateManager();
            // Handlers are attached before Update runs so that its progress reaches the status
            // label and bar.
            _manager.FileDownloading += new FileDownloadCompletedEventHandler(_manager_FileDownloading);
            _manager.FileDownloaded += new FileDownloadStartedEventHandler(_manager_FileDownloaded);
            _manager.UpdateStarting += new UpdateStartedEventHandler(_manager_UpdateStarting);
            _manager.UpdateCompleted += new UpdateCompletedEventHandler(_manager_UpdateCompleted);
            _manager.FileCopyStarted += new FileCopyStartedEventHandler(_manager_FileCopyStarted);
            _manager.FileCopyCompleted += new FileCopyCompletedEventHandler(_manager_FileCopyCompleted);


            // Check to make sure we have an update to do; force updates regardless
            bool available = _manager.UpdateAvailable || _action == UpdateAction.Force;

            // Shows the version the manager reports, for example "Updating Name(1.2)".
            _lbl_changes.Text = "Updating " + ProductSettings.ProductName + "(" + _manager.UpateVersion.ToString()+")";
            
            // Update SOLRIFEN
            string folder = Path.Combine(DownloadPath, General.GetStamp());

            // The copier gets the folder wrapped in quotes, so a path with spaces arrives as one
            // argument. This updater does not exit here.
            if (available && _manager.Update(folder))
            {
                // If the update was performed, then restart SOLRIFEN
                string updater = Path.Combine(Application.StartupPath, "SOLRIFEN.Copier.exe");

                try
                {
                    Process sp = Process.Start(updater, "\"" + folder + "\"");
                }
                catch (Exception e)
                {
                }
            }
            else
                _lbl_status.Text = available ? "Update Failed: a file did not download or did not match its checksum" : "No Update Available";
        }

        /// <summary>
        /// Maximum is set before Value because ProgressBar throws when Value lies outside the
        /// range. For example, a maximum of 10 with a value of 7 needs the maximum in place first.
        /// </summary>
        private void SetStatusProgress(UpdateManager sender)
        {
            _pb_progress.Maximum = sender.Status.StatusMax;
            _pb_progress.Value = sender.Status.StatusValue;
        }

        void _manager_FileCopyCompleted(UpdateManager sender, string filename)
        {
            // Refresh is needed because the copy runs on this thread, so the label would not
            // repaint otherwise.
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "File {0} Copied", filename);
            _lbl_status.Refresh();
            SetStatusProgress(sender);

        }

        void _manager_FileCopyStarted(UpdateManager sender, string filename)
        {
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Copying File {0}", filename);
            _lbl_status.Refresh();
            SetStatusProgress(sender);
        }

        void _manager_UpdateCompleted()
        {
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} Update Complete", ProductSettings.ProductName);
            _lbl_status.Refresh();
        }

        void _manager_UpdateStarting()
        {
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Starting {0} Update", ProductSettings.ProductName);
            _lbl_status.Refresh();
        }

        void _manager_FileDownloaded(UpdateManager sender, UpdateEventArgs e)
        {
            // Shows the downloaded file's Source rather than its local name.
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "File {0} Downloaded", e.UpdateFile.Source);
            _lbl_status.Refresh();
            SetStatusProgress(sender);
        }

        void _manager_FileDownloading(UpdateManager sender, UpdateEventArgs e)
        {
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Downloading File {0}", e.UpdateFile.Source);
            _lbl_status.Refresh();
            SetStatusProgress(sender);
        }

        void _manager_PatchStarted()
        {
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Patching {0} ", ProductSettings.ProductName);
            _lbl_status.Refresh();

        }

        void _manager_PatchCompleted()
        {
            _lbl_status.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} Patching Complete", ProductSettings.ProductName);
            _lbl_status.Refresh();

            // Closes any running instance again, then starts the patched executable and ends this
            // process.
            KillSOLRIFEN();
            LaunchAndExit();
        }




        #endregion

        private void Updater_Load(object sender, EventArgs e)
        {
        }

        private void Updater_Shown(object sender, EventArgs e)
        {
            // Finishes painting the newly shown window before the chosen work blocks the thread.
            Application.DoEvents();

            // Download and Force update (Force even when no newer version is available); Patch patches.
            switch (_action)
            {
                case UpdateAction.Download:
                case UpdateAction.Force:
                    PerformUpdate();
                    break;
                case UpdateAction.Patch:
                    Patch();
                    break;
            }
        }
    }
}
