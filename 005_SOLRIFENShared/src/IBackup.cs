/*
 * Backs up a collection of cabinets onto the file system and returns a bool, estimates the size of
 * named items as a long, and raises StatusChanged with StatusEventArgs.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false ), Guid( "CE794FBF-69F5-42E2-83BA-FC365B1B862A" ),
	InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual )]
	public interface IBackup
	{
		bool BackupOntoFileSystem( Collection<ICabinet> cabinets );
		long CalculateSize( Collection<string> names );
		event SOLRIFENStatusEventHandler StatusChanged;
		string BackupPath { get; set; }
	}
}
