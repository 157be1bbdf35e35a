/*
 * One field value in a record: the field, its index, its runtime Type and the value held as
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(true), Guid("56F8A02B-0150-4DA1-98F6-732E37D4ED23"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRecordItem
    {
        Type DataType { get; set; }
        IField Field { get; set; }
        int Index { get; set; }
        Object Value { get; set; }
    }
}
