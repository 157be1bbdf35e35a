/*
 * Category of a supported file type; Unknown and Warning sit beside the content kinds.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum SupportedFileTypeCategory
    {
        Image,
        PDF,
        Media,
        Text,
        Web,
        Email,
        Unknown,
        Warning
    }
}
