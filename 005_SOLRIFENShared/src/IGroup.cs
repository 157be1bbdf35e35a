/*
 * A group of users: ID, name and its members.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("9B2D3E4F-5061-4728-93A4-B5C6D7E8F90A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGroup
    {
        int ID { get; set; }
        string Name { get; set; }
        Collection<IUser> Members { get; set; }
    }
}
