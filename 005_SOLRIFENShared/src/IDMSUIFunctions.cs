/*
 * A part that works with the host's UI-side functions: the host sets them before the part is used.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("2A6C1E84-7B3D-4F59-A1C2-3D4E5F607182"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDMSUIFunctions
    {
        DMSUIFunctionalities UISideFunctions { get; set; }
    }
}
