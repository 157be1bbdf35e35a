/*
 * Stands in for the part's designer-made resources: the art is missing, so the icon and every
 * image are blank placeholders of toolbar size.
 */
using System.Drawing;

namespace SOLRIFEN.Syncronize.Properties
{
    internal static class Resources
    {
        internal static Icon syncro { get { return Icon.FromHandle(Blank.GetHicon()); } }
        internal static Bitmap syncronize { get { return Blank; } }
        internal static Bitmap online { get { return Blank; } }
        internal static Bitmap offline { get { return Blank; } }
        internal static Bitmap deletedoffline { get { return Blank; } }
        internal static Bitmap newonline { get { return Blank; } }
        internal static Bitmap go_online { get { return Blank; } }
        internal static Bitmap go_offline { get { return Blank; } }
        internal static Bitmap sync { get { return Blank; } }

        private static Bitmap Blank { get { return new Bitmap(16, 16); } }
    }
}
