/*
 * Announces new cabinets through CabinetCreated, whose handlers receive only
 * CabinetManagementEventArgs and no sender.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[Guid( "BFBF4AEC-B3E0-446E-82D0-F59055AD8800" ), InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual )]
	[ComVisible( false )]
	public interface ICabinetCreator
	{
		event CabinetManagementEventHandler CabinetCreated;
	}
}
