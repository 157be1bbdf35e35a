/*
 * Read-only lookup of Icon objects by name, with an overload that also takes the wanted Size.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace SOLRIFEN.Shared
{
    [Guid("C9B7E0FC-535D-4A5B-8DFD-59574E177DD4"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IIcons
    {
        Icon this[string name] { get; }
        Icon this[string name, Size size] { get; }
    }
}
