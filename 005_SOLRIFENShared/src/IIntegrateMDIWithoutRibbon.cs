/*
 * Integrate hook for a main window with only tool strip and menus; IMDIWithRibbon extends that
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Guid("973EDC60-65BC-4BB1-88DF-443C1F0963AC"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IIntegrateMDIWithoutRibbon
    {
        void Integrate(IMDIWithToolStrip mdi);
    }
}
