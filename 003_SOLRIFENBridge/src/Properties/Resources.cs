/*
 * Stands in for the part's designer-made resources: the bridge icon (a blank placeholder) and
 * Tables, the XML form of the Collection<SOLRIFENTable> that the iBridge tables are made from.
 */
using System.Drawing;
using System.IO;

namespace SOLRIFEN.Bridge.Properties
{
    internal static class Resources
    {
        internal static Icon bridge
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }

        internal static string Tables
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("SOLRIFEN.Bridge.Properties.Tables.xml"))
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
