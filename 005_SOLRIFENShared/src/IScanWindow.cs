/*
 * Scan window contract with events for image acquired, opened, region selected, annotated and
 * deleted, all typed GenericObjectStatusEventHandler. It also exposes the scan split button and
 * scan menu item so components can extend them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("0719452A-E9D3-47C9-A426-0A488B8A5AFE"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IScanWindow
    {
        event GenericObjectStatusEventHandler ImageAcquired;
        event GenericObjectStatusEventHandler ImageOpened;
        event GenericObjectStatusEventHandler ImageRegionSelected;
        event GenericObjectStatusEventHandler ImageAnnotated;
        event GenericObjectStatusEventHandler ImageDelete;
        ToolStripSplitButton ScanButton { get; }
        ToolStripMenuItem ScanMenu { get; }
    }
}
