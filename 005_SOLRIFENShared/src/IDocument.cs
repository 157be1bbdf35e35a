/*
 * A document filed in a cabinet: its record, pages, attachments and field values.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("CE506172-8394-4A5B-C6D7-E8F90A1B2C3D"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDocument
    {
        string ID { get; set; }
        int CabinetID { get; set; }
        string Type { get; set; }
        int PageCount { get; set; }
        object Tag { get; set; }
        bool Visible { get; set; }
        bool IsPrivate { get; set; }
        DateTime OriginalDate { get; set; }
        DateTime Stamp { get; set; }
        int UserID { get; set; }
        Collection<IAttachment> Attachments { get; set; }
        Collection<DataParameter> DataItems { get; set; }
    }
}
