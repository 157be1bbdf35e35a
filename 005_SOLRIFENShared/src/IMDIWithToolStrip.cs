/*
 * Gives components direct access to the main window's tool strip, status strip and menu strip. It
 * also exposes the top-level File, View, Tools, Modules, Windows and Help menu items, which are
 * all read-only references.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SOLRIFEN.Components.Ribbon;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("B9FDAC06-4B61-4C32-8658-ACD84C185320"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMDIWithToolStrip
    {
        ToolStrip ToolStrip { get; }
        StatusStrip StatusStrip { get; }
        MenuStrip MainMenu { get; }
        ToolStripMenuItem FileMenu { get; }
        ToolStripMenuItem ViewMenu { get; }
        ToolStripMenuItem ToolsMenu { get; }
        ToolStripMenuItem ModulesMenu { get; }
        ToolStripMenuItem WindowsMenu { get; }
        ToolStripMenuItem HelpMenu { get; }
    }
}
