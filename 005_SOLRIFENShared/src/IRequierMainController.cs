/*
 * Marks a component that takes an IMainController, assigned through the settable MainController
 * property.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("ED0FAD0C-18E2-4FB7-AF29-7B4999C85BD5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRequierMainController
    {
        IMainController MainController { get; set; }
    }
}
