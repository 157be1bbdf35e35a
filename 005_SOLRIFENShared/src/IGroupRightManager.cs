/*
 * Contract for storing and querying group rights against a data host that can be swapped through
 * CustomDataHost, with reads and deletes either for a whole group or for one cabinet.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("E65737A4-CBD0-4D18-82AC-701EF19B42BE"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGroupRightManager
    {
        IDataHost CustomDataHost { get; set; }
        /// <summary>
        /// The list is passed by ref, so an implementation may replace the caller's collection
        /// reference.
        /// </summary>
        IGroupRight Add(ref Collection<IGroupRight> grouprights);
        IGroupRight Delete(int groupid);
        IGroupRight Delete(int groupid, int cabinetid);
        Collection<IGroupRight> Get(int groupid, int cabinetid);
        Collection<IGroupRight> Get(int groupid);
        bool HasRight(int groupid, string rightcode, int cabinetid);
    }
}
