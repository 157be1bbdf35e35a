/*
 * The program's own page: a navigator page with its own tool strip, used for record, viewer and
 * attachment pages.
 */
using System.Windows.Forms;
using SOLRIFEN.Components.Navigator;

namespace SOLRIFEN.Shared
{
    public class KryptonPageEx : KryptonPage
    {
        public KryptonPageEx()
        {
            ToolStrip = new ToolStrip();
            Controls.Add(ToolStrip);
        }

        public ToolStrip ToolStrip { get; private set; }
        /// <summary>The page's main control (a result list, a viewer).</summary>
        public Control Viewer { get; set; }
    }
}
