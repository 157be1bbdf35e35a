/*
 * Splash form that, once shown, moves the given scanned files into the inbox folders listed in the
 * configuration file, starts SOLRIFEN.exe from its own folder if no process named SOLRIFEN is running, and
 * then exits the application. Load sets the splash image, Shown does all the work on the UI
 * thread, and the progress bar counts successful moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text;

using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Canon
{
    /// <summary>
    /// Moves the scanned files into the configured intray folders and launches the
    /// main application when it is not already running.
    /// </summary>
    public partial class Info : KryptonForm
    {
        /// <summary>
        /// Set only by the files constructor; the parameterless one leaves it null, and SendFiles
        /// then fails on its Length.
        /// </summary>
        string[] _files;
        /// <summary>
        /// Stays null when the configuration file is missing, which SendFiles treats as nothing to
        /// do.
        /// </summary>
        string[] _paths;
        bool _keepSources;
        public Info()
        {
            InitializeComponent();
        }

        public Info(string[] files)
        {
            InitializeComponent();
            this._files = files;
        }

        private void Manager_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = (Bitmap)SOLRIFEN.Canon.Properties.Resources.ResourceManager.GetObject("__splash" + ProductSettings.ImageSuffix);
        }

        private bool IsSOLRIFENInstanceRunning()
        {
            // Convert.ToBoolean on a count is true for any nonzero count, so any process named SOLRIFEN
            // counts as running.
            return Convert.ToBoolean(Process.GetProcessesByName("SOLRIFEN").Length);
        }

        private void LaunchSOLRIFEN()
        {
            _lbl_info.Text = "Launching " + ProductSettings.ProductName;
            Process x = Process.Start(Path.Combine(Application.StartupPath, "SOLRIFEN.exe"));
        }

        private void SendFiles()
        {
            string _default = Application.StartupPath + "\\Database\\Intrays\\ScanSnap";
            ReadConfiguration();
            string _dir;
            // A missing configuration file means no files are moved at all. A file with no folder
            // entries falls back to the default folder, which is not created here, so copies there
            // succeed only if it already exists.
            if (_paths == null) return;
            if (this._paths.Length <= 0) SendFiles(_default);
            else
            {
                // Every pass copies the sources; only the last pass deletes them, so each folder
                // receives the files.
                int _left = this._paths.Length;
                foreach (string x in this._paths)
                {
                    _dir = x;
                    _keepSources = --_left > 0;
                    if (!Directory.Exists(_dir))
                        Directory.CreateDirectory(_dir);
                    SendFiles(_dir);
                }
            }
        }

        private void SendFiles(string ___path)
        {
            _pb_progress.Value = 0;
            _pb_progress.Maximum = _files.Length;
            // A file that is gone, already exists in the target (File.Copy does not overwrite), or
            // fails to copy or delete is skipped and not counted, so the bar may stop short of its
            // maximum.
            for (int i = _files.GetLowerBound(0); i <= _files.GetUpperBound(0);i++ )
            {
                if (File.Exists(_files[i]))
                {
                    try
                    {
                        File.Copy(_files[i], Path.Combine(___path, Path.GetFileName(_files[i])));
                        if (!_keepSources) File.Delete(_files[i]);
                        _pb_progress.Value += 1;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ReadConfiguration()
        {
            string _urlname;
            _urlname = Path.Combine(Application.StartupPath, Program.PATH);
            if (File.Exists(_urlname))
            {
                StringBuilder _builder = new StringBuilder();
                using (StreamReader _reader = new StreamReader(_urlname))
                {
                    while (_reader.Peek() != -1)
                    {
                        // Lines are joined with ';' and then split with empty entries removed, so
                        // blank lines vanish and one line may hold several folders: lines "C:\A"
                        // and "D:\B;E:\C" give three paths.
                        _builder.Append(_reader.ReadLine());
                        _builder.Append(";");
                    }
                    this._paths = _builder.ToString().Split(new char[] { ';' },StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        private void Manager_Shown(object sender, EventArgs e)
        {
            SendFiles();
            if(!IsSOLRIFENInstanceRunning())
                LaunchSOLRIFEN();
            // Exit ends the message loop as soon as the work is done, so the form stays up only
            // for the move and launch.
            Application.Exit();
        }
    }
}
