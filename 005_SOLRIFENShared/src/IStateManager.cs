/*
 * Coordinates application-wide state: status forms, database login and logout, coded messages,
 * header panel setup and application shutdown.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("E86192B8-2CEA-4C17-81F5-C5747F448B60")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IStateManager
    {
        /// <summary>
        /// ShowStatus returns the Form it opened; pass that same Form to CloseStatus to dismiss it.
        /// </summary>
        Form ShowStatus(string message, Form owner);
        Form ShowStatus(string message);
        void CloseStatus(Form status);
        int LoggedInIndex { get; }
        bool LogInToDB(ref bool loggedin);
        void LogOutOfDB(int i);
        bool ShowMessage(string msgcode);
        bool ShowTitlePanel { get; }
        void TerminateApplication();
        void SetupHeaderPanel(Form form, object _hdp_header);
    }
}
