// Stand-in for the outside WinForms component suite (not the real library).
// The ribbon control; the program only refers to the type (IMDIWithRibbon.Ribbon).
using System.Windows.Forms;

namespace SOLRIFEN.Components.Ribbon
{
    public class KryptonRibbon : Control
    {
    }
}
