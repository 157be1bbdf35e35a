/*
 * Enables visual styles and GDI-based text rendering, which must come before any window exists,
 * then runs Info, which hands the scanned files passed on the command line on to the program, or
 * else starts the product's session and runs a P150Manager form on it as the main window.
 */
using System;
using System.Windows.Forms;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Canon
{
    static class Program
    {
        /// <summary>
        /// Relative to the startup folder; Info combines it with Application.StartupPath to read
        /// its inbox folder list.
        /// </summary>
        public static readonly string PATH = @"Config\PATHS.MGF";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
                Application.Run(new Info(args));
            else
            {
                DMSUIFunctionalities session = Session.Start();
                if (session != null)
                    Application.Run(new P150Manager { UISideFunctions = session, HostStartupPath = Application.StartupPath });
            }
        }
    }
}
