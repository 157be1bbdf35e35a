/*
 * Selects between the two import kinds, SOLRIFEN4 and SOLRIFEN5.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ImportType
    {
        SOLRIFEN4,
        SOLRIFEN5
    }
}
