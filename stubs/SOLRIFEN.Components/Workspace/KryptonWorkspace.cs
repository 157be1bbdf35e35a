// Stand-in for the outside WinForms component suite (not the real library).
// Workspace layout elements: a cell is a navigator of pages, a sequence only carries its name.
using System.ComponentModel;
using SOLRIFEN.Components.Navigator;

namespace SOLRIFEN.Components.Workspace
{
    public class KryptonWorkspaceCell : KryptonNavigator
    {
        public bool AllowPageDrag { get; set; }
        public bool AllowTabFocus { get; set; }
        public string UniqueName { get; set; }
    }

    public class KryptonWorkspaceSequence : Component
    {
        public string UniqueName { get; set; }
    }
}
