/*
 * Lets a component add its items to a main window that exposes a ribbon, through Integrate.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Guid("11B5D2B3-F97E-4060-8B3B-245B7E20B17C"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IIntegrateMDIWithRibbon
    {
        void Integrate(IMDIWithRibbon mdi);
    }
}
