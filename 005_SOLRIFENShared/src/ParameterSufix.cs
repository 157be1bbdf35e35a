/*
 * Suffix style for a parameter name: None or CloseSB.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ParameterSufix
    {
        None,
        CloseSB
    }
}
