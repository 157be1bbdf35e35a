/*
 * Merges files into one: the image files into one TIFF, the others kept as attachments.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("5D9F40B7-AE60-4C8C-D4F5-60718293A4B5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFileMergeManager
    {
        void MergePaths(string[] paths, out IMergeProcessResult result);
    }
}
