/*
 * Distinguishes file items from folder items.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ItemType
    {
        File,
        Folder
    }
}
