/*
 * Contract for managing pick-list items. Items are added singly or in bulk, edited, and deleted by
 * ID, time range or item. It can check whether a list name exists and fetch items by item, ID list
 * or field.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Shared
{
    [Guid("E4348F75-02CD-4844-98FA-1F9E2C18D861"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IListManager
    {
        IDataHost CustomDataHost { get; set; }
        IPickListItem Add(ref IPickListItem list);
        /// <summary>
        /// The bulk add returns an ActionResult instead of an item, unlike the single-item
        /// overload.
        /// </summary>
        ActionResult Add(ref Collection<IPickListItem> lists);
        IPickListItem Delete(int id);
        IPickListItem Delete(DateTime from, DateTime to);
        IPickListItem Delete(ref IPickListItem list);
        IPickListItem Edit(ref IPickListItem list);
        bool Exist(string listname);
        IPickListItem Get(ref IPickListItem list);
        Collection<IPickListItem> Get(Collection<int> listids);
        Collection<IPickListItem> Get(int fieldid);
    }
}
