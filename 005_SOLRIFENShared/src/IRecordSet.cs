/*
 * Array of records; C# foreach still works on it by pattern, since GetEnumerator returns a type
 * with Current and MoveNext.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(true), Guid("0460B3A9-19B4-48CB-8C98-0AC4E0CCBFA9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRecordSet
    {
        IRecord[] Records { get; set; }
		IRecordSetEnumerator GetEnumerator();
	}
}
