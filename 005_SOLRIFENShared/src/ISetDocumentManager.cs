/*
 * Manages document-to-set links against a data host. Links are added one or many at a time and
 * deleted by document and set or by set ID. It lists the sets for a document or the documents in a
 * set, and SetsExist answers with one bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Data.SqlClient;

namespace SOLRIFEN.Shared
{
    [Guid("CB67F8A3-8B9A-42AF-B65F-8D5DA103D1FF"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface ISetDocumentManager
    {
        IDataHost CustomDataHost { get; set; }
        ISetDocument Add(Collection<ISetDocument> setdocuments);
        ISetDocument Add(ISetDocument setdocument);
        ISetDocument Delete(string documentid, int setid);
        ISetDocument Delete(int setid);
        Collection<ISet> GetSets(string documentid);
        Boolean SetsExist();
        Collection<IDocument> GetDocuments(int setid);
    }
}
