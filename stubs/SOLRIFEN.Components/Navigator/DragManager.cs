// Stand-in for the outside WinForms component suite (not the real library).
// Page drag-and-drop coordination between navigators. The stand-in only keeps the registrations;
// it does not implement dragging pages.
using System.Collections.ObjectModel;

namespace SOLRIFEN.Components.Navigator
{
    /// <summary>A control that can receive dragged pages.</summary>
    public interface IDragTargetProvider
    {
    }

    /// <summary>Receives notifications about pages being dragged.</summary>
    public interface IDragPageNotify
    {
    }

    public class DragManager : IDragPageNotify
    {
        public Collection<IDragTargetProvider> DragTargetProviders { get; } = new Collection<IDragTargetProvider>();
    }
}
