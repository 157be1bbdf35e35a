/*
 * Sort direction: ascending, descending, or None.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum SortBy
    {
        Ascending,
        Descending,
        None
    }
}
