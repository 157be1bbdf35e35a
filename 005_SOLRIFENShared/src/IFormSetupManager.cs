/*
 * Builds the host's record windows for the parts: the input panel of a cabinet's fields and the
 * search values read back from it, the result pages of a search (and their refresh), the viewer
 * page of a document and the attachment page of a record.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("7A1C52D9-C371-4E8A-B6F7-8192A3B4C5D6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFormSetupManager
    {
        /// <summary>Raised when a result page's refresh button is clicked.</summary>
        event EventHandler RefreshButtonClicked;
        /// <summary>Raised when an input panel's search (first) button is clicked, the button as sender.</summary>
        event EventHandler SearchButtonClicked;
        /// <summary>Raised when an input panel's cancel (second) button is clicked.</summary>
        event EventHandler CancelButtonClicked;
        /// <summary>The fields (by name) that every one of the cabinets has.</summary>
        Collection<IField> GetCommonFields(Collection<ICabinet> cabinets);
        /// <summary>A panel whose first child holds one control per field, named "__cnt_" plus the field name, the field as Tag (a KryptonComboBox for a FieldType.CascadeBridged field, which iBridge fills).</summary>
        Panel SetupInputPanel(ICabinet cabinet, FormType formtype, bool autoincrement);
        /// <summary>With withbuttons, a row of two buttons captioned searchtext and canceltext (SearchButtonClicked, CancelButtonClicked).</summary>
        Panel SetupInputPanel(ICabinet cabinet, FormType formtype, bool autoincrement, bool withbuttons, string searchtext, string canceltext, bool usewincontrols);
        Collection<SearchParameter> ReadSearchParams(Control panel, Collection<IField> fields, FormType formtype);
        /// <summary>One result page per cabinet, its Tag the cabinet, its Viewer a list of the records matching the cabinet's criteria (criteria keyed by cabinet ID).</summary>
        Collection<KryptonPageEx> CreateRecordPageAndFillData(Collection<ICabinet> cabinets, Hashtable criteria);
        /// <summary>Refills a result list with the records matching the criteria.</summary>
        void GetData(ListView listview, ICabinet cabinet, Collection<SearchParameter> criteria);
        /// <summary>A page showing the file, its viewer (Bigview, PdfAcroViewer, AxWindowsMediaPlayer) as Tag.</summary>
        KryptonPageEx CreateViewerPage(string file, string text, ListViewItem item, int page, SupportedFileTypeCategory category);
        /// <summary>The page "__cnt_pag_" + ID listing the record's attachments in the list "__cnt_lvw_" + ID.</summary>
        KryptonPageEx CreateAttachmentsPage(ListViewItem item);
        /// <summary>Searches the cabinet with the criteria and opens the documents found, in the document viewer when openinviewer (an MDI child of mdiparent where given).</summary>
        void SearchAndOpenDocument(ICabinet cabinet, Collection<SearchParameter> criteria, bool openinviewer, Form mdiparent);
        /// <summary>Loads the file named by the viewer's Tag into the viewer a viewer page holds.</summary>
        void OpenDocument(SupportedFileTypeCategory category, Control viewer);
        /// <summary>Gives the tool strip the current user's tool-bar style (its item display style).</summary>
        void ApplyCurrentUserToolBarStyle(ref ToolStrip toolstrip);
    }
}
