/*
 * Category of a plug-in: System, Generic or Custom.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum PluginType
    {
        System,
        Generic,
        Custom,
        /// <summary>A data host: a database engine behind IDataHost.</summary>
        DataHost,
        /// <summary>Works on the host's forms (IFormIntercepter), with no window of its own.</summary>
        Interface,
        /// <summary>A tool that changes data in the background of its own window.</summary>
        AsynchronousDataManipulation,
        /// <summary>Works on the main window (tool strip or ribbon).</summary>
        MDI,
        Utility,
        /// <summary>A scanner managed outside the host's scanning (its own folder or driver settings).</summary>
        INDEPENDENT_SCANNER,
        /// <summary>Opened from the host's tray.</summary>
        TrayPlugin,
        /// <summary>Runs unseen beside the main window (a watcher or worker).</summary>
        BackgroundService,
        /// <summary>A module with a window of its own, opened from the Modules menu.</summary>
        Application,
        /// <summary>A control panel that opens a module of its own choosing.</summary>
        SystemControl
    }
}
