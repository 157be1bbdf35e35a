/*
 * Documents and their attachments: a row in __Document or __Attachment, the document's field
 * values in its cabinet's table under __DMSID, and the file under Paths.IndexedPath\<cabinet>\<ID>.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public class Document : IDocument
    {
        public Document()
        {
            Attachments = new Collection<IAttachment>();
            DataItems = new Collection<DataParameter>();
        }

        public Document(string id, int cabinetid, bool isprivate, DateTime stamp, DateTime originaldate, int userid, string type, int pagecount) : this()
        {
            ID = id; CabinetID = cabinetid; IsPrivate = isprivate; Stamp = stamp; OriginalDate = originaldate;
            UserID = userid; Type = type; PageCount = pagecount;
        }

        public string ID { get; set; }
        public int CabinetID { get; set; }
        public string Type { get; set; }
        public int PageCount { get; set; }
        /// <summary>The document's file: where it is read from on Add, where it is kept after Get.</summary>
        public object Tag { get; set; }
        public bool Visible { get; set; }
        public bool IsPrivate { get; set; }
        public DateTime OriginalDate { get; set; }
        public DateTime Stamp { get; set; }
        public int UserID { get; set; }
        public Collection<IAttachment> Attachments { get; set; }
        public Collection<DataParameter> DataItems { get; set; }
    }

    public class Attachment : IAttachment
    {
        public Attachment() { }

        public Attachment(string id, string originalfilename, string batchid, DateTime stamp, int userid, string type, int pagecount)
        {
            ID = id; OriginalFilename = originalfilename; BatchID = batchid; Stamp = stamp; UserID = userid; Type = type; PageCount = pagecount;
        }

        public string ID { get; set; }
        public DateTime Stamp { get; set; }
        public string Type { get; set; }
        public int UserID { get; set; }
        public int PageCount { get; set; }
        /// <summary>The ID of the document the attachment belongs to.</summary>
        public string BatchID { get; set; }
        public object Tag { get; set; }
        public string OriginalFilename { get; set; }
    }

    public class DocumentManager : ManagerBase, IDocumentManager
    {
        private const string Table = "__Document";

        public IDocument CreateDocument(string id, int cabinetid, bool isprivate, DateTime stamp, DateTime originaldate, int userid, string type, int pagecount)
        {
            return new Document(id, cabinetid, isprivate, stamp, originaldate, userid, type, pagecount);
        }

        /// <summary>
        /// Files the document: its file (Tag) copied under the indexed folder, its row, its field
        /// values with its ID as __DMSID, and its attachments. A document without an ID gets one.
        /// </summary>
        public IDocument Add(ref IDocument document)
        {
            ICabinet cabinet = Prepare(document);
            if (document.Tag != null && File.Exists(document.Tag.ToString()))
                File.Copy(document.Tag.ToString(), FileOf(cabinet.Name, document.ID), true);
            return Save(document, cabinet);
        }

        /// <summary>Files the document with its file copied from source to destination.</summary>
        public IDocument Add(ref IDocument document, string source, string destination)
        {
            ICabinet cabinet = Prepare(document);
            FileSystem.CreateFolder(Path.GetDirectoryName(destination));
            File.Copy(source, destination, true);
            return Save(document, cabinet);
        }

        public IDocument Get(string id) { return First(Get(Where("ID", id))); }
        public Collection<IDocument> Get(Collection<SearchParameter> criteria) { return Get(criteria, SearchUsing.AND); }

        /// <summary>The documents that match, each with its attachments and the path of its file as Tag.</summary>
        public Collection<IDocument> Get(Collection<SearchParameter> criteria, SearchUsing searchusing)
        {
            Collection<IDocument> documents = Read(Table, criteria, searchusing, Make);
            CabinetManager cabinets = new CabinetManager { CustomDataHost = CustomDataHost };
            AttachmentManager attachments = new AttachmentManager { CustomDataHost = CustomDataHost };
            foreach (IDocument document in documents)
            {
                ICabinet cabinet = cabinets.Get(document.CabinetID, false);
                if (cabinet != null && CoreSingletonManager.CoreGlobals.Paths != null)
                    document.Tag = FileOf(cabinet.Name, document.ID);
                document.Attachments = attachments.Get(Where("BatchID", document.ID));
            }
            return documents;
        }

        /// <summary>Removes the document's row; its field values and file stay for the caller to remove.</summary>
        public bool Delete(string id)
        {
            return Remove(Table, Where("ID", id)).Result == ResultType.Success;
        }

        internal static string FileOf(string cabinetname, string id)
        {
            return Path.Combine(FileSystem.CreateFolder(Path.Combine(CoreSingletonManager.CoreGlobals.Paths.IndexedPath, cabinetname)), id);
        }

        private ICabinet Prepare(IDocument document)
        {
            if (string.IsNullOrEmpty(document.ID))
                document.ID = General.GetStamp();
            return new CabinetManager { CustomDataHost = CustomDataHost }.Get(document.CabinetID, false);
        }

        private IDocument Save(IDocument document, ICabinet cabinet)
        {
            Insert(Table, row =>
            {
                row["ID"] = document.ID;
                row["CabinetID"] = document.CabinetID;
                row["Type"] = document.Type;
                row["PageCount"] = document.PageCount;
                row["Visible"] = document.Visible;
                row["IsPrivate"] = document.IsPrivate;
                row["OriginalDate"] = document.OriginalDate;
                row["Stamp"] = document.Stamp;
                row["UserID"] = document.UserID;
            });
            Collection<DataParameter> items = new Collection<DataParameter>();
            items.Add(new DataParameter("__DMSID", document.ID));
            foreach (DataParameter item in document.DataItems ?? new Collection<DataParameter>())
                items.Add(item);
            new CabinetDynamicManager { CustomDataHost = CustomDataHost }.Add(ref cabinet, items);
            AttachmentManager attachments = new AttachmentManager { CustomDataHost = CustomDataHost };
            for (int i = 0; document.Attachments != null && i < document.Attachments.Count; i++)
            {
                IAttachment attachment = document.Attachments[i];
                attachment.BatchID = document.ID;
                attachments.Add(ref attachment, cabinet.Name);
            }
            return document;
        }

        private static IDocument Make(IDataRecord r)
        {
            return new Document(Str(r, "ID"), Int(r, "CabinetID"), Bool(r, "IsPrivate"), Date(r, "Stamp"), Date(r, "OriginalDate"), Int(r, "UserID"), Str(r, "Type"), Int(r, "PageCount"))
            {
                Visible = Bool(r, "Visible")
            };
        }
    }

    public class AttachmentManager : ManagerBase, IAttachmentManager
    {
        private const string Table = "__Attachment";

        /// <summary>Adds the attachment with its file (Tag) copied under the cabinet's indexed folder.</summary>
        public IAttachment Add(ref IAttachment attachment, string cabinet)
        {
            if (string.IsNullOrEmpty(attachment.ID))
                attachment.ID = Guid.NewGuid().ToString("N");
            if (attachment.Tag != null && File.Exists(attachment.Tag.ToString()))
                File.Copy(attachment.Tag.ToString(), DocumentManager.FileOf(cabinet, attachment.ID), true);
            return Save(attachment);
        }

        /// <summary>Adds the attachment with its file copied from source to destination.</summary>
        public IAttachment Add(ref IAttachment attachment, string source, string destination)
        {
            if (string.IsNullOrEmpty(attachment.ID))
                attachment.ID = Guid.NewGuid().ToString("N");
            FileSystem.CreateFolder(Path.GetDirectoryName(destination));
            File.Copy(source, destination, true);
            return Save(attachment);
        }

        public object Add(Collection<IAttachment> attachments, string cabinet)
        {
            for (int i = 0; i < attachments.Count; i++)
            {
                IAttachment attachment = attachments[i];
                Add(ref attachment, cabinet);
            }
            return attachments;
        }

        /// <summary>Adds each attachment with its file copied from the source folder to the destination folder, by ID.</summary>
        public object Add(Collection<IAttachment> attachments, string sourcefolder, string destinationfolder)
        {
            for (int i = 0; i < attachments.Count; i++)
            {
                IAttachment attachment = attachments[i];
                Add(ref attachment, Path.Combine(sourcefolder, attachment.ID), Path.Combine(destinationfolder, attachment.ID));
            }
            return attachments;
        }

        public IAttachment Delete(string id)
        {
            IAttachment attachment = Get(id);
            Remove(Table, Where("ID", id));
            return attachment;
        }

        public IAttachment Delete(ref IAttachment attachment) { return Delete(attachment.ID); }

        public IAttachment Edit(ref IAttachment attachment)
        {
            IAttachment a = attachment;
            Update(Table, row => Fill(row, a), Where("ID", a.ID));
            return attachment;
        }

        public Collection<IAttachment> Get(Collection<SearchParameter> criteria) { return Read(Table, criteria, Make); }
        public Collection<IAttachment> Get(Collection<SearchParameter> criteria, SearchUsing searchusing) { return Read(Table, criteria, searchusing, Make); }
        public IAttachment Get(string id) { return First(Get(Where("ID", id))); }
        public IAttachment Get(ref IAttachment attachment) { return Get(attachment.ID); }
        public Collection<IAttachment> GetAll() { return Get(new Collection<SearchParameter>()); }
        public IAttachment CreateAttachment() { return new Attachment(); }

        public IAttachment CreateAttachment(string id, string originalfilename, string batchid, DateTime stamp, int userid, string type, int pagecount)
        {
            return new Attachment(id, originalfilename, batchid, stamp, userid, type, pagecount);
        }

        public IAttachmentManager CreateNewInstance() { return new AttachmentManager { CustomDataHost = CustomDataHost }; }

        private IAttachment Save(IAttachment attachment)
        {
            Insert(Table, row => Fill(row, attachment));
            return attachment;
        }

        private static void Fill(DataRow row, IAttachment a)
        {
            row["ID"] = a.ID;
            row["BatchID"] = a.BatchID;
            row["OriginalFilename"] = a.OriginalFilename;
            row["Type"] = a.Type;
            row["PageCount"] = a.PageCount;
            row["UserID"] = a.UserID;
            row["Stamp"] = a.Stamp;
        }

        private static IAttachment Make(IDataRecord r)
        {
            return new Attachment(Str(r, "ID"), Str(r, "OriginalFilename"), Str(r, "BatchID"), Date(r, "Stamp"), Int(r, "UserID"), Str(r, "Type"), Int(r, "PageCount"));
        }
    }
}
