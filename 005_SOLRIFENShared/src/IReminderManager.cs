/*
 * Contract for storing reminders against a data host. Reminders are added one or many at a time
 * and edited. They are deleted by ID, by object, by time range, by user and seen flag, or by user
 * and IgnoreAfter date. They are read by ID, by criteria, by user and seen flag, or all at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Shared
{
    [Guid("190091B0-E1E1-4C7A-B40E-543D51AD26BE"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IReminderManager
    {
        IDataHost CustomDataHost { get; set; }
        IReminder Add(Collection<IReminder> reminders);
        IReminder Add(IReminder reminder);
        IReminder Delete(int userid, bool seen);
        IReminder Delete(DateTime from, DateTime to);
        IReminder Delete(int userid, DateTime ignoreafter);
        IReminder Delete(ref IReminder reminder);
        IReminder Delete(int id);
        IReminder Edit(ref IReminder reminder);
        Collection<IReminder> Get(Collection<SearchParameter> criteria);
        Collection<IReminder> Get(Collection<SearchParameter> criteria, SearchUsing searchusing);
        IReminder Get(int id);
        Collection<IReminder> Get(int userid, bool seen);
        Collection<IReminder> GetAll();
    }
}
