/*
 * The header band at the top of the program's forms: a title, a sub-title and an icon over a
 * two-colour gradient.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SOLRIFEN.Components
{
    public class HeaderPanel : Panel
    {
        public enum Theme
        {
            Dark,
            Bright
        }

        private string _title = string.Empty;
        private string _subtitle = string.Empty;
        private Icon _icon;

        public HeaderPanel()
        {
            DoubleBuffered = true;
            GradientColorOne = Color.Green;
            GradientColorTwo = Color.White;
        }

        public HeaderPanel(IContainer container) : this()
        {
            container.Add(this);
        }

        public string Title { get { return _title; } set { _title = value; Invalidate(); } }
        public string SubTitle { get { return _subtitle; } set { _subtitle = value; Invalidate(); } }
        public Icon Icon { get { return _icon; } set { _icon = value; Invalidate(); } }
        public Color GradientColorOne { get; set; }
        public Color GradientColorTwo { get; set; }
        public Theme DisplayTheme { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width > 0 && Height > 0)
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, GradientColorOne, GradientColorTwo, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            int left = 8;
            if (_icon != null)
            {
                e.Graphics.DrawIcon(_icon, new Rectangle(left, 8, 32, 32));
                left += 40;
            }
            Color text = DisplayTheme == Theme.Bright ? Color.Black : ForeColor;
            using (Font bold = new Font(Font.FontFamily, 11f, FontStyle.Bold))
            using (Brush brush = new SolidBrush(text))
            {
                e.Graphics.DrawString(_title, bold, brush, left, 6);
                e.Graphics.DrawString(_subtitle, Font, brush, left, 28);
            }
            base.OnPaint(e);
        }
    }
}
