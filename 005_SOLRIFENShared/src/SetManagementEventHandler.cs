/*
 * Callback carrying a SetManagementEventArgs, with no sender argument.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public delegate void SetManagementEventHandler(SetManagementEventArgs e);
}
