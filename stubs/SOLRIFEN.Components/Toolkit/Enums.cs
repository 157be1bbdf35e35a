// Stand-in for the outside WinForms component suite (not the real library).
// Palette and style enumerations of the Toolkit namespace; only the members the program's code
// names are declared (plus a neutral first member where a default value is needed).
using System;

namespace SOLRIFEN.Components.Toolkit
{
    public enum PaletteMode
    {
        Global,
        Inherit,
        Custom
    }

    public enum LabelStyle
    {
        NormalControl,
        BoldPanel,
        ToolTip
    }

    public enum HeaderStyle
    {
        Primary,
        Secondary,
        Form
    }

    public enum ButtonStyle
    {
        Standalone,
        NavigatorStack,
        NavigatorInherit
    }

    public enum InputControlStyle
    {
        Standalone
    }

    public enum PaletteButtonStyle
    {
        Inherit,
        Standalone,
        InputControl,
        Form
    }

    public enum PaletteButtonSpecStyle
    {
        Generic,
        ArrowDown,
        ArrowRight,
        Close,
        DropDown,
        LogoAdd,
        NavigatorStack,
        Next,
        Tick
    }

    public enum PaletteButtonOrientation
    {
        Inherit,
        FixedTop,
        FixedBottom,
        FixedRight
    }

    /// <summary>Which edge of the owner a button spec sits on; Near is the leading edge,
    /// Far (and its vertical alias Bottom) the trailing one. The designer code combines them.</summary>
    [Flags]
    public enum PaletteRelativeEdgeAlign
    {
        Inherit = 0,
        Near = 1,
        Far = 2,
        Bottom = Far
    }

    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }

    public enum PaletteImageStyle
    {
        Inherit
    }

    public enum PaletteBackStyle
    {
        InputControlPanel
    }

    public enum SeparatorStyle
    {
        HighProfile
    }

    public enum VisualOrientation
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum TabStyle
    {
        LowProfile
    }

    public enum TabBorderStyle
    {
        RoundedEqualSmall
    }

    public enum KryptonLinkBehavior
    {
        AlwaysUnderline,
        HoverUnderline,
        NeverUnderline,
        SystemDefault
    }
}
