namespace SOLRIFEN.Updater
{
    partial class Updater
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbl_pleasewait = new System.Windows.Forms.Label();
            this._lbl_status = new System.Windows.Forms.Label();
            this._pb_progress = new System.Windows.Forms.ProgressBar();
            this._lbl_changes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _lbl_pleasewait
            // 
            this._lbl_pleasewait.BackColor = System.Drawing.Color.Transparent;
            this._lbl_pleasewait.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_pleasewait.ForeColor = System.Drawing.Color.Navy;
            this._lbl_pleasewait.Location = new System.Drawing.Point(12, 129);
            this._lbl_pleasewait.Name = "_lbl_pleasewait";
            this._lbl_pleasewait.Size = new System.Drawing.Size(256, 20);
            this._lbl_pleasewait.TabIndex = 0;
            this._lbl_pleasewait.Text = "Please Wait...";
            this._lbl_pleasewait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lbl_pleasewait.UseWaitCursor = true;
            // 
            // _lbl_status
            // 
            this._lbl_status.BackColor = System.Drawing.Color.Transparent;
            this._lbl_status.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_status.ForeColor = System.Drawing.Color.Navy;
            this._lbl_status.Location = new System.Drawing.Point(7, 149);
            this._lbl_status.Name = "_lbl_status";
            this._lbl_status.Size = new System.Drawing.Size(263, 51);
            this._lbl_status.TabIndex = 1;
            this._lbl_status.Text = "Downloading  Update Files";
            this._lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lbl_status.UseWaitCursor = true;
            // 
            // _pb_progress
            // 
            this._pb_progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pb_progress.Location = new System.Drawing.Point(0, 199);
            this._pb_progress.Name = "_pb_progress";
            this._pb_progress.Size = new System.Drawing.Size(282, 10);
            this._pb_progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this._pb_progress.TabIndex = 2;
            this._pb_progress.UseWaitCursor = true;
            // 
            // _lbl_changes
            // 
            this._lbl_changes.BackColor = System.Drawing.Color.Transparent;
            this._lbl_changes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbl_changes.ForeColor = System.Drawing.Color.Navy;
            this._lbl_changes.Location = new System.Drawing.Point(14, 9);
            this._lbl_changes.Name = "_lbl_changes";
            this._lbl_changes.Size = new System.Drawing.Size(256, 24);
            this._lbl_changes.TabIndex = 3;
            this._lbl_changes.Text = "Updating Your  Mangofile";
            this._lbl_changes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lbl_changes.UseWaitCursor = true;
            // 
            // Updater
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BackgroundImage = global::SOLRIFEN.Updater.Properties.Resources.__splash_c;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(282, 209);
            this.ControlBox = false;
            this.Controls.Add(this._lbl_changes);
            this.Controls.Add(this._pb_progress);
            this.Controls.Add(this._lbl_status);
            this.Controls.Add(this._lbl_pleasewait);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Updater";
            this.Opacity = 0.85;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.Updater_Load);
            this.Shown += new System.EventHandler(this.Updater_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _lbl_pleasewait;
        private System.Windows.Forms.Label _lbl_status;
        private System.Windows.Forms.ProgressBar _pb_progress;
        private System.Windows.Forms.Label _lbl_changes;

    }
}
