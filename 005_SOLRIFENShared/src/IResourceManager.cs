/*
 * Single entry point to the bitmap, icon, sound and stream resource stores, each exposed
 * read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("27E681CA-BAFA-4D2D-BBB8-7ABF6640E7F9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IResourceManager
    {
        IBitmaps Bitmaps { get; }
        IIcons Icons { get; }
        ISounds Sounds { get; }
        IXStream XStream { get; }
    }
}
