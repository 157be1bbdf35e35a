/*
 * Gives read-only access to a window's FileSystemWatcher and its MonitorButton tool strip item.
 */
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("672E08F5-BA35-4453-B67E-3897F8C68F88")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWatchWindow
    {
        FileSystemWatcher Watcher { get; }
        ToolStripItem MonitorButton { get; }
    }
}
