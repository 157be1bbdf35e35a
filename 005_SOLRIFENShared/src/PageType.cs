/*
 * Kind of content a page holds, from images and PDF to batch scanning, or Unknown.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum PageType
    {
        Image,
        PDF,
        Media,
        Text,
        Web,
        Record,
        BatchAndScan,
        Unknown
    }
}
