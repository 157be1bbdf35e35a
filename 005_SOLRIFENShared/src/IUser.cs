/*
 * A user of the program: ID, login name, password and the groups the user belongs to.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("8A1C2D3E-4F50-4617-8293-A4B5C6D7E8F9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUser
    {
        int ID { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        Collection<IGroup> Groups { get; set; }
        string ToString();
    }
}
