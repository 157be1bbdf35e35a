// Stand-in for the outside WinForms component suite (not the real library).
// Button specs: small extra buttons placed on the edge of a text box, combo box or header. Each
// spec added to a control's ButtonSpecs collection is shown as a plain flat Button docked inside
// the owning control; clicking it raises the spec's Click with the spec as sender.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRIFEN.Components.Toolkit
{
    /// <summary>A control that wraps an inner input control (the callers write to its Text).</summary>
    public interface IContainedInputControl
    {
        Control ContainedControl { get; }
    }

    public class ButtonSpec : Component
    {
        private string _text = string.Empty;
        private Image _image;
        private PaletteButtonSpecStyle _type;
        private bool _visible = true;
        private PaletteRelativeEdgeAlign _edge;
        private Button _view;

        public event EventHandler Click;

        /// <summary>The control whose ButtonSpecs collection holds this spec.</summary>
        public object Owner { get; internal set; }

        public object Tag { get; set; }
        public string UniqueName { get; set; }
        public string ExtraText { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipBody { get; set; }
        public LabelStyle ToolTipStyle { get; set; }
        public PaletteButtonStyle Style { get; set; }
        public PaletteButtonOrientation Orientation { get; set; }

        public PaletteRelativeEdgeAlign Edge
        {
            get { return _edge; }
            set { _edge = value; UpdateView(); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; UpdateView(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; UpdateView(); }
        }

        public PaletteButtonSpecStyle Type
        {
            get { return _type; }
            set { _type = value; UpdateView(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; UpdateView(); }
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void Attach(Control owner)
        {
            Owner = owner;
            if (owner == null) return;
            _view = new SpecButton
            {
                FlatStyle = FlatStyle.Flat,
                TabStop = false,
                Cursor = Cursors.Default,
                Size = new Size(20, 20)
            };
            _view.FlatAppearance.BorderSize = 0;
            _view.Click += (s, e) => OnClick(EventArgs.Empty);
            UpdateView();
            // Keep a combo box's own drop-down arrow uncovered.
            if (owner is ComboBox && owner.Padding.Right == 0)
                owner.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            owner.Controls.Add(_view);
        }

        internal void Detach()
        {
            if (_view != null)
            {
                _view.Parent?.Controls.Remove(_view);
                _view.Dispose();
                _view = null;
            }
            Owner = null;
        }

        internal void UpdateView()
        {
            if (_view == null) return;
            bool near = _edge == PaletteRelativeEdgeAlign.Near;
            KryptonHeader header = Owner as KryptonHeader;
            bool vertical = header != null
                && (header.Orientation == VisualOrientation.Left || header.Orientation == VisualOrientation.Right);
            _view.Dock = vertical ? (near ? DockStyle.Top : DockStyle.Bottom) : (near ? DockStyle.Left : DockStyle.Right);
            _view.Image = _image;
            _view.Text = _text.Length > 0 || _image != null ? _text : Glyph(_type);
            _view.Visible = _visible;
        }

        private static string Glyph(PaletteButtonSpecStyle type)
        {
            switch (type)
            {
                case PaletteButtonSpecStyle.ArrowDown:
                case PaletteButtonSpecStyle.DropDown: return "\u25BC";
                case PaletteButtonSpecStyle.ArrowRight:
                case PaletteButtonSpecStyle.Next: return "\u25BA";
                case PaletteButtonSpecStyle.Close: return "\u00D7";
                case PaletteButtonSpecStyle.Tick: return "\u2713";
                case PaletteButtonSpecStyle.LogoAdd: return "+";
                default: return "...";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Detach();
            base.Dispose(disposing);
        }
    }

    /// <summary>A flat button that draws its own frame and caption (Mono draws neither on a borderless flat button).</summary>
    internal sealed class SpecButton : Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (Image == null)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class ButtonSpecAny : ButtonSpec
    {
    }

    /// <summary>The ButtonSpecs collection of a control.</summary>
    public class ButtonSpecCollection<T> : Collection<T> where T : ButtonSpec
    {
        private readonly Control _owner;

        public ButtonSpecCollection(Control owner)
        {
            _owner = owner;
        }

        public void AddRange(T[] specs)
        {
            if (specs == null) return;
            foreach (T spec in specs) Add(spec);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item?.Attach(_owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index]?.Detach();
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            this[index]?.Detach();
            base.SetItem(index, item);
            item?.Attach(_owner);
        }

        protected override void ClearItems()
        {
            foreach (T spec in this) spec?.Detach();
            base.ClearItems();
        }
    }
}
