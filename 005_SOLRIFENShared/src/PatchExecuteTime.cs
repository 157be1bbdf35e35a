/*
 * Whether a patch runs after or before an update.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum PatchExecuteTime
    {
        AfterUpdate,
        BeforeUpdate
    }
}
