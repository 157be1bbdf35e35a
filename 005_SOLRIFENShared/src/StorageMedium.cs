/*
 * Storage medium in use: FileSystem or MediaDisk.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum StorageMedium
    {
        FileSystem,
        MediaDisk
    }
}
