/*
 * Marks a form that shows one document, exposing it as a settable SlimDocument.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("24A28AAE-65E2-4D8C-9307-A0EDF778E9B6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISingleDocumentForm
    {
        SlimDocument SlimDocument { get; set; }
    }
}
