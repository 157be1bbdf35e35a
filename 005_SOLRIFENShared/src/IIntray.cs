/*
 * Mutable data for one in-tray entry. It links a document ID and batch ID to FromID and ToID, and
 * carries a TrayType, viewed flag, stamp and file path.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Guid("DE16B94C-E61F-40C7-923B-9A75596585DA"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IIntray
    {
        string Attribute { get; set; }
        string Description { get; set; }
        string DocumentID { get; set; }
        string BatchID { get; set; }
        string DocumentType { get; set; }
        int FromID { get; set; }
        int ID { get; set; }
        TrayType Type { get; set; }
        bool IsViewed { get; set; }
        /// <summary>
        /// Priority is free text rather than a number or enum, so ordering and matching are
        /// string-based.
        /// </summary>
        string Priority { get; set; }
        DateTime Stamp { get; set; }
        string Title { get; set; }
        int ToID { get; set; }
        string FilePath { get; set; }
    }
}
