/*
 * Stand-in for Atalasoft's annotation viewer control (Atalasoft.Annotate.UI.AnnotateViewer) and the
 * display setting it takes (Atalasoft.Imaging.WinControls.AntialiasDisplayMode): a PictureBox that
 * shows its AtalaImage whole, scaled to fit. 001's ImageViewer draws the barcode boxes into the
 * image before it sets Image, so the viewer shows them as they are. The other members are the
 * settings ImageViewer.Designer.cs makes; they are kept and do not change the display.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Atalasoft.Imaging;
using Atalasoft.Imaging.WinControls;

namespace Atalasoft.Imaging.WinControls
{
    public enum AntialiasDisplayMode
    {
        ReductionOnly
    }
}

namespace Atalasoft.Annotate.UI
{
    public class AnnotateViewer : PictureBox
    {
        private AtalaImage _image;

        public AnnotateViewer()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// Setting it shows a copy of the image; null clears the view.
        /// </summary>
        public new AtalaImage Image
        {
            get { return _image; }
            set
            {
                System.Drawing.Image shown = base.Image;
                _image = value;
                base.Image = value == null ? null : value.ToBitmap();
                if (shown != null) shown.Dispose();
            }
        }

        public AntialiasDisplayMode AntialiasDisplay { get; set; }
        public object DefaultSecurity { get; set; }
        public object DisplayProfile { get; set; }
        public object OutputProfile { get; set; }
        public object Selection { get; set; }
        public object ToolTip { get; set; }
        public float RotationSnapInterval { get; set; }
        public float RotationSnapThreshold { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public ViewerMagnifier Magnifier { get; } = new ViewerMagnifier();
        public ViewerUndoManager UndoManager { get; } = new ViewerUndoManager();
    }

    public class ViewerMagnifier
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Size Size { get; set; }
    }

    public class ViewerUndoManager
    {
        public int Levels { get; set; }
    }
}
