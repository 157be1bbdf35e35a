/*
 * The host's builder of the program's standard form parts: the input panel of a cabinet's fields
 * (one control "__cnt_" + field name each, the field as Tag) and the search values read from it,
 * the record pages listing the documents a search finds, viewer and attachment pages, opening a
 * document, and the user's tool-strip style.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxWMPLib;
using SOLRIFEN.Components.Navigator;
using SOLRIFEN.Components.Toolkit;
using SOLRIFEN.Core;
using SOLRIFEN.Imaging.Components;
using SOLRIFEN.Pdf.Viewing;
using SOLRIFEN.Shared;

namespace SOLRIFEN
{
    public class FormSetupManager : IFormSetupManager
    {
        public event EventHandler RefreshButtonClicked;
        public event EventHandler SearchButtonClicked;
        public event EventHandler CancelButtonClicked;

        public Collection<IField> GetCommonFields(Collection<ICabinet> cabinets)
        {
            FieldManager manager = new FieldManager();
            IEnumerable<IField> common = null;
            foreach (ICabinet cabinet in cabinets)
            {
                Collection<IField> fields = manager.GetFields(cabinet.ID);
                common = common == null ? fields : common.Where(f => fields.Any(g => g.Name == f.Name)).ToList();
            }
            return new Collection<IField>((common ?? new List<IField>()).ToList());
        }

        public Panel SetupInputPanel(ICabinet cabinet, FormType formtype, bool autoincrement)
        {
            return SetupInputPanel(cabinet, formtype, autoincrement, false, "", "", true);
        }

        /// <summary>A panel holding the table of a label and an input per field; autoincrement and usewincontrols change nothing here.</summary>
        public Panel SetupInputPanel(ICabinet cabinet, FormType formtype, bool autoincrement, bool withbuttons, string searchtext, string canceltext, bool usewincontrols)
        {
            Fields(cabinet);
            TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(6), Dock = DockStyle.Top };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (IField field in cabinet.Fields)
            {
                panel.Controls.Add(new KryptonLabel { Text = field.DisplayName, AutoSize = true, Anchor = AnchorStyles.Left });
                Control input = field.Type == FieldType.CascadeBridged ? (Control)new KryptonComboBox() : new KryptonTextBox();
                input.Name = "__cnt_" + field.Name;
                input.Tag = field;
                input.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                panel.Controls.Add(input);
            }
            if (withbuttons)
            {
                KryptonButton search = new KryptonButton { Text = searchtext }, cancel = new KryptonButton { Text = canceltext };
                search.Click += (sender, e) => { if (SearchButtonClicked != null) SearchButtonClicked(sender, e); };
                cancel.Click += (sender, e) => { if (CancelButtonClicked != null) CancelButtonClicked(sender, e); };
                FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
                buttons.Controls.AddRange(new Control[] { search, cancel });
                panel.Controls.Add(buttons, 1, cabinet.Fields.Count);
            }
            Panel outer = new Panel { AutoSize = true };
            outer.Controls.Add(panel);
            return outer;
        }

        /// <summary>A criterion per filled field: text fields match a part, others the value.</summary>
        public Collection<SearchParameter> ReadSearchParams(Control panel, Collection<IField> fields, FormType formtype)
        {
            Collection<SearchParameter> criteria = new Collection<SearchParameter>();
            foreach (IField field in fields)
            {
                Control[] input = panel.Controls.Find("__cnt_" + field.Name, true);
                if (input.Length > 0 && input[0].Text.Length > 0)
                    criteria.Add(new SearchParameter(field.Name, Value(field, input[0].Text), field.DataType.SystemType == typeof(string) ? ComparismType.Like : ComparismType.Equal));
            }
            return criteria;
        }

        /// <summary>The text as a value of the field's type; FormatException when it is none.</summary>
        public static object Value(IField field, string text)
        {
            return Convert.ChangeType(text, field.DataType.SystemType, CultureInfo.CurrentCulture);
        }

        public Collection<KryptonPageEx> CreateRecordPageAndFillData(Collection<ICabinet> cabinets, Hashtable criteria)
        {
            Collection<KryptonPageEx> pages = new Collection<KryptonPageEx>();
            foreach (ICabinet cabinet in cabinets)
                pages.Add(RecordPage(cabinet, criteria[cabinet.ID] as Collection<SearchParameter> ?? new Collection<SearchParameter>()));
            return pages;
        }

        /// <summary>
        /// The page (named after the cabinet, its Tag) of the documents found, its Viewer the list. The tool
        /// strip starts with Open In New Tab and Open, each tagged with the list, as the parts that
        /// replace them expect, and holds hidden edit, delete, mail, reminder and set buttons that
        /// the parts look up by name; this start has no such jobs.
        /// </summary>
        private KryptonPageEx RecordPage(ICabinet cabinet, Collection<SearchParameter> criteria)
        {
            Fields(cabinet);
            ListView list = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, Dock = DockStyle.Fill, ContextMenuStrip = new ContextMenuStrip() };
            list.Columns.Add("Document", 150);
            foreach (IField field in cabinet.Fields)
                list.Columns.Add(field.DisplayName, 120);
            list.DoubleClick += _listview_doubleclick;
            KryptonPageEx page = new KryptonPageEx { Name = cabinet.Name, Text = cabinet.DisplayName, TextTitle = cabinet.DisplayName, Tag = cabinet, Viewer = list };
            page.Controls.Add(list);
            list.BringToFront();
            EventHandler refresh = (sender, e) => { GetData(list, cabinet, criteria); if (RefreshButtonClicked != null) RefreshButtonClicked(sender, e); };
            page.ToolStrip.Items.Add(new ToolStripButton("Open In New Tab", null, OpenInTab) { Name = "_tsb_open_in_new_tab", Tag = list });
            page.ToolStrip.Items.Add(new ToolStripButton("Open", null, Open) { Name = "_tsb_open", Tag = list });
            foreach (string name in new[] { "_tsb_edit", "_tsb_delete", "_tsb_mail", "_tsb_reminder", "_tsb_set" })
                page.ToolStrip.Items.Add(new ToolStripButton { Name = name, Visible = false });
            page.ToolStrip.Items.Add(new ToolStripButton("Refresh", null, refresh) { Name = "_tsb_refresh", Tag = list });
            ToolStrip strip = page.ToolStrip;
            ApplyCurrentUserToolBarStyle(ref strip);
            list.ContextMenuStrip.Items.AddRange(new ToolStripItem[] { new ToolStripMenuItem("Refresh", null, refresh) { Name = "_mnu_refresh", Tag = list }, new ToolStripSeparator(),
                new ToolStripMenuItem("Open In New Tab", null, OpenInTab) { Name = "_mnu_open_in_new_tab", Tag = list }, new ToolStripMenuItem("Open", null, Open) { Name = "_mnu_open", Tag = list } });
            GetData(list, cabinet, criteria);
            return page;
        }

        /// <summary>
        /// Lists the documents of the cabinet that match: criteria on its fields (and __DMSID) are
        /// matched in the cabinet's table, the others (Visible, ...) in the documents table. Each
        /// item is tagged with its SlimDocument.
        /// </summary>
        public void GetData(ListView listview, ICabinet cabinet, Collection<SearchParameter> criteria)
        {
            Collection<SearchParameter> rows = new Collection<SearchParameter>();
            Collection<SearchParameter> documents = new Collection<SearchParameter> { new SearchParameter("CabinetID", cabinet.ID, ComparismType.Equal) };
            foreach (SearchParameter parameter in criteria)
                (parameter.Column.ColumnName == "__DMSID" || cabinet.Fields.Any(f => f.Name == parameter.Column.ColumnName) ? rows : documents).Add(parameter);
            Dictionary<string, IDocument> found = new DocumentManager().Get(documents).ToDictionary(d => d.ID);
            listview.Items.Clear();
            foreach (DataRow row in new CabinetDynamicManager().Get(cabinet.Name, rows).Rows)
            {
                IDocument document;
                if (!found.TryGetValue(Convert.ToString(row["__DMSID"], CultureInfo.InvariantCulture), out document))
                    continue;
                ListViewItem item = listview.Items.Add(document.ID);
                foreach (IField field in cabinet.Fields)
                    item.SubItems.Add(Convert.ToString(row[field.Name], CultureInfo.CurrentCulture));
                item.Tag = new SlimDocument(document.ID, Convert.ToString(document.Tag, CultureInfo.InvariantCulture), cabinet.ID, document.Type);
            }
        }

        /// <summary>A page showing the file in the viewer for its kind (the viewer also its Tag and Viewer); its first tool strip item carries the list item.</summary>
        public KryptonPageEx CreateViewerPage(string file, string text, ListViewItem item, int page, SupportedFileTypeCategory category)
        {
            Control viewer;
            switch (category)
            {
                case SupportedFileTypeCategory.Image: viewer = new Bigview { ResourceManager = CoreSingletonManager.CoreGlobals.Current_Resource_Manager, ShowZoomMenus = true, ShowRotationMenus = true }; break;
                case SupportedFileTypeCategory.PDF: viewer = new PdfAcroViewer(); break;
                case SupportedFileTypeCategory.Media: viewer = new AxWindowsMediaPlayer(); break;
                default: viewer = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both }; break;
            }
            viewer.Dock = DockStyle.Fill;
            viewer.Tag = file;
            KryptonPageEx result = new KryptonPageEx { Name = "__viewer_" + file, Text = text, TextTitle = text, Tag = viewer, Viewer = viewer };
            result.Controls.Add(viewer);
            viewer.BringToFront();
            result.ToolStrip.Items.Add(new ToolStripLabel(text) { Tag = item });
            Bigview bigview = viewer as Bigview;
            if (bigview != null)
            {
                bigview.ToolStrip = result.ToolStrip;
                bigview.SetupToolbar();
                ToolStrip strip = result.ToolStrip;
                ApplyCurrentUserToolBarStyle(ref strip);
            }
            OpenDocument(category, viewer);
            if (bigview != null)
                bigview.CurrentFrame = page;
            return result;
        }

        public void OpenDocument(SupportedFileTypeCategory category, Control viewer)
        {
            string file = Convert.ToString(viewer.Tag, CultureInfo.InvariantCulture);
            if (viewer is Bigview)
                ((Bigview)viewer).CurrentFile = file;
            else if (viewer is PdfAcroViewer)
                ((PdfAcroViewer)viewer).LoadFile(file);
            else if (viewer is AxWindowsMediaPlayer)
                ((AxWindowsMediaPlayer)viewer).URL = file;
            else
                viewer.Text = category == SupportedFileTypeCategory.Text || category == SupportedFileTypeCategory.Web || category == SupportedFileTypeCategory.Email ? File.ReadAllText(file) : file;
        }

        /// <summary>The empty page "__cnt_pag_" + ID with the list "__cnt_lvw_" + ID, which its caller fills with items tagged with their SlimDocument; a double click opens them.</summary>
        public KryptonPageEx CreateAttachmentsPage(ListViewItem item)
        {
            SlimDocument document = (SlimDocument)item.Tag;
            ListView list = new ListView { Name = "__cnt_lvw_" + document.ID, View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            list.DoubleClick += delegate { OpenInTab(list); };
            list.Columns.Add("Attachment", 200);
            list.Columns.Add("Type", 120);
            KryptonPageEx page = new KryptonPageEx { Name = "__cnt_pag_" + document.ID, Text = "Attachments", TextTitle = "Attachments", Viewer = list };
            page.Controls.Add(list);
            list.BringToFront();
            return page;
        }

        /// <summary>Opens the documents found in the document viewer when openinviewer, else lists them in a search window.</summary>
        public void SearchAndOpenDocument(ICabinet cabinet, Collection<SearchParameter> criteria, bool openinviewer, Form mdiparent)
        {
            SearchResultForm form = new SearchResultForm(cabinet, criteria);
            if (!openinviewer)
            {
                Session.Show(form, mdiparent);
                return;
            }
            foreach (ListViewItem item in form.ListView.Items)
                Session.Show(new DocumentViewer((SlimDocument)item.Tag), mdiparent);
            form.Dispose();
        }

        public void ApplyCurrentUserToolBarStyle(ref ToolStrip toolstrip)
        {
            ToolStripItemDisplayStyle style = new SettingManager().ToolStripItemDisplayStyle;
            foreach (ToolStripItem item in toolstrip.Items)
                item.DisplayStyle = style;
        }

        /// <summary>Loads the cabinet's fields when it comes without them.</summary>
        private static void Fields(ICabinet cabinet)
        {
            if (cabinet.Fields == null || cabinet.Fields.Count == 0)
                cabinet.Fields = new FieldManager().GetFields(cabinet.ID);
        }

        private static void _listview_doubleclick(object sender, EventArgs e)
        {
            OpenInViewer((ListView)sender);
        }

        private static void Open(object sender, EventArgs e)
        {
            OpenInViewer((ListView)((ToolStripItem)sender).Tag);
        }

        private static void OpenInViewer(ListView list)
        {
            Form form = list.FindForm();
            foreach (ListViewItem item in list.SelectedItems)
                Session.Show(new DocumentViewer((SlimDocument)item.Tag), form != null && form.IsMdiContainer ? form : form == null ? null : form.MdiParent);
        }

        /// <summary>Opens the selected documents as pages of the navigator holding the list (a page of the same name replaced).</summary>
        private void OpenInTab(object sender, EventArgs e)
        {
            OpenInTab((ListView)((ToolStripItem)sender).Tag);
        }

        private void OpenInTab(ListView list)
        {
            Control navigator = list;
            while (navigator != null && !(navigator is KryptonNavigator))
                navigator = navigator.Parent;
            if (navigator == null)
            {
                OpenInViewer(list);
                return;
            }
            KryptonNavigator pages = (KryptonNavigator)navigator;
            foreach (ListViewItem item in list.SelectedItems)
            {
                SlimDocument document = (SlimDocument)item.Tag;
                KryptonPageEx page = CreateViewerPage(document.Path, item.Text, item, 0, SOLRIFENFileType.GetSupportedFileTypeCategory(document.Type));
                if (pages.Pages[page.Name] != null)
                    pages.Pages.Remove(pages.Pages[page.Name]);
                pages.Pages.Add(page);
                pages.SelectedPage = page;
            }
        }
    }
}
