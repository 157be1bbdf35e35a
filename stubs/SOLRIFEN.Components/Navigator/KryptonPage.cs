// Stand-in for the outside WinForms component suite (not the real library).
// A navigator page: a Panel with the page properties the designer code sets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRIFEN.Components.Navigator
{
    public class KryptonPage : Panel, ISupportInitialize
    {
        /// <summary>The navigator whose Pages collection holds this page.</summary>
        internal KryptonNavigator Navigator { get; set; }

        public string TextTitle { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public Size AutoHiddenSlideSize { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Navigator?.RefreshBar();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
