/*
 * Adds field-to-list links in bulk, taking the collection by ref, and reads them back by group ID
 * against a data host.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Shared
{
    [Guid("D193F29D-98EB-45C4-84B5-412C1BB0C477"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IPickListManager
    {
        IDataHost CustomDataHost { get; set; }
        IPickList Add(ref Collection<IPickList> picklists);
        Collection<IPickList> Get(int groupid);
    }
}
