/*
 * Direction of a step through items: next or previous.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum MoveType
    {
        Next,
        Previous
    }
}
