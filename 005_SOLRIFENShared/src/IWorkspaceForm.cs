/*
 * Joins the scan window, workspace and watch window contracts into one form and adds read access
 * to its KryptonPage panels, the three tray tree views and its save handler.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SOLRIFEN.Components.Navigator;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("9EF16888-D7D3-4C2C-8D16-2E394630C3B8")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IWorkspaceForm : IScanWindow, IWorkspace, IWatchWindow
	{
		KryptonPage BatchScanPanel { get; }
		KryptonPage ToolBar { get; }
		KryptonPage SearchWindow { get; }
		KryptonPage ThumbnailWindow { get; }
		KryptonPage TrayWindow { get; }
		KryptonPage CabinetWindow { get; }

		TreeView Intray { get; }
		TreeView SharedTray { get; }
		TreeView ForwardedTray { get; }
		EventHandler SaveEventHandler { get; }
	}
}
