// Stand-in for the outside WinForms component suite (not the real library).
// Small "Values" and "State" holder objects that the designer code sets on the controls, e.g.
// label.Values.Text = "...", header.StateCommon.Border.DrawBorders = ...
using System.Drawing;
using System.Windows.Forms;

namespace SOLRIFEN.Components.Toolkit
{
    /// <summary>Text/ExtraText/Image of a label-like or button-like control. Text and Image are
    /// forwarded to the owning control; ExtraText is only kept.</summary>
    public class LabelValues
    {
        private readonly Control _owner;
        private Image _image;

        public LabelValues(Control owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public string ExtraText { get; set; }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (_owner is Label label) label.Image = value;
                else if (_owner is ButtonBase button) button.Image = value;
            }
        }
    }

    /// <summary>Values of a button: the label values plus the per-state images.</summary>
    public class ButtonValues : LabelValues
    {
        public ButtonValues(Control owner) : base(owner)
        {
        }

        public ButtonImageStates ImageStates { get; } = new ButtonImageStates();
    }

    public class ButtonImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Heading/Description/Image of a header. Heading and Image are shown by the target
    /// label when there is one; Description is only kept.</summary>
    public class HeaderValues
    {
        private readonly Label _target;
        private string _heading;
        private Image _image;

        public HeaderValues(Label target)
        {
            _target = target;
        }

        public string Heading
        {
            get { return _target != null ? _target.Text : _heading; }
            set
            {
                _heading = value;
                if (_target != null) _target.Text = value;
            }
        }

        public string Description { get; set; }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (_target != null) _target.Image = value;
            }
        }
    }

    /// <summary>Palette state with a border part (StateCommon / StateActive).</summary>
    public class PaletteBorderState
    {
        public PaletteBorder Border { get; } = new PaletteBorder();
    }

    public class PaletteBorder
    {
        public PaletteDrawBorders DrawBorders { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }
}
