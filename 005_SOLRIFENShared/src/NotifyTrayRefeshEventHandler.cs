/*
 * Callback carrying only the sender, used by IWorkspace's NotifyIntrayRefresh event.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public delegate void NotifyTrayRefeshEventHandler(object sender);
}
