/*
 * Starts the updater window. The first argument, compared case-insensitively, picks an Updater
 * form in download, force or patch mode, and an unknown word opens no window. With no arguments
 * the update checker runs instead, with true passed to its constructor.
 */
using System;
using System.Windows.Forms;

namespace SOLRIFEN.Updater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length > 0)
            {
                if (args[0].ToLowerInvariant() == "update")
                    Application.Run(new Updater(UpdateAction.Download));
                if (args[0].ToLowerInvariant() == "force")
                    Application.Run(new Updater(UpdateAction.Force));
                if (args[0].ToLowerInvariant() == "patch")
                    Application.Run(new Updater(UpdateAction.Patch));
            }
            else
            {
                Application.Run(new Checker.Checker(true));                
            }
        }
    }
}
