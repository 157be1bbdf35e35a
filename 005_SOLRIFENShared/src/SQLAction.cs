/*
 * Whether an SQL action creates or drops its object.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum SQLAction
    {
        Create,
        Drop
    }
}
