/*
 * A named sound that can be played on demand; its Name is read-only.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("12AC1653-4B86-499F-B99D-98CF91BCCFBD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISound
    {
        string Name { get; }
        void Play();
    }
}
