/*
 * SOLRIFEN.exe: starts the session (data source, data host, system tables, login) and runs the
 * main window with the plug-ins of the program's folder.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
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
            DMSUIFunctionalities ui = Session.Start();
            if (ui != null)
                Application.Run(new MainWindow(ui));
        }
    }
}
