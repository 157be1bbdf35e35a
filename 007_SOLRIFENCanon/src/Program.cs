/*
 * Enables visual styles and GDI-based text rendering, which must come before any window exists,
 * then runs a P150Manager form as the main window.
 */
using System;
using System.Windows.Forms;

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
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new P150Manager());
        }
    }
}
