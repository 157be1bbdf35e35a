/*
 * Stand-in for the Acrobat-based PDF viewer control (SOLRIFEN.Pdf.Viewing.PdfAcroViewer), whose
 * Acrobat host cannot run here. 002's Record calls LoadFile with the PDF its page holds; this plain
 * control then shows that file's name.
 */
using System.IO;
using System.Windows.Forms;

namespace SOLRIFEN.Pdf.Viewing
{
    public class PdfAcroViewer : Label
    {
        public PdfAcroViewer()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        public void LoadFile(string path)
        {
            Text = "PDF file: " + Path.GetFileName(path);
        }
    }
}
