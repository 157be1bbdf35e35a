/*
 * Builds a DataTable report for a date range from datefrom to dateto, raising StatusChanged for
 * status updates.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("CEF75C88-A086-4D8A-BF8B-822F8D265931"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IReportManager
    {
        event SOLRIFENStatusEventHandler StatusChanged;
        System.Data.DataTable GenerateReport(DateTime datefrom, DateTime dateto);
    }
}
