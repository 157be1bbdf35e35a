/*
 * Built-in access levels; SysAdmin is the only member.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum InbuiltAccess
    {
        SysAdmin
    }
}
