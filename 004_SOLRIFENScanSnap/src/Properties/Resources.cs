/*
 * Stands in for the part's designer-made resources: the ScanSnap icon (a blank placeholder) and
 * Tables, the XML form of the Collection<SOLRIFENTable> that the __SCN_Settings table is made from.
 */
using System.Drawing;
using System.IO;

namespace SOLRIFEN.ScanSnap.Properties
{
    internal static class Resources
    {
        internal static Icon ScanSnap
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }

        internal static string Tables
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("SOLRIFEN.ScanSnap.Properties.Tables.xml"))
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
