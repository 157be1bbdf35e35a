/*
 * Opens a workspace, with or without starting a scan, and returns its IScanWindow so callers can
 * hook its events.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("5C835D6A-DB78-4071-91E5-FFA19CB58FCA"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMainController
    {
        IScanWindow LaunchWorkspace();
        IScanWindow LaunchWorkspaceWithScan();
    }
}
