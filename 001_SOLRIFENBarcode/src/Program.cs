/*
 * Starts the barcode application on a single-threaded apartment thread with visual styles enabled
 * and runs the BarcodeUI form until it closes.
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
            Application.Run(new Forms.BarcodeUI());
        }
    }
}
