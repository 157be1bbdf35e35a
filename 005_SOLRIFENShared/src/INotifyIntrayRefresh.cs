/*
 * Exposes one event, NotifyIntrayRefresh, that listeners subscribe to for in-tray refresh notices.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("C34E7EFB-1AA0-43B4-A7D7-2EE943EE6956"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INotifyIntrayRefresh
    {
        event NotifyTrayRefeshEventHandler NotifyIntrayRefresh;
    }
}
