// Stand-in for the outside WinForms component suite (not the real library).
// Event data and handler for changes to a typed collection (e.g. a navigator's Pages).
using System;

namespace SOLRIFEN.Components.Toolkit
{
    public class TypedCollectionEventArgs<T> : EventArgs
    {
        public TypedCollectionEventArgs(T item, int index)
        {
            Item = item;
            Index = index;
        }

        public T Item { get; }
        public int Index { get; }
    }

    public delegate void TypedHandler<T>(object sender, TypedCollectionEventArgs<T> e);
}
