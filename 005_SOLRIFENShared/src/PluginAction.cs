/*
 * Lifecycle points a plug-in is told about: before startup, before shutdown, reload.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum PluginAction
    {
        PreStartup,
        PreShutdown,
        Reload
    }
}
