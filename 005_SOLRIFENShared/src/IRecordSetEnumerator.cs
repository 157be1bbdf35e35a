/*
 * Cursor over a settable Records array with Current, MoveNext and Reset, declared here rather than
 * taken from IEnumerator.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(true), Guid("35C5BBE5-F5B7-43F7-8CE8-7241710E017E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRecordSetEnumerator
	{
		IRecord[] Records { get; set; }
		IRecord Current { get; }
		bool MoveNext ();
		void Reset ();
	}
}
