/*
 * Creates documents and files them, with their field values and attachments, through a
 * replaceable data host.
 */
using System;

namespace SOLRIFEN.Shared
{
    public interface IDocumentManager
    {
        IDataHost CustomDataHost { get; set; }
        IDocument CreateDocument(string id, int cabinetid, bool isprivate, DateTime stamp, DateTime originaldate, int userid, string type, int pagecount);
        IDocument Add(ref IDocument document);
    }
}
