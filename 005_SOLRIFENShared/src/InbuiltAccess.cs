/*
 * Built-in access levels and the administrator made with the system tables.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum InbuiltAccess
    {
        SysAdmin,
        /// <summary>The administrator made with the system tables (username admin).</summary>
        Admin
    }
}
