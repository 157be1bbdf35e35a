/*
 * Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which
 * cannot run here. 002's Record sets URL to the media file its page holds; this plain control
 * then shows that file's name.
 */
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Label
    {
        private string _url;

        public AxWindowsMediaPlayer()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        public string URL
        {
            get { return _url; }
            set
            {
                _url = value;
                Text = "Media file: " + Path.GetFileName(value);
            }
        }
    }
}
