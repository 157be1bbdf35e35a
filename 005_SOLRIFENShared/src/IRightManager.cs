/*
 * Stores rights against a data host. Rights are added and edited, deleted by code, by object or by
 * time range, and listed all at once. Each change returns an IRight.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Data.SqlClient;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("A9D51171-AF07-408B-A73F-E7168897420B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRightManager
    {
        IDataHost CustomDataHost { get; set; }
        IRight Add(IRight right);
        IRight Delete(string code);
        IRight Delete(DateTime from, DateTime to);
        IRight Delete(IRight right);
        IRight Edit(IRight right);
        Collection<IRight> GetAll(); 
    }
}
