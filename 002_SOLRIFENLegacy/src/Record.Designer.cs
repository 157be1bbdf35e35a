namespace SOLRIFEN.Legacy
{
    partial class Record
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _form_manager != null)
                _form_manager.RefreshButtonClicked -= _setuper_RefreshButtonClicked;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._hdp_header = new SOLRIFEN.Components.HeaderPanel(this.components);
            this._wsc_display = new SOLRIFEN.Components.Navigator.KryptonNavigator();
            ((System.ComponentModel.ISupportInitialize)(this._wsc_display)).BeginInit();
            this._wsc_display.SuspendLayout();
            this.SuspendLayout();
            // 
            // _hdp_header
            // 
            this._hdp_header.AllowDrop = true;
            this._hdp_header.BackColor = System.Drawing.Color.Green;
            this._hdp_header.Dock = System.Windows.Forms.DockStyle.Top;
            this._hdp_header.ForeColor = System.Drawing.Color.White;
            this._hdp_header.GradientColorOne = System.Drawing.Color.Green;
            this._hdp_header.GradientColorTwo = System.Drawing.Color.FromArgb(174, 187, 222);
            this._hdp_header.Location = new System.Drawing.Point(0, 0);
            this._hdp_header.Name = "_hdp_header";
            this._hdp_header.Size = new System.Drawing.Size(684, 52);
            this._hdp_header.SubTitle = "View Search Result And Manipulate Imges From Here";
            this._hdp_header.TabIndex = 13;
            this._hdp_header.Title = "Record Management";
            // 
            // _wsc_display
            // 
            this._wsc_display.Button.CloseButton.Edge = SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._wsc_display.Button.CloseButton.ExtraText = "";
            this._wsc_display.Button.CloseButton.Image = null;
            this._wsc_display.Button.CloseButton.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.Inherit;
            this._wsc_display.Button.CloseButton.Text = "";
            this._wsc_display.Button.CloseButton.UniqueName = "E8177FCA33A64CC2E8177FCA33A64CC2";
            this._wsc_display.Button.ContextButton.Edge = SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._wsc_display.Button.ContextButton.ExtraText = "";
            this._wsc_display.Button.ContextButton.Image = null;
            this._wsc_display.Button.ContextButton.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.Inherit;
            this._wsc_display.Button.ContextButton.Text = "";
            this._wsc_display.Button.ContextButton.UniqueName = "669957BE52E543B6669957BE52E543B6";
            this._wsc_display.Button.NextButton.Edge = SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._wsc_display.Button.NextButton.ExtraText = "";
            this._wsc_display.Button.NextButton.Image = null;
            this._wsc_display.Button.NextButton.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.Inherit;
            this._wsc_display.Button.NextButton.Text = "";
            this._wsc_display.Button.NextButton.UniqueName = "674A4EE8EAE04710674A4EE8EAE04710";
            this._wsc_display.Button.PreviousButton.Edge = SOLRIFEN.Components.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._wsc_display.Button.PreviousButton.ExtraText = "";
            this._wsc_display.Button.PreviousButton.Image = null;
            this._wsc_display.Button.PreviousButton.Orientation = SOLRIFEN.Components.Toolkit.PaletteButtonOrientation.Inherit;
            this._wsc_display.Button.PreviousButton.Text = "";
            this._wsc_display.Button.PreviousButton.UniqueName = "8F30122171954E578F30122171954E57";
            this._wsc_display.Dock = System.Windows.Forms.DockStyle.Fill;
            this._wsc_display.Header.HeaderValuesPrimary.Description = "";
            this._wsc_display.Header.HeaderValuesPrimary.Heading = "(Empty)";
            this._wsc_display.Header.HeaderValuesPrimary.Image = null;
            this._wsc_display.Header.HeaderValuesSecondary.Description = "";
            this._wsc_display.Header.HeaderValuesSecondary.Heading = " ";
            this._wsc_display.Header.HeaderValuesSecondary.Image = null;
            this._wsc_display.Location = new System.Drawing.Point(0, 52);
            this._wsc_display.Name = "_wsc_display";
            this._wsc_display.PaletteMode = SOLRIFEN.Components.Toolkit.PaletteMode.Inherit;
            this._wsc_display.Size = new System.Drawing.Size(684, 512);
            this._wsc_display.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this._wsc_display.TabIndex = 0;
            this._wsc_display.Text = "kryptonNavigator1";
            this._wsc_display.CloseAction += new System.EventHandler<SOLRIFEN.Components.Navigator.CloseActionEventArgs>(this._wsc_display_CloseAction);
            // 
            // Record
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 564);
            this.Controls.Add(this._wsc_display);
            this.Controls.Add(this._hdp_header);
            this.KeyPreview = true;
            this.Name = "Record";
            this.ShowIcon = false;
            this.Text = "Record Management";
            this.Load += new System.EventHandler(this.Record_Load);
            this.Shown += new System.EventHandler(this.Record_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Record_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Record_DragEnter);
            this.ResizeEnd += new System.EventHandler(this.Record_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this._wsc_display)).EndInit();
            this._wsc_display.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SOLRIFEN.Components.HeaderPanel _hdp_header;
        private SOLRIFEN.Components.Navigator.KryptonNavigator _wsc_display;
    }
}
