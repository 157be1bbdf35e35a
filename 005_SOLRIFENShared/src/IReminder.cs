/*
 * Mutable reminder about a document for a user ID. It holds separate Date and Time values, an
 * IgnoreAfter date, a seen flag, a stamp and an untyped Tag for caller data.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Guid("FEE02EB2-75AE-4D59-A1E6-91212904E509"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IReminder
    {
        DateTime Date { get; set; }
        string Description { get; set; }
        string DocumentID { get; set;  }
        int ID { get; set; }
        DateTime IgnoreAfter { get; set; }
        bool Seen { get; set; }
        DateTime Time { get; set; }
        string Title { get; set; }
        int UserID { get; set; }
        DateTime Stamp { get; set; }
        object Tag { get; set; }
    }
}
