/*
 * A status panel contract: set its header text and hosted Panel, start it with Run, end it with
 * Stop, and check IsShowing; both TimeOut flags are write-only.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SOLRIFEN.Components.Navigator;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("4D64812A-D833-4319-AB42-6A0AFAB8048D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface InformationPanel 
    {
        string HeaderText { set; }
        Panel PanelWindow { set; }
        bool IsShowing { get; }

        void Run();

        bool TimeOut { set; }
        bool TimeOutLimit { set; }
        void Stop();
    }
}
