/*
 * A thin etched separator line.
 */
using System.Windows.Forms;

namespace SOLRIFEN.Components
{
    public class EtchedLine : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawBorder3D(e.Graphics, 0, Height / 2 - 1, Width, 2, Border3DStyle.Etched, Border3DSide.Top);
            base.OnPaint(e);
        }
    }
}
