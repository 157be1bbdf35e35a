/*
 * Chooses which buttons a message offers: Yes/No/Cancel, Yes/No, or OK.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum MessageResponseType
    {
        YesNoCancel,
        YesNo,
        OK
    }
}
