/*
 * A viewer's request to step to the next or the previous row of the list it was opened from.
 */
using System;
using System.Windows.Forms;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Office
{
    internal delegate void NextOrPreviousEventHandler(object sender, NextOrPreviousEventArgs e);

    internal class NextOrPreviousEventArgs : EventArgs
    {
        public NextOrPreviousEventArgs(ListViewItem listViewItem, MoveType moveType)
        {
            ListViewItem = listViewItem;
            MoveType = moveType;
        }

        public ListViewItem ListViewItem { get; private set; }
        public MoveType MoveType { get; private set; }
    }
}
