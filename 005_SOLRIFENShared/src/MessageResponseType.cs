/*
 * Chooses which buttons a message offers: Yes/No/Cancel, Yes/No, OK, or Yes/Cancel; Information and
 * Error messages offer OK, or Yes/Cancel where two captions are given.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum MessageResponseType
    {
        YesNoCancel,
        YesNo,
        OK,
        YesCancel,
        Information,
        Error
    }
}
