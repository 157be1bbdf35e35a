/*
 * Lets components reach a save form. It exposes a replaceable SlimDocument, the save, cancel and
 * clear buttons, the cabinet, the status strip and the controls panel.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("3CC3BEB8-B61C-4FD2-A7A7-A595BE7364B4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISaveForm
    {
        SlimDocument SlimDocument { get; set; }
        Control SaveXButton { get; }
        Control CancelXButton { get; }
        Control ClearXButton { get; } 
        ICabinet Cabinet { get; }
        StatusStrip StatusStrip { get; }
        Control ControlsPanel { get; }
    }
}
