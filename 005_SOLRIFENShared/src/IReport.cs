/*
 * One read-only report row: an item name, its count and its remarks.
 */
using System;
using System.Runtime.InteropServices;


namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("1B9E38B3-471E-4620-9639-652A5D2E43E7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IReport
    {
        int Count { get; }
        string Item { get; }
        string Remarks { get; }
    }
}
