/*
 * Starts the barcode application on a single-threaded apartment thread with visual styles enabled,
 * starts the program's session (data source, data host, login) and runs the BarcodeUI form on it
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace SOLRIFEN.Barcode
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
            Application.SetCompatibleTextRenderingDefault(false);            
            if (Session.Start() != null)
                Application.Run(new Forms.BarcodeUI { UISideFunctions = Session.Current });
        }
    }
}
