// Stand-in for the outside WinForms component suite (not the real library).
// Context menu described by item components (items groups, items, headings, separators). When it
// is shown (by a KryptonDropButton) it is turned into a standard ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRIFEN.Components.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        internal abstract void AddTo(ToolStripItemCollection target);
    }

    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            if (items == null) return;
            foreach (KryptonContextMenuItemBase item in items) Add(item);
        }
    }

    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _strip;

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        public event CancelEventHandler Opening;

        internal void Show(Control owner, Point screenLocation, ToolStripDropDownDirection direction)
        {
            CancelEventArgs e = new CancelEventArgs();
            Opening?.Invoke(this, e);
            if (e.Cancel) return;

            _strip?.Dispose();
            _strip = new ContextMenuStrip();
            foreach (KryptonContextMenuItemBase item in Items) item.AddTo(_strip.Items);
            _strip.Show(screenLocation, direction);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _strip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A group of items; shown as its items, set apart by a separator.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        internal override void AddTo(ToolStripItemCollection target)
        {
            if (target.Count > 0 && Items.Count > 0) target.Add(new ToolStripSeparator());
            foreach (KryptonContextMenuItemBase item in Items) item.AddTo(target);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Checked { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        internal override void AddTo(ToolStripItemCollection target)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Text, Image) { Checked = Checked };
            item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            target.Add(item);
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public string ExtraText { get; set; }

        internal override void AddTo(ToolStripItemCollection target)
        {
            ToolStripLabel label = new ToolStripLabel(Text);
            label.Font = new Font(label.Font, FontStyle.Bold);
            target.Add(label);
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripSeparator());
        }
    }

    /// <summary>A button with a drop-down part at its right end: clicking the main part raises
    /// Click, clicking the drop-down part shows the KryptonContextMenu.</summary>
    public class KryptonDropButton : Button
    {
        private const int DropWidth = 18;

        public KryptonDropButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public VisualOrientation DropDownOrientation { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (KryptonContextMenu != null && PointToClient(Cursor.Position).X >= Width - DropWidth)
            {
                if (DropDownOrientation == VisualOrientation.Top)
                    KryptonContextMenu.Show(this, PointToScreen(Point.Empty), ToolStripDropDownDirection.AboveRight);
                else
                    KryptonContextMenu.Show(this, PointToScreen(new Point(0, Height)), ToolStripDropDownDirection.BelowRight);
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (KryptonContextMenu == null) return;
            int x = Width - DropWidth;
            int cy = Height / 2;
            using (Pen pen = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(pen, x, 4, x, Height - 5);
            Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            e.Graphics.FillPolygon(brush, new[]
            {
                new Point(x + 5, cy - 2), new Point(x + 13, cy - 2), new Point(x + 9, cy + 2)
            });
        }
    }
}
