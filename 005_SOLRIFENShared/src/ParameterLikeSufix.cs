/*
 * Whether a like-parameter gets no suffix, the Plus suffix or the Percent suffix.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ParameterLikeSufix
    {
        None,
        Plus,
        Percent
    }
}
