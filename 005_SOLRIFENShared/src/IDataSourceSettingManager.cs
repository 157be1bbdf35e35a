/*
 * The host's data source settings, handed to plug-ins among the managers.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("7FB162D9-C082-4EAE-F6B7-8293A4B5C6D7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDataSourceSettingManager
    {
    }
}
