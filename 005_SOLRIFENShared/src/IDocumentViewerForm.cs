/*
 * A form that shows one document: the document, its viewer control, tool strip and status strip.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("4C8E3FA6-9D5F-4B7B-C3E4-5F60718293A4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDocumentViewerForm
    {
        SlimDocument SlimDocument { get; }
        Control ViewerX { get; }
        ToolStrip ToolStripX { get; }
        StatusStrip StatusStripX { get; }
    }
}
