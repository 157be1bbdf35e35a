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
        DataHost
    }
}
