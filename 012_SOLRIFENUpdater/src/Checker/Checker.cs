/*
 * Says whether an update is available. Once shown, an UpdateManager fetches info.mgu from
 * ProductSettings.ProductUpdateURL and compares its version with SOLRIFEN.exe's; the window then
 * lists what the check found (versions, title and description, or the fault). Update starts this
 * program in update mode, and with closeOnUpdate the checker then closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SOLRIFEN.Shared;
using SOLRIFEN.Network;

namespace SOLRIFEN.Updater.Checker
{
    public class Checker : Form
    {
        private readonly bool _close_on_update;
        private Label _lbl_heading;
        private Label _lbl_info;
        private Button _btn_update;
        private Button _btn_close;

        public Checker(bool closeOnUpdate)
        {
            _close_on_update = closeOnUpdate;
            ProductSettings.Initialize();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            _lbl_heading = new Label { Name = "_lbl_heading", Text = "Checking For Updates...", Location = new Point(12, 9), Size = new Size(356, 24), BackColor = Color.Transparent, ForeColor = Color.Navy, Font = new Font("Segoe UI", 11.25F, FontStyle.Bold) };
            _lbl_info = new Label { Name = "_lbl_info", Location = new Point(12, 40), Size = new Size(356, 120), BackColor = Color.Transparent, ForeColor = Color.Navy, Font = new Font("Segoe UI", 9F) };
            _btn_update = new Button { Name = "_btn_update", Text = "Update", Location = new Point(212, 168), Size = new Size(75, 25), Enabled = false };
            _btn_close = new Button { Name = "_btn_close", Text = "Close", Location = new Point(293, 168), Size = new Size(75, 25) };
            _btn_update.Click += new EventHandler(_btn_update_Click);
            _btn_close.Click += delegate { Close(); };

            BackColor = Color.FromArgb(192, 255, 192);
            BackgroundImage = Properties.Resources.__splash_g;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(380, 205);
            Controls.AddRange(new Control[] { _lbl_heading, _lbl_info, _btn_update, _btn_close });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = ProductSettings.ProductName + " Update";
            Shown += new EventHandler(Checker_Shown);
        }

        private void Checker_Shown(object sender, EventArgs e)
        {
            // Paints the window before the check blocks the thread.
            Application.DoEvents();
            UpdateManager _manager = new UpdateManager();
            bool available = _manager.UpdateAvailable;

            _lbl_heading.Text = available ? "An Update Is Available" : "No Update Available";
            _lbl_info.Text = string.Join(Environment.NewLine, _manager.Status.ExtraInfo.Select(i => i.Key + ": " + i.Value));
            _btn_update.Enabled = available;
        }

        private void _btn_update_Click(object sender, EventArgs e)
        {
            Process.Start(Application.ExecutablePath, "update");
            if (_close_on_update)
                Close();
        }
    }
}
