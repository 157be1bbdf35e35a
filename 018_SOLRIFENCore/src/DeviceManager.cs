/*
 * Stands in for the scanner (the TWAIN device behind SOLRIFEN.Imaging.Util.DeviceManager), which
 * can't be had here: a device that "scans" the image files of a folder, named by the environment
 * variable SOLRIFEN_SCANNER_FOLDER or else the appSettings key ScannerFolder. Each file, in name
 * order, is copied to a new temporary file that is handed on as the page scanned.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Imaging.Util
{
    public delegate void SOLRIFENImageAcquiredEventHandler(object sender, SOLRIFENAcquireEventArgs e);

    public class SOLRIFENAcquireEventArgs : EventArgs
    {
        public SOLRIFENAcquireEventArgs(string savedfilename)
        {
            SavedFilename = savedfilename;
        }

        /// <summary>The file the page scanned was saved to.</summary>
        public string SavedFilename { get; private set; }
    }

    public class DeviceManager : IDisposable
    {
        public DeviceManager(string deviceid)
        {
            DeviceID = deviceid;
        }

        public string DeviceID { get; private set; }
        public event SOLRIFENImageAcquiredEventHandler ImageAcquired;
        public event EventHandler AcquireFinished;

        public static string Folder
        {
            get { return Environment.GetEnvironmentVariable("SOLRIFEN_SCANNER_FOLDER") ?? ConfigurationManager.AppSettings["ScannerFolder"]; }
        }

        /// <summary>Raises ImageAcquired for each image file of the folder, then AcquireFinished; the stand-in has no device dialog to show.</summary>
        public void Acquire(bool showui)
        {
            string folder = Folder;
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal))
                    if (SOLRIFENFileType.IsCompatibleImageType(Path.GetExtension(file)))
                    {
                        string saved = FileSystem.GetTempFilename() + Path.GetExtension(file);
                        File.Copy(file, saved);
                        if (ImageAcquired != null)
                            ImageAcquired(this, new SOLRIFENAcquireEventArgs(saved));
                    }
            if (AcquireFinished != null)
                AcquireFinished(this, EventArgs.Empty);
        }

        public void Dispose()
        {
        }
    }
}
