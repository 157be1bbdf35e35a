/*
 * Process entry point that sets Windows Forms rendering defaults for the application.
 */
using System;
using System.Windows.Forms;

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
        }
    }
}
