// Stand-in for the outside WinForms component suite (not the real library).
// Event data of KryptonNavigator.CloseAction; a handler may change Action.
using System;

namespace SOLRIFEN.Components.Navigator
{
    public class CloseActionEventArgs : EventArgs
    {
        public CloseActionEventArgs(KryptonPage item, int index, CloseButtonAction action)
        {
            Item = item;
            Index = index;
            Action = action;
        }

        public KryptonPage Item { get; }
        public int Index { get; }
        public CloseButtonAction Action { get; set; }
    }
}
