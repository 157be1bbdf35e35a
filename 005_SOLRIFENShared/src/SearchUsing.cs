/*
 * How search criteria are combined: AND, OR, or NOTHING.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum SearchUsing
    {
        AND,
        OR,
        NOTHING
    }
}
