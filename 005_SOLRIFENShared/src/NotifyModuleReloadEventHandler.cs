/*
 * Callback carrying only the sender, for signalling a module reload.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public delegate void NotifyModuleReloadEventHandler(object sender);
}
