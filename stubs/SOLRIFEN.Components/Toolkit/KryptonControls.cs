// Stand-in for the outside WinForms component suite (not the real library).
// Form, panel, label, link label, button, check box and radio button, each a thin subclass of
// the standard WinForms control with the extra members the program's code sets.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SOLRIFEN.Components.Toolkit
{
    public class KryptonForm : Form
    {
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        private KryptonLinkBehavior _linkBehavior;

        public KryptonLinkLabel()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        /// <summary>Raised when the link is clicked (plain EventHandler, as the callers expect).</summary>
        public new event EventHandler LinkClicked;

        public LabelValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }

        public new KryptonLinkBehavior LinkBehavior
        {
            get { return _linkBehavior; }
            set
            {
                _linkBehavior = value;
                switch (value)
                {
                    case KryptonLinkBehavior.HoverUnderline: base.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline; break;
                    case KryptonLinkBehavior.NeverUnderline: base.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline; break;
                    case KryptonLinkBehavior.SystemDefault: base.LinkBehavior = System.Windows.Forms.LinkBehavior.SystemDefault; break;
                    default: base.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline; break;
                }
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            LinkClicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }
}
