/*
 * Carries a document ID and the list view that shows its rows to a background worker, and the
 * worker's result back.
 */
using System.Windows.Forms;

namespace SOLRIFEN.Core
{
    public class SimpleResultHelper
    {
        public SimpleResultHelper(string documentid, ListView listview)
        {
            DocumentID = documentid;
            ListView = listview;
        }

        public string DocumentID { get; private set; }
        public ListView ListView { get; private set; }
        public object Result { get; set; }
    }
}
