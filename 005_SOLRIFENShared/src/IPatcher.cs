/*
 * Runs a patch asynchronously, raising StatusChanged while it works and RunPatchCompleted at the
 * end. HostPath is write-only, and CancelAsyn is the cancel call.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("685E44BB-C7F7-4291-A5B8-9B91E302D14C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPatcher
    {
        string HostPath { set; }
        void RunPatchAsync();
        void CancelAsyn();
        event GenericObjectStatusEventHandler StatusChanged;
        event GenericObjectStatusEventHandler RunPatchCompleted;
    }
}
