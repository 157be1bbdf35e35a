/*
 * Process entry point that sets Windows Forms rendering defaults and runs the workflow
 * configuration form in a session of the program.
 */
using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SOLRIFEN.Tests")]

namespace SOLRIFEN.Workflow
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the configuration form, as the sibling programs run theirs, with the session
            // (data source, host, tables, login) the start sets up.
            var session = SOLRIFEN.Session.Start();
            if (session != null)
                Application.Run(new Forms.Configuration { UISideFunctions = session });
        }
    }
}
