/*
 * Lists the cabinets of a cabinet manager in a list view, each item tagged with its ICabinet, with
 * a view switch beside it.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Components.Components
{
    public class CabinetLister : UserControl
    {
        public CabinetLister()
        {
            ListView = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true };
            ListView.Columns.Add("Cabinet", 200);
            ViewSwitch = new ViewSwitch { Dock = DockStyle.Top, ListView = ListView };
            Controls.Add(ListView);
            Controls.Add(ViewSwitch);
        }

        public ListView ListView { get; private set; }
        public ViewSwitch ViewSwitch { get; private set; }
        public ICabinetManager CabinetManager { get; set; }
        public Collection<ICabinet> Cabinets { get; set; }

        /// <summary>Reads the cabinets from the manager (or the ones given) into the list.</summary>
        public void LoadCabinets()
        {
            if (CabinetManager != null)
                Cabinets = CabinetManager.GetAll(false);
            ListView.Items.Clear();
            if (Cabinets == null)
                return;
            foreach (ICabinet cabinet in Cabinets)
                ListView.Items.Add(new ListViewItem(cabinet.DisplayName) { Tag = cabinet, ImageIndex = 0 });
        }
    }
}
