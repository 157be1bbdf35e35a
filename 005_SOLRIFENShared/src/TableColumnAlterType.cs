/*
 * Kinds of column change when altering a table: add, modify, rename, drop.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum TableColumnAlterType
    {
        Add,
        Modify,
        Rename,
        Drop
    }
}
