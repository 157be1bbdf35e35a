/*
 * Which tray an item belongs to: intray, shared, forwarded, or misc.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum TrayType
    {
        Intray,
        Shared,
        Forwarded,
        Misc,
        /// <summary>A mail or mail attachment sent to the tray by the Email Manager.</summary>
        Mail
    }
}
