/*
 * Lets components reach a search form's search, clear and cancel buttons, its cabinet, status
 * strip and controls panel. Unlike the save form, it carries no document.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("E469C818-3973-496E-ACC2-74A475FE4AF0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISeachForm
    {
        Control SearchXButton { get; }
        Control ClearXButton { get; }
        Control CancelXButton { get; }
        ICabinet Cabinet { get; }
        StatusStrip StatusStrip { get; }
        Control ControlsPanel { get; }
    }
}
