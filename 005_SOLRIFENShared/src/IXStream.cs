/*
 * Returns a Stream selected by a name and an extension through a read-only two-key indexer.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("3F87DBE5-89CD-4F8E-8EAD-90A6424E3773")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IXStream
    {
        Stream this[string name, string ext] { get; }
    }
}
