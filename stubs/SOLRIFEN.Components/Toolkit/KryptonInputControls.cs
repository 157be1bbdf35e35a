// Stand-in for the outside WinForms component suite (not the real library).
// Input and list controls, each a thin subclass of the standard WinForms control. The ones that
// carry ButtonSpecs are their own "contained" input control.
using System.ComponentModel;
using System.Windows.Forms;

namespace SOLRIFEN.Components.Toolkit
{
    public class KryptonTextBox : TextBox, IContainedInputControl
    {
        public KryptonTextBox()
        {
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this);
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }

        public Control ContainedControl => this;
    }

    public class KryptonMaskedTextBox : MaskedTextBox, IContainedInputControl
    {
        public KryptonMaskedTextBox()
        {
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this);
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }

        public Control ContainedControl => this;
    }

    public class KryptonComboBox : ComboBox, IContainedInputControl, ISupportInitialize
    {
        public KryptonComboBox()
        {
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this);
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle DropBackStyle { get; set; }
        public ButtonStyle DropButtonStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }

        public Control ContainedControl => this;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonDateTimePicker : DateTimePicker, IContainedInputControl
    {
        public KryptonDateTimePicker()
        {
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this);
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }

        public Control ContainedControl => this;
    }

    public class KryptonRichTextBox : RichTextBox
    {
        /// <summary>The inner rich text box (this control itself).</summary>
        public RichTextBox RichTextBox => this;
    }

    public class KryptonListBox : ListBox
    {
        public PaletteBorderState StateActive { get; } = new PaletteBorderState();
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
    }

    /// <summary>Split container whose Panel1/Panel2 are KryptonSplitterPanels, each filling the
    /// matching standard splitter panel.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel { Dock = DockStyle.Fill };
            Panel2 = new KryptonSplitterPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonSplitterPanel Panel1 { get; }
        public new KryptonSplitterPanel Panel2 { get; }
        public SeparatorStyle SeparatorStyle { get; set; }
    }

    public class KryptonSplitterPanel : KryptonPanel
    {
    }
}
