/*
 * One audit record: which action was taken on which entity type and target, its outcome and time,
 * the Windows user, domain and workstation involved, and a snapshot of the previous state.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("FF8EF9F5-E6FD-4C50-B4FB-1CBB0AD786F0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISystemAudit
    {
        SOLRIFENAction Action { get; set; }
        string Description { get; set; }
        string Domain { get; set; }
        SOLRIFENEntityType EntityType { get; set; }
        int ID { get; set; }
        /// <summary>
        /// Typed as object, so any snapshot shape can be stored and readers must cast it.
        /// </summary>
        object PreviousState { get; set; }
        DateTime Stamp { get; set; }
        ResultType Status { get; set; }
        string TargetID { get; set; }
        string WinUser { get; set; }
        string Workstation { get; set; }
    }
}
