/*
 * Extends the tool-strip main window with its ribbon. It also sets and resets a named context per
 * PageType and registers window menus for a page.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SOLRIFEN.Components.Ribbon;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("D535917B-BCF6-4F4A-8B71-76472B7E6432"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMDIWithRibbon : IMDIWithToolStrip
    {
        KryptonRibbon Ribbon { get; }
        void SetContext(string context, PageType pageType);
        void ResetContext(PageType pageType);
        void RegisterWindowMenus(KryptonPageEx page);  
    }
}
