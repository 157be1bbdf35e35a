/*
 * Whether a like-parameter gets no suffix or the Plus suffix.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ParameterLikeSufix
    {
        None,
        Plus
    }
}
