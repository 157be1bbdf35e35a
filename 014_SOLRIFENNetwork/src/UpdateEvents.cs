/*
 * The events UpdateManager raises while it checks, downloads, copies and patches.
 */
using System;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Network
{
    public delegate void UpdateStartedEventHandler();
    public delegate void UpdateCompletedEventHandler();
    public delegate void FileDownloadStartedEventHandler(UpdateManager sender, UpdateEventArgs e);
    public delegate void FileDownloadCompletedEventHandler(UpdateManager sender, UpdateEventArgs e);
    public delegate void FileCopyStartedEventHandler(UpdateManager sender, string filename);
    public delegate void FileCopyCompletedEventHandler(UpdateManager sender, string filename);

    /// <summary>The file being downloaded.</summary>
    public class UpdateEventArgs : EventArgs
    {
        public UpdateEventArgs(UpdateFile updateFile)
        {
            UpdateFile = updateFile;
        }

        public UpdateFile UpdateFile { get; private set; }
    }
}
