/*
 * COM-visible dual interface for one record, holding its cabinet, file type and path. Its field
 * values can be reached as an array, as a settable list, or by field index or name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(true), Guid("27E681CA-BAFA-4D2D-BBB8-7ABF6640E7F9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRecord
    {
        ICabinet Cabinet { get; set; }
        IRecordItem[] RecordItems { get; }
		List<IRecordItem> Items {get; set;}
        string FileType { get; set; }
        string Path { get; set; }
        IRecordItem this[int fieldindex] { get; }
        IRecordItem this[string fieldname] { get; }
    }
}
