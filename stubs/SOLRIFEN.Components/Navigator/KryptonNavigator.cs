// Stand-in for the outside WinForms component suite (not the real library).
// A page navigator: a Panel holding KryptonPages in a content panel (only the selected page is
// visible) and, except in NavigatorMode.Panel, a tool strip acting as the tab bar with a close
// button for the selected page.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using SOLRIFEN.Components.Toolkit;

namespace SOLRIFEN.Components.Navigator
{
    public class KryptonNavigator : Panel, ISupportInitialize, IDragTargetProvider
    {
        private readonly Panel _content;
        private readonly ToolStrip _bar;
        private KryptonPage _selected;
        private NavigatorMode _mode;

        public KryptonNavigator()
        {
            _content = new Panel { Dock = DockStyle.Fill };
            _bar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
            // The content panel is added first so it is laid out after the bar.
            Controls.Add(_content);
            Controls.Add(_bar);

            Pages = new KryptonPageCollection(this);
            Bar = new NavigatorBar(this);
            Button = new NavigatorButton(this);
        }

        public event EventHandler SelectedPageChanged;
        public event EventHandler<CloseActionEventArgs> CloseAction;

        public KryptonPageCollection Pages { get; }
        public NavigatorBar Bar { get; }
        public NavigatorButton Button { get; }
        public NavigatorHeader Header { get; } = new NavigatorHeader();
        public NavigatorStateCommon StateCommon { get; } = new NavigatorStateCommon();
        public PaletteMode PaletteMode { get; set; }
        public IDragPageNotify DragPageNotify { get; set; }

        public NavigatorMode NavigatorMode
        {
            get { return _mode; }
            set { _mode = value; RefreshBar(); }
        }

        public KryptonPage SelectedPage
        {
            get { return _selected; }
            set { ShowPage(value); }
        }

        public int SelectedIndex
        {
            get { return _selected == null ? -1 : Pages.IndexOf(_selected); }
            set { if (value >= 0 && value < Pages.Count) ShowPage(Pages[value]); }
        }

        protected virtual void OnSelectedPageChanged(EventArgs e)
        {
            SelectedPageChanged?.Invoke(this, e);
        }

        protected virtual void OnCloseAction(CloseActionEventArgs e)
        {
            CloseAction?.Invoke(this, e);
        }

        internal void PageInserted(KryptonPage page)
        {
            page.Navigator = this;
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            _content.Controls.Add(page);
            if (_selected == null) ShowPage(page);
            else RefreshBar();
        }

        internal void PageRemoved(KryptonPage page, int index)
        {
            page.Navigator = null;
            _content.Controls.Remove(page);
            if (page == _selected)
            {
                _selected = null;
                if (Pages.Count > 0) ShowPage(Pages[Math.Min(index, Pages.Count - 1)]);
                else OnSelectedPageChanged(EventArgs.Empty);
            }
            RefreshBar();
        }

        private void ShowPage(KryptonPage page)
        {
            if (page == _selected || (page != null && !Pages.Contains(page))) return;
            if (_selected != null) _selected.Visible = false;
            _selected = page;
            if (page != null)
            {
                page.Visible = true;
                page.BringToFront();
            }
            RefreshBar();
            OnSelectedPageChanged(EventArgs.Empty);
        }

        /// <summary>Rebuilds the tab bar from the pages.</summary>
        internal void RefreshBar()
        {
            if (_bar == null || Pages == null || Bar == null || Button == null) return;

            switch (Bar.BarOrientation)
            {
                case VisualOrientation.Bottom: _bar.Dock = DockStyle.Bottom; break;
                case VisualOrientation.Left: _bar.Dock = DockStyle.Left; break;
                case VisualOrientation.Right: _bar.Dock = DockStyle.Right; break;
                default: _bar.Dock = DockStyle.Top; break;
            }
            _bar.LayoutStyle = _bar.Dock == DockStyle.Left || _bar.Dock == DockStyle.Right
                ? ToolStripLayoutStyle.VerticalStackWithOverflow
                : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            _bar.Visible = _mode != NavigatorMode.Panel;

            _bar.SuspendLayout();
            _bar.Items.Clear();
            foreach (KryptonPage page in Pages)
            {
                KryptonPage target = page;
                ToolStripButton tab = new ToolStripButton(page.Text) { Checked = page == _selected };
                tab.Click += (s, e) => ShowPage(target);
                _bar.Items.Add(tab);
            }
            if (Button.CloseButtonDisplay != ButtonDisplay.Hide && _selected != null)
            {
                ToolStripButton close = new ToolStripButton("\u00D7") { Alignment = ToolStripItemAlignment.Right };
                close.Click += (s, e) => CloseSelected();
                _bar.Items.Add(close);
            }
            _bar.ResumeLayout();
        }

        private void CloseSelected()
        {
            KryptonPage page = _selected;
            if (page == null) return;
            CloseActionEventArgs e = new CloseActionEventArgs(page, Pages.IndexOf(page), Button.CloseButtonAction);
            OnCloseAction(e);
            if (e.Action == CloseButtonAction.RemovePageAndDispose && Pages.Contains(page))
            {
                Pages.Remove(page);
                page.Dispose();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The navigator's pages.</summary>
    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator _owner;

        internal KryptonPageCollection(KryptonNavigator owner)
        {
            _owner = owner;
        }

        /// <summary>Raised after a page has been added.</summary>
        public event TypedHandler<KryptonPage> Inserted;

        /// <summary>The page with the given Name, or null.</summary>
        public KryptonPage this[string name]
        {
            get
            {
                foreach (KryptonPage page in this)
                    if (page != null && page.Name == name) return page;
                return null;
            }
        }

        public void AddRange(KryptonPage[] pages)
        {
            if (pages == null) return;
            foreach (KryptonPage page in pages) Add(page);
        }

        protected override void InsertItem(int index, KryptonPage item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            _owner.PageInserted(item);
            Inserted?.Invoke(_owner, new TypedCollectionEventArgs<KryptonPage>(item, index));
        }

        protected override void RemoveItem(int index)
        {
            KryptonPage page = this[index];
            base.RemoveItem(index);
            _owner.PageRemoved(page, index);
        }

        protected override void SetItem(int index, KryptonPage item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    /// <summary>Tab bar settings (Navigator.Bar).</summary>
    public class NavigatorBar
    {
        private readonly KryptonNavigator _owner;
        private VisualOrientation _orientation;

        internal NavigatorBar(KryptonNavigator owner)
        {
            _owner = owner;
        }

        public VisualOrientation BarOrientation
        {
            get { return _orientation; }
            set { _orientation = value; _owner.RefreshBar(); }
        }

        public MapKryptonPageText BarMapText { get; set; }
        public MapKryptonPageText BarMapExtraText { get; set; }
        public MapKryptonPageImage BarMapImage { get; set; }
        public BarItemSizing ItemSizing { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    /// <summary>Navigator button settings (Navigator.Button).</summary>
    public class NavigatorButton
    {
        private readonly KryptonNavigator _owner;
        private ButtonDisplay _closeDisplay = ButtonDisplay.Logic;

        internal NavigatorButton(KryptonNavigator owner)
        {
            _owner = owner;
        }

        public ButtonDisplay CloseButtonDisplay
        {
            get { return _closeDisplay; }
            set { _closeDisplay = value; _owner.RefreshBar(); }
        }

        public CloseButtonAction CloseButtonAction { get; set; } = CloseButtonAction.RemovePageAndDispose;
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ContextButtonAction ContextButtonAction { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
        public MapKryptonPageImage ContextMenuMapImage { get; set; }
        public MapKryptonPageText ContextMenuMapText { get; set; }
        public DirectionButtonAction NextButtonAction { get; set; }
        public ButtonDisplay NextButtonDisplay { get; set; }
        public DirectionButtonAction PreviousButtonAction { get; set; }
        public ButtonDisplay PreviousButtonDisplay { get; set; }

        public ButtonSpec CloseButton { get; } = new ButtonSpec();
        public ButtonSpec ContextButton { get; } = new ButtonSpec();
        public ButtonSpec NextButton { get; } = new ButtonSpec();
        public ButtonSpec PreviousButton { get; } = new ButtonSpec();
    }

    /// <summary>Header texts (Navigator.Header); kept only.</summary>
    public class NavigatorHeader
    {
        public HeaderValues HeaderValuesPrimary { get; } = new HeaderValues(null);
        public HeaderValues HeaderValuesSecondary { get; } = new HeaderValues(null);
    }

    public class NavigatorStateCommon
    {
        public NavigatorMetrics Metrics { get; } = new NavigatorMetrics();
    }

    public class NavigatorMetrics
    {
        public Padding PageButtonSpecPadding { get; set; }
    }
}
