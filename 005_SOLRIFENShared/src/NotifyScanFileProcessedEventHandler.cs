/*
 * Callback carrying the file system event arguments of a processed scan file.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public delegate void NotifyScanFileProcessedEventHandler(FileSystemEventArgs e);
}
