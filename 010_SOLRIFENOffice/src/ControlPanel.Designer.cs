namespace SOLRIFEN.Office
{
    partial class ControlPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this._rad_other = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._rad_outlook = new SOLRIFEN.Components.Toolkit.KryptonRadioButton();
            this._btn_go = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._btn_close = new SOLRIFEN.Components.Toolkit.KryptonButton();
            this._lbl_title = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._rad_other);
            this.panel1.Controls.Add(this._rad_outlook);
            this.panel1.Location = new System.Drawing.Point(5, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 67);
            this.panel1.TabIndex = 0;
            // 
            // _rad_other
            // 
            this._rad_other.Enabled = false;
            this._rad_other.Location = new System.Drawing.Point(13, 38);
            this._rad_other.Name = "_rad_other";
            this._rad_other.Size = new System.Drawing.Size(52, 19);
            this._rad_other.TabIndex = 1;
            this._rad_other.Values.Text = "Other";
            // 
            // _rad_outlook
            // 
            this._rad_outlook.Checked = true;
            this._rad_outlook.Location = new System.Drawing.Point(13, 12);
            this._rad_outlook.Name = "_rad_outlook";
            this._rad_outlook.Size = new System.Drawing.Size(96, 19);
            this._rad_outlook.TabIndex = 0;
            this._rad_outlook.Values.Text = "Mail (Outlook)";
            // 
            // _btn_go
            // 
            this._btn_go.Location = new System.Drawing.Point(126, 104);
            this._btn_go.Name = "_btn_go";
            this._btn_go.Size = new System.Drawing.Size(114, 35);
            this._btn_go.TabIndex = 1;
            this._btn_go.Values.Text = "GO >>>";
            this._btn_go.Click += new System.EventHandler(this._btn_go_Click);
            // 
            // _btn_close
            // 
            this._btn_close.Location = new System.Drawing.Point(5, 104);
            this._btn_close.Name = "_btn_close";
            this._btn_close.Size = new System.Drawing.Size(115, 35);
            this._btn_close.TabIndex = 2;
            this._btn_close.Values.Text = "Close";
            this._btn_close.Click += new System.EventHandler(this._btn_close_Click);
            // 
            // _lbl_title
            // 
            this._lbl_title.BackColor = System.Drawing.Color.Green;
            this._lbl_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lbl_title.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbl_title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._lbl_title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_title.ForeColor = System.Drawing.Color.White;
            this._lbl_title.Location = new System.Drawing.Point(0, 0);
            this._lbl_title.Name = "_lbl_title";
            this._lbl_title.Size = new System.Drawing.Size(244, 28);
            this._lbl_title.TabIndex = 3;
            this._lbl_title.Text = "CONTROL PANEL";
            this._lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(244, 142);
            this.Controls.Add(this._lbl_title);
            this.Controls.Add(this._btn_close);
            this.Controls.Add(this._btn_go);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControlPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control Panel";
            this.Load += new System.EventHandler(this.ControlPanel_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_go;
        private SOLRIFEN.Components.Toolkit.KryptonButton _btn_close;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_other;
        private SOLRIFEN.Components.Toolkit.KryptonRadioButton _rad_outlook;
        private System.Windows.Forms.Label _lbl_title;
    }
}
