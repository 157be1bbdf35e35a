/*
 * Shows a page image with each detected barcode marked on it: GenerateImage loads the file into a
 * Bitmap, draws a red box, a 1-based number and the decoded text for every Barcode, and SetImage
 * hands the result to the annotation viewer. On Load the form pulls its managers from
 * UISideFunctions, which must be set before the form is shown, wires the hidden Bigview so it can
 * fill the toolbar, then renders the image. Without a barcode list the plain page is shown.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLRIFEN.Shared;
using SOLRIFEN.Components;
using SOLRIFEN.Imaging.Components;
using Atalasoft.Imaging;

namespace SOLRIFEN.Barcode.Forms
{
    public partial class ImageViewer : Form, IDMSUIFunctions
    {        
        private string _filepath = "";                         
        private System.Collections.Generic.List<Barcode> _barcodes;
        
        public ImageViewer()
        {
            InitializeComponent();
        }

        public ImageViewer(string filepath) : this()
        {
            _filepath = filepath;
        }

        /// <summary>
        /// The barcode list is optional; with the public constructors it stays null and
        /// GenerateImage draws nothing over the page.
        /// </summary>
        internal ImageViewer(string filepath, System.Collections.Generic.List<Barcode> barcodes) : this(filepath)
        {
            _barcodes = barcodes;
        }                

        private void ImageViewer_Load(object sender, EventArgs e)
        {
            IStateManager stateman = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;            
            this.Icon = global::SOLRIFEN.Barcode.Properties.Resources.barcode;
            _hdp_header.Icon = global::SOLRIFEN.Barcode.Properties.Resources.barcode;
            stateman.SetupHeaderPanel(null, _hdp_header);
            // Managers must be fetched before SetupBigview, which passes them on to the Bigview.
            FetchManagers();
            SetupBigview();
            SetImage();
        }

        private void SetImage()
        {
            // An empty path leaves the viewer blank.
            if (!string.IsNullOrEmpty(_filepath))
            {
                AtalaImage _image = AtalaImage.FromBitmap(GenerateImage());
                _anv_viewer.Image = _image;
            }
        }

        #region IDMSUIFunctions

        private ISystemSettingManager _systemsettingmanager;
        private ISystemSettingManager ConfigurationManager
        {
            get { return _systemsettingmanager; }
            set { _systemsettingmanager = value; }
        }

        private IResourceManager _resourcemanager;
        private IResourceManager ResourceManager
        {
            get { return _resourcemanager; }
            set { _resourcemanager = value; }
        }

        private IStateManager _statemanager;
        private IStateManager StateManager
        {
            get { return _statemanager; }
            set { _statemanager = value; }
        }

        private IApplicationAuditManager _applicationauditmanager;
        private IApplicationAuditManager ApplicationAuditManager
        {
            get { return _applicationauditmanager; }
            set { _applicationauditmanager = value; }
        }

        /// <summary>
        /// Each manager is looked up by an interface's full type name; as leaves the property null
        /// when the entry is missing or of another type.
        /// </summary>
        private void FetchManagers()
        {
            ResourceManager =
                    UISideFunctions.Managers[typeof(IResourceManager).ToString()] as IResourceManager;

            ConfigurationManager =
                UISideFunctions.Managers[typeof(ISystemSettingManager).ToString()] as ISystemSettingManager;

            StateManager = UISideFunctions.Managers[typeof(IStateManager).ToString()] as IStateManager;

            ApplicationAuditManager =
                UISideFunctions.Managers[typeof(IApplicationAuditManager).ToString()] as IApplicationAuditManager;
        }

        private void SetupBigview()
        {
            // Bigview is hidden in the designer and its ToolStrip is toolStrip1, so here it only
            // populates the toolbar; SetupToolbar runs last, after its managers and user are set.
            IDMSUIFunctions df = (Bigview)this.bigview1;
            df.UISideFunctions = UISideFunctions;
            bigview1.ResourceManager = ResourceManager;
            bigview1.ApplicationAuditManager = ApplicationAuditManager;
            bigview1.ConfigurationManager = ConfigurationManager;
            bigview1.User = UISideFunctions.CurrentUser;
            bigview1.SetupToolbar();
        }

        public DMSUIFunctionalities UISideFunctions { get; set; }
                    
        #endregion


        private void DrawBarcodeRegion(Graphics g, Rectangle r)
        {
            SolidBrush b = new SolidBrush(Color.Red);
            Pen p = new Pen(b, 4);

            // The box starts o pixels above and left of r but grows by only o, so its right and
            // bottom edges land on r's: r = (100, 200, 50, 30) gives (90, 190, 60, 40), right edge
            // 150.
            int o = 10;
            Point p1 = new Point(r.X - o, r.Y - o);
            Size s = new Size(r.Width + o, r.Height + o);
            Rectangle tr = new Rectangle(p1, s);
            g.DrawRectangle(p, tr);
        }

        private void DrawBarcodeNumber(Graphics g, Rectangle r, int i)
        {
            Font f = new Font("Verdana", 16, FontStyle.Bold);
            SolidBrush b = new SolidBrush(Color.Red);
            // The number sits 40 pixels left of the barcode at its vertical middle; r.Y = 200 and
            // Height = 30 put it at y 215.
            PointF p = new PointF(r.X - 40, r.Y + r.Height / 2);
            g.DrawString(i.ToString(), f, b, p);
        }

        private void DrawBarcodeString(Graphics g, Rectangle r, string s)
        {
            Font f = new Font("Verdana", 9, FontStyle.Regular);
            SolidBrush b = new SolidBrush(Color.Red);
            // Centres the text over the barcode's top edge by subtracting half its measured width
            // from the rectangle's midpoint; r.Width / 2 is integer division.
            PointF p = new PointF(r.X + r.Width / 2 - g.MeasureString(s, f).Width / 2, r.Y);
            g.DrawString(s, f, b, p);
        }

        private Bitmap GenerateImage()
        {
            try
            {
                // The marks are drawn straight onto this Bitmap, so they become part of the image
                // the viewer shows; a 32-bit copy of the page, as indexed (1-bit) scans take no drawing.
                Bitmap b = new Bitmap(new Bitmap(_filepath));

                Graphics g = Graphics.FromImage(b);                
                if (_barcodes != null)
                {
                    for (int i = 0, j=_barcodes.Count - 1; i < _barcodes.Count; i++, j--)
                    {
                        Rectangle r = _barcodes[i].Rectangle;
                        string s = _barcodes[i].BarcodeString;
                        DrawBarcodeRegion(g, r);
                        // Numbers follow list order starting at 1.
                        DrawBarcodeNumber(g, r, i + 1);
                        DrawBarcodeString(g, r, s);
                    }
                }
                
                return b;
            }
            catch
            {
                // Any failure, such as an unreadable file, yields a 1×1 bitmap so SetImage still
                // has an image to show.
                return new Bitmap(1, 1);
            }
        }

        private void _tsb_stretch_Click(object sender, EventArgs e)
        {
        }

        private void _tsb_normal_Click(object sender, EventArgs e)
        {
        }

        private void _tsb_zoom_Click(object sender, EventArgs e)
        {
        }
    }
}
