/*
 * A plug-in that adjusts the host's forms (save form, document viewer, search results) before
 * they are shown.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("3B7D2F95-8C4E-4A6A-B2D3-4E5F60718293"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFormIntercepter
    {
        void SetupForm(Form form);
    }
}
