namespace SOLRIFEN.Barcode.Forms
{
    partial class ImageViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewer));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this.bigview1 = new SOLRIFEN.Imaging.Components.Bigview();
            this._anv_viewer = new Atalasoft.Annotate.UI.AnnotateViewer();
            this._hdp_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new System.Drawing.Point(0, 54);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(655, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // _hdp_header
            // 
            this._hdp_header.BackColor = System.Drawing.Color.Green;
            this._hdp_header.Controls.Add(this.bigview1);
            this._hdp_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdp_header.ForeColor = System.Drawing.Color.White;
            this._hdp_header.GradientColorOne = System.Drawing.Color.Green;
            this._hdp_header.GradientColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(187)))), ((int)(((byte)(222)))));
            this._hdp_header.Location = new System.Drawing.Point(0, 0);
            this._hdp_header.Margin = new System.Windows.Forms.Padding(2);
            this._hdp_header.Name = "_hdp_header";
            this._hdp_header.Size = new System.Drawing.Size(655, 54);
            this._hdp_header.SubTitle = "Follow steps to create and configure a barcode job";
            this._hdp_header.TabIndex = 12;
            this._hdp_header.Title = "Barcode Management";
            // 
            // bigview1
            // 
            this.bigview1.AnnotateViewer = null;
            this.bigview1.ApplicationAuditManager = null;
            this.bigview1.Cabinets = null;
            this.bigview1.ConfigurationManager = null;
            this.bigview1.CurrentFile = "";
            this.bigview1.CurrentFrame = -1;
            this.bigview1.Document = null;
            this.bigview1.Location = new System.Drawing.Point(610, 12);
            this.bigview1.Name = "bigview1";
            this.bigview1.ResourceManager = null;
            this.bigview1.ShowAnnotationMenus = false;
            this.bigview1.ShowDeviceMenus = false;
            this.bigview1.ShowEditMenus = false;
            this.bigview1.ShowFileMenus = false;
            this.bigview1.ShowFlipMenus = false;
            this.bigview1.ShowInsertMenus = false;
            this.bigview1.ShowMiscMenus = false;
            this.bigview1.ShowMore = false;
            this.bigview1.ShowRotationMenus = true;
            this.bigview1.ShowSelectionMenus = false;
            this.bigview1.ShowZoomMenus = true;
            this.bigview1.Size = new System.Drawing.Size(33, 32);
            this.bigview1.TabIndex = 15;
            this.bigview1.ThumbnailView = null;
            this.bigview1.TiffFile = null;
            this.bigview1.ToolBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bigview1.ToolStrip = this.toolStrip1;
            this.bigview1.UISideFunctions = null;
            this.bigview1.User = null;
            this.bigview1.Visible = false;
            // 
            // _anv_viewer
            // 
            this._anv_viewer.AntialiasDisplay = Atalasoft.Imaging.WinControls.AntialiasDisplayMode.ReductionOnly;
            this._anv_viewer.DefaultSecurity = null;
            this._anv_viewer.DisplayProfile = null;
            this._anv_viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._anv_viewer.Location = new System.Drawing.Point(0, 79);
            this._anv_viewer.Magnifier.BackColor = System.Drawing.Color.White;
            this._anv_viewer.Magnifier.BorderColor = System.Drawing.Color.Black;
            this._anv_viewer.Magnifier.Size = new System.Drawing.Size(100, 100);
            this._anv_viewer.Name = "_anv_viewer";
            this._anv_viewer.OutputProfile = null;
            this._anv_viewer.RotationSnapInterval = 0F;
            this._anv_viewer.RotationSnapThreshold = 0F;
            this._anv_viewer.Selection = null;
            this._anv_viewer.Size = new System.Drawing.Size(655, 510);
            this._anv_viewer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            this._anv_viewer.TabIndex = 14;
            this._anv_viewer.Text = "annotateViewer1";
            this._anv_viewer.ToolTip = null;
            this._anv_viewer.UndoManager.Levels = 0;
            // 
            // ImageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(655, 589);
            this.Controls.Add(this._anv_viewer);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this._hdp_header);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImageViewer";
            this.Text = "Image Viewer";
            this.Load += new System.EventHandler(this.ImageViewer_Load);
            this._hdp_header.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SOLRIFEN.Components.HeaderPanel _hdp_header;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private SOLRIFEN.Imaging.Components.Bigview bigview1;
        private Atalasoft.Annotate.UI.AnnotateViewer _anv_viewer;
    }
}
