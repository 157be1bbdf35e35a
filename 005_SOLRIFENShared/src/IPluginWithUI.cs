/*
 * CreateInstance returns an untyped object, so callers cast it to the type they expect.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("AA425AFE-0E20-4AE3-8BAE-461A06C9DAC5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPluginWithUI
    {
        object CreateInstance();
    }
}
