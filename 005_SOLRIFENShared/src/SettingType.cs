/*
 * Whether a setting is Custom or Generic.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum SettingType
    {
        Custom,
        Generic
    }
}
