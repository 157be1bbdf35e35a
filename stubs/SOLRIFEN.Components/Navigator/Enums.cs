// Stand-in for the outside WinForms component suite (not the real library).
// Navigator enumerations; only the members the program's code names are declared.
namespace SOLRIFEN.Components.Navigator
{
    public enum NavigatorMode
    {
        BarTabGroup,
        BarRibbonTabGroup,
        Panel
    }

    public enum ButtonDisplay
    {
        Logic,
        Hide
    }

    public enum ButtonDisplayLogic
    {
        None,
        NextPrevious
    }

    public enum CloseButtonAction
    {
        None,
        RemovePageAndDispose
    }

    public enum ContextButtonAction
    {
        SelectPage
    }

    public enum DirectionButtonAction
    {
        ModeAppropriateAction
    }

    public enum MapKryptonPageImage
    {
        Small
    }

    public enum MapKryptonPageText
    {
        None,
        TextTitle
    }

    public enum BarItemSizing
    {
        SameHeight
    }
}
