/*
 * Lets components reach a search result form. It exposes its ListView, cabinet, selected
 * SlimDocument and status strip, the tool strip with its delete, edit, open and in-tab buttons,
 * and a context menu.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("8A634DCF-F2AA-4A8E-AAD2-026133413055"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISearchResultForm
    {
        ListView ListView { get; }
        ToolStrip ToolStrip { get; }
        ToolStripButton DeleteToolButton { get; }
        ToolStripButton EditToolButton { get; }
        ToolStripButton OpenToolButton { get; }
        ToolStripButton OpenInTabToolButton { get; }
        ToolStripButton MailInTabToolButton { get; }
        ToolStripButton PrintInTabToolButton { get; }
        ToolStripButton ReminderInTabToolButton { get; }
        ToolStripButton RefreshInTabToolButton { get; }
        ToolStripButton SetInTabToolButton { get; }
        /// <summary>
        /// This property is a ContextMenuStrip, while the menu items below are the older MenuItem
        /// type. MenuItem is not a ToolStripItem, so those items cannot belong to this strip.
        /// </summary>
        ContextMenuStrip ContextMenu { get; }
        MenuItem OpenMenuItem { get; }
        MenuItem OpenInTabMenuItem { get; }
        MenuItem EditMenuItem { get; }
        MenuItem DeleteMenuItem { get; }
        MenuItem MailMenuItem { get; }
        MenuItem PrintMenuItem { get; }
        MenuItem ReminderMenuItem { get; }
        MenuItem RefreshMenuItem { get; }
        MenuItem SetMenuItem { get; }
        ICabinet Cabinet { get; }
        SlimDocument SelectedDocument { get; }
        StatusStrip StatusStrip { get; }
    }
}
