/*
 * A small drop-down that switches the view of the list view it is given.
 */
using System;
using System.Windows.Forms;

namespace SOLRIFEN.Components
{
    public class ViewSwitch : ComboBox
    {
        public enum SwitchView
        {
            All,
            Details,
            List,
            SmallIcon,
            LargeIcon,
            Tile
        }

        private SwitchView _view = SwitchView.All;

        public ViewSwitch()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (View view in Enum.GetValues(typeof(View)))
                Items.Add(view);
        }

        public ListView ListView { get; set; }

        /// <summary>The views offered: All offers every view, any other offers and sets only that one.</summary>
        public SwitchView ShowView
        {
            get { return _view; }
            set
            {
                _view = value;
                Items.Clear();
                foreach (View view in Enum.GetValues(typeof(View)))
                    if (value == SwitchView.All || view.ToString() == value.ToString())
                        Items.Add(view);
                if (Items.Count > 0)
                    SelectedIndex = 0;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (ListView != null && SelectedItem is View)
                ListView.View = (View)SelectedItem;
            base.OnSelectedIndexChanged(e);
        }
    }
}
