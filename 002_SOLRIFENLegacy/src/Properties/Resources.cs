/*
 * Stands in for the part's designer-made resources: the legacy icon (a blank placeholder) and
 * Tables, the XML form of the Collection<SOLRIFENTable> that the legacy map table is made from.
 */
using System.Drawing;
using System.IO;

namespace SOLRIFEN.Legacy.Properties
{
    internal static class Resources
    {
        internal static Icon legacy
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }

        internal static string Tables
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("SOLRIFEN.Legacy.Properties.Tables.xml"))
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
