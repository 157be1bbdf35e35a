/*
 * Bigview: the product's image viewer control (SOLRIFEN.Imaging.Components.Bigview), written from
 * its callers (001's ImageViewer, 002's Record window, the host's viewer pages). It shows the pages
 * of an image file (multi-page TIFF included), scrolled and zoomed, and SetupToolbar puts page, zoom
 * and rotation buttons on the ToolStrip it is given. The file is read into memory, so it stays free
 * to be moved or deleted.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Imaging.Components
{
    public class Bigview : UserControl, IDMSUIFunctions
    {
        private readonly PictureBox _picture = new PictureBox();
        private Image _image;
        private string _file = "";
        private int _frame = -1;
        /// <summary>Scale of the shown page; 0 fits the page into the control.</summary>
        private float _zoom;

        public Bigview()
        {
            AutoScroll = true;
            _picture.SizeMode = PictureBoxSizeMode.Zoom;
            _picture.Dock = DockStyle.Fill;
            Controls.Add(_picture);
            ToolBarDisplayStyle = ToolStripItemDisplayStyle.Image;
        }

        public DMSUIFunctionalities UISideFunctions { get; set; }
        public IResourceManager ResourceManager { get; set; }
        public IApplicationAuditManager ApplicationAuditManager { get; set; }
        public ISystemSettingManager ConfigurationManager { get; set; }
        public IUser User { get; set; }
        public Control AnnotateViewer { get; set; }
        public Control ThumbnailView { get; set; }
        public Collection<ICabinet> Cabinets { get; set; }
        public IDocument Document { get; set; }
        public string TiffFile { get; set; }
        public ToolStrip ToolStrip { get; set; }
        public ToolStripItemDisplayStyle ToolBarDisplayStyle { get; set; }
        public bool ShowAnnotationMenus { get; set; }
        public bool ShowDeviceMenus { get; set; }
        public bool ShowEditMenus { get; set; }
        public bool ShowFileMenus { get; set; }
        public bool ShowFlipMenus { get; set; }
        public bool ShowInsertMenus { get; set; }
        public bool ShowMiscMenus { get; set; }
        public bool ShowMore { get; set; }
        public bool ShowRotationMenus { get; set; }
        public bool ShowSelectionMenus { get; set; }
        public bool ShowZoomMenus { get; set; }

        /// <summary>The shown file; setting it loads the file and shows its first page ("" clears the view).</summary>
        public string CurrentFile
        {
            get { return _file; }
            set
            {
                _file = value ?? "";
                _image = _file.Length == 0 ? null : Image.FromStream(new MemoryStream(File.ReadAllBytes(_file)));
                _frame = -1;
                CurrentFrame = 0;
            }
        }

        public int PageCount
        {
            get { return _image == null ? 0 : _image.GetFrameCount(FrameDimension.Page); }
        }

        /// <summary>The shown page, 0-based; -1 when nothing is shown.</summary>
        public int CurrentFrame
        {
            get { return _frame; }
            set
            {
                if (_image == null || value < 0 || value >= PageCount)
                {
                    if (_image == null) { _frame = -1; _picture.Image = null; }
                    return;
                }
                _frame = value;
                _image.SelectActiveFrame(FrameDimension.Page, value);
                _picture.Image = new Bitmap(_image);
                ApplyZoom();
            }
        }

        public void SetupToolbar()
        {
            if (ToolStrip == null)
                return;
            AddButton("Previous Page", "__previous", delegate { CurrentFrame = _frame - 1; });
            AddButton("Next Page", "__next", delegate { CurrentFrame = _frame + 1; });
            if (ShowZoomMenus)
            {
                AddButton("Zoom In", "__zoom_in", delegate { Zoom(1.25f); });
                AddButton("Zoom Out", "__zoom_out", delegate { Zoom(0.8f); });
                AddButton("Fit", "__zoom_fit", delegate { _zoom = 0; ApplyZoom(); });
            }
            if (ShowRotationMenus)
            {
                AddButton("Rotate Left", "__rotate_left", delegate { Rotate(RotateFlipType.Rotate270FlipNone); });
                AddButton("Rotate Right", "__rotate_right", delegate { Rotate(RotateFlipType.Rotate90FlipNone); });
            }
        }

        private void AddButton(string text, string bitmap, EventHandler click)
        {
            Image image = ResourceManager == null ? null : ResourceManager.Bitmaps[bitmap, 16, 16];
            ToolStripButton button = new ToolStripButton(text, image, click);
            button.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolBarDisplayStyle;
            button.ToolTipText = text;
            ToolStrip.Items.Add(button);
        }

        private void Zoom(float factor)
        {
            if (_picture.Image == null)
                return;
            if (_zoom == 0)
                _zoom = (float)_picture.Width / _picture.Image.Width;
            _zoom *= factor;
            ApplyZoom();
        }

        private void Rotate(RotateFlipType type)
        {
            if (_picture.Image == null)
                return;
            _picture.Image.RotateFlip(type);
            ApplyZoom();
        }

        private void ApplyZoom()
        {
            _picture.Dock = _zoom == 0 ? DockStyle.Fill : DockStyle.None;
            if (_zoom != 0 && _picture.Image != null)
                _picture.Size = new Size((int)(_picture.Image.Width * _zoom), (int)(_picture.Image.Height * _zoom));
            _picture.Invalidate();
        }
    }
}
