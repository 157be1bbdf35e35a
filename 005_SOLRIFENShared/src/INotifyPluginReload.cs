/*
 * Exposes the NotifyPluginReload event, typed NotifyModuleReloadEventHandler, for listeners to
 * plugin reload notices.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("B1B5F694-B237-443F-AE67-3E75BFC7BBE5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INotifyPluginReload
    {
        event NotifyModuleReloadEventHandler NotifyPluginReload;
    }
}
