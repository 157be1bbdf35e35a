/*
 * Looks up a sound by its name through a read-only string indexer returning ISound.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("81EFF538-7D0A-4512-8FB9-52EA1BD3AAD1")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISounds
    {
        ISound this[String name] { get; }
    }
}
