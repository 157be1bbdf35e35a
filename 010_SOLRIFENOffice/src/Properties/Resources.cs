/*
 * Stands in for the part's designer-made resources: the Email Manager's icons and the Outlook
 * folder images, each a blank placeholder.
 */
using System.Drawing;

namespace SOLRIFEN.Office.Properties
{
    internal static class Resources
    {
        private static Bitmap Blank { get { return new Bitmap(16, 16); } }

        internal static Bitmap icon { get { return Blank; } }
        internal static Icon Email { get { return Icon.FromHandle(Blank.GetHicon()); } }
        internal static Bitmap xment { get { return Blank; } }
        internal static Bitmap calendar { get { return Blank; } }
        internal static Bitmap conflict { get { return Blank; } }
        internal static Bitmap contacts { get { return Blank; } }
        internal static Bitmap deleted { get { return Blank; } }
        internal static Bitmap draft { get { return Blank; } }
        internal static Bitmap inbox { get { return Blank; } }
        internal static Bitmap journal { get { return Blank; } }
        internal static Bitmap junk { get { return Blank; } }
        internal static Bitmap notes { get { return Blank; } }
        internal static Bitmap outbox { get { return Blank; } }
        internal static Bitmap sent { get { return Blank; } }
        internal static Bitmap stop { get { return Blank; } }
        internal static Bitmap tasks { get { return Blank; } }
        internal static Bitmap todo { get { return Blank; } }
        internal static Bitmap rss { get { return Blank; } }
    }
}
