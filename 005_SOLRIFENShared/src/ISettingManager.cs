/*
 * Reads and writes system and user settings through typed generic accessors, keyed either by the
 * title enumerations or by a free string. It also exposes two layout preferences for Windows Forms
 * header panels and tool strip items.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("8C580B08-EF26-4415-AEAA-C2A503FEB271")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISettingManager
    {
        void AddSystemSetting<T>(string title, object value);
        void AddUserSetting<T>(string title, object value);
        T GetSystemSetting<T>(SystemSettingTitles title);
        T GetUserSetting<T>(UserSettingTitles title);
        IUserSetting GetUserSetting(string title);
        T GetUserSettingValue<T>(string title);
        bool HideHeaderPanel { get; }
        ToolStripItemDisplayStyle ToolStripItemDisplayStyle { get; }
    }
}
