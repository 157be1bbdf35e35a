/*
 * Merges a collection of files named by path, reporting progress through the MergeStatusChanged
 * event; both merge methods return a string.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("40AAB6EA-FBA9-42BC-9A81-411D8BA893B0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITiffManager
    {
        string MergeFiles(Collection<string> filenames);
        string MergeFilesEx(Collection<string> filenames);
        event SOLRIFENStatusEventHandler MergeStatusChanged;
    }
}
