/*
 * Contract for persisting in-tray entries against a data host. CreateIntray makes a blank entry to
 * fill in. Entries are added, edited and deleted, and are read by search criteria, by user and
 * tray type, or all at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Shared
{
    [Guid("FA12082B-D77F-4F71-9381-F64298A79BB5"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IIntrayManager
    {
        IDataHost CustomDataHost { get; set; }
        /// <summary>
        /// Every add carries the singletiff flag, and the ref parameters let an implementation
        /// replace the caller's reference.
        /// </summary>
        IIntray Add(ref Collection<IIntray> _intrays, bool singletiff );
        IIntray Add(ref IIntray intray, bool singletiff);
        IIntray Delete(int id);
        IIntray Delete(DateTime from, DateTime to);
        IIntray Delete(ref IIntray intray);
        IIntray Edit(ref IIntray intray);
        IIntray Edit(ref IIntray intray, bool share);
        Collection<IIntray> Get(Collection<SearchParameter> criteria);
        Collection<IIntray> Get(Collection<SearchParameter> criteria, SearchUsing searchusing);
        Collection<IIntray> Get(int userid, TrayType traytype);
        Collection<IIntray> Get();
        IIntray CreateIntray();
    }
}
