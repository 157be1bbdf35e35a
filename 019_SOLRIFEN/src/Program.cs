/*
 * SOLRIFEN.exe: starts the session (data source, data host, system tables, login) and runs the
 * main window with the plug-ins of the program's folder.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyTitle("SOLRIFEN")]

namespace SOLRIFEN
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in a handler is shown and the program goes on, as the .NET Framework's own dialog does.
            Application.ThreadException += (sender, e) => SOLRIFENMessage.ShowMessage(e.Exception.Message, "", ProductSettings.ProductName, MessageResponseType.OK, SOLRIFENMessageBoxIcon.Error);
            DMSUIFunctionalities ui = Session.Start();
            if (ui != null)
                Application.Run(new MainWindow(ui));
        }
    }
}
