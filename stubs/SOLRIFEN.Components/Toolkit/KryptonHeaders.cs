// Stand-in for the outside WinForms component suite (not the real library).
// Header bar and header group. KryptonHeader is a Label showing Values.Heading/Image and hosting
// its ButtonSpecs; KryptonHeaderGroup is a Panel with a primary header on top, a secondary header
// at the bottom and a content Panel in between.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRIFEN.Components.Toolkit
{
    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            Values = new HeaderValues(this);
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this);
        }

        public HeaderValues Values { get; }
        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public HeaderStyle HeaderStyle { get; set; }
        private VisualOrientation _orientation;

        /// <summary>Orientation of the header; decides on which edges its button specs sit.</summary>
        public VisualOrientation Orientation
        {
            get { return _orientation; }
            set
            {
                _orientation = value;
                foreach (ButtonSpecAny spec in ButtonSpecs) spec.UpdateView();
            }
        }

        public PaletteBorderState StateCommon { get; } = new PaletteBorderState();
    }

    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly Label _primary;
        private readonly Label _secondary;

        public KryptonHeaderGroup()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            _primary = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
            _secondary = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
            // The fill panel is added first so it is laid out after both headers.
            Controls.Add(Panel);
            Controls.Add(_primary);
            Controls.Add(_secondary);
            ValuesPrimary = new HeaderValues(_primary);
            ValuesSecondary = new HeaderValues(_secondary);
        }

        /// <summary>The content area; callers add their controls here.</summary>
        public KryptonPanel Panel { get; }

        public HeaderValues ValuesPrimary { get; }
        public HeaderValues ValuesSecondary { get; }
        public HeaderStyle HeaderStylePrimary { get; set; }

        private bool _primaryVisible = true;
        private bool _secondaryVisible = true;

        public bool HeaderVisiblePrimary
        {
            get { return _primaryVisible; }
            set { _primaryVisible = value; _primary.Visible = value; }
        }

        public bool HeaderVisibleSecondary
        {
            get { return _secondaryVisible; }
            set { _secondaryVisible = value; _secondary.Visible = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
