/*
 * Finds, creates and adds cabinets through a data host that can be swapped through
 * CustomDataHost.
 */
using System;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Shared
{
    public interface ICabinetManager
    {
        IDataHost CustomDataHost { get; set; }
        ICabinet Add(ref ICabinet cabinet);
        bool Exist(string name);
        ICabinet Get(int id, bool loadfields);
        Collection<ICabinet> Get(Collection<SearchParameter> criteria, bool loadfields);
        Collection<ICabinet> GetAll(bool loadfields);
        ICabinet CreateCabinet();
        ICabinet CreateCabinet(int id, string name, string displayname, string description, CabinetState state, bool isused, DateTime stamp, int userid, Collection<IField> fields);
    }
}
