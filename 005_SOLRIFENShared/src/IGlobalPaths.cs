/*
 * The program's folders, all under the data folder.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("E0728394-A5B6-4C7D-E8F9-0A1B2C3D4E5F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGlobalPaths
    {
        string DataFolderPath { get; }
        string IntrayPath { get; }
        string SharedPath { get; }
        string ForwardedPath { get; }
        string IndexedPath { get; }
        string PlaceholderPath { get; }
        string CandidateTiffImagePath { get; set; }
        string CandidateImportFile { get; set; }
        string OtherPluginPath { get; }
    }
}
