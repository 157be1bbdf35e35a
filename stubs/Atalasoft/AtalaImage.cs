/*
 * Stand-in for Atalasoft's image class (Atalasoft.Imaging.AtalaImage): holds a System.Drawing
 * Bitmap. 001's ImageViewer wraps its marked-up page with FromBitmap and hands it to the viewer.
 * Also holds the namespace Atalasoft.Imaging.ImageProcessing, which 001's BarcodeManager imports
 * but takes nothing from.
 */
using System.Drawing;

namespace Atalasoft.Imaging
{
    public class AtalaImage
    {
        private readonly Bitmap _bitmap;

        private AtalaImage(Bitmap bitmap)
        {
            _bitmap = bitmap;
        }

        /// <summary>
        /// Wraps the bitmap itself, without a copy.
        /// </summary>
        public static AtalaImage FromBitmap(Bitmap bitmap)
        {
            return new AtalaImage(bitmap);
        }

        /// <summary>
        /// A copy, which the caller may change or dispose.
        /// </summary>
        public Bitmap ToBitmap()
        {
            return new Bitmap(_bitmap);
        }

        public int Width { get { return _bitmap.Width; } }
        public int Height { get { return _bitmap.Height; } }
    }
}

namespace Atalasoft.Imaging.ImageProcessing
{
    // Makes the imported namespace exist; nothing in it is called.
    internal static class NamespaceMarker
    {
    }
}
