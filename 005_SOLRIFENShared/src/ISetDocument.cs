/*
 * Link row joining one document ID, held as a string, to one set ID, held as an int.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("AE38FD18-B426-49E1-844D-9617200FBFF3"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISetDocument
    {
        string DocumentID { get; set; }
        int SetID { get; set; }
    }
}
