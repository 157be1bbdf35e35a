/*
 * Declares the operations a set store offers: add, edit and delete, lookup by id, search criteria
 * or for one user, with the option to load each set's documents, all reading through a replaceable
 * data host.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("316DF961-8FCC-4C2F-989E-96569F40A6F9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISetManager
    {
        IDataHost CustomDataHost { set; get; }
        /// <summary>
        /// The ref parameter lets an implementation replace the caller's reference, so the caller
        /// can hold the stored instance afterwards.
        /// </summary>
        ISet Add(ref ISet set);
        ISet Delete(ref ISet set);
        ISet Delete(int id);
        ISet Edit(ref ISet set);
        bool Exist(string setname);
        ISet Get(int id, bool loaddocuments);
        Collection<ISet> Get(Collection<SearchParameter> criteria);
        Collection<ISet> Get(Collection<SearchParameter> criteria, SearchUsing searchusing);
        Collection<ISet> GetAll(bool loaddocuments);
        ISet GetUsersSet(int userid, int id, bool loaddocuments);
        Collection<ISet> GetUsersSets(int userid, bool loaddocuments);
    }
}
