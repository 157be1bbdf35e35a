/*
 * Titles of the system settings and of the user settings, stored by their names.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum SystemSettingTitles
    {
        CurrentSessionID,
        CurrentUser,
        DefaultScanningdevice,
        LastEditTime,
        LastIPAddress,
        OnlineSyncAdmin,
        UserSession
    }

    [ComVisible(false)]
    public enum UserSettingTitles
    {
        IsAutoIncrement,
        Viewer_MailFile_BarDisplayStyle
    }
}
