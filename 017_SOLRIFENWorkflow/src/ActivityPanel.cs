/*
 * Windows Forms control whose painting and disposal are left to the base control, apart from
 * releasing its designer container.
 */
using System.Windows.Forms;

namespace SOLRIFEN.Workflow
{
    /// <summary>
    /// User Control for Workflow Activity
    /// </summary>
    public partial class ActivityPanel : Control
    {
        #region constructor[s]

        /// <summary>
        /// Initializes a new instance of the ActivityPanel class
        /// </summary>
        public ActivityPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region method[s]

        /// <summary>
        /// Fires OnPaint Event
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Calling the base keeps the Paint event raised for subscribers; nothing else is
            // drawn.
            base.OnPaint(pe);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is null only if construction
            // stopped before that call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
