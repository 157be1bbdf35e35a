/*
 * The document workspace's command surface: scanning and handling scanned files, tray refresh,
 * editing commands, saving to a file or cabinet, printing, sharing, forwarding and mail, plus
 * events for tray refresh and processed scan files.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("EDF68F35-3CCB-4E3C-9B49-31441B16E53D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IWorkspace
	{
		void DeleteScanedFile(string filename);
		event NotifyTrayRefeshEventHandler NotifyIntrayRefresh;
		event NotifyScanFileProcessedEventHandler NotifyScanFileProcessed;
		void OpenScanedFile(string filename);
		void PrintImages();
		void RefreshTrays();
		/// <summary>
		/// Read-only here, unlike the settable one on ISingleDocumentForm.
		/// </summary>
		SlimDocument SlimDocument { get; }
		void UpdateSettings();
		void Scan();
		bool SetScanWithUI(bool set);
		void Share();
		void Forward();
		void SaveDocument();
		void SendToIntray();
		void OpenFile();
		void SaveToFile();
		void SaveToCabinet(Shared.ICabinet cabinet);
		void Print();
		void Cut();
		void Copy();
		void Paste();
		void Undo();
		void Redo();
		void PerformAnnotation(string annotation);
		void Mail();
	}
}
