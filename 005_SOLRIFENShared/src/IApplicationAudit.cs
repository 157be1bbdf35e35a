/*
 * Describes one audit entry: which action on which entity type, its result status and time stamp,
 * the users involved by object and by ID, the Windows user, workstation and domain, and the prior
 * state.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false ),
		InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual ),
		Guid( "A7C5DC01-C5D5-4DE8-A7CD-0DB9978342BD" )]
	public interface IApplicationAudit
	{
		SOLRIFENAction Action { get; set; }
		string Description { get; set; }
		string Domain { get; set; }
		SOLRIFENEntityType EntityType { get; set; }
		int ID { get; set; }
		object PreviousState { get; set; }
		DateTime Stamp { get; set; }
		ResultType Status { get; set; }
		string TargetID { get; set; }
		string WinUser { get; set; }
		string Workstation { get; set; }
		IUser Receipient { get; set; }
		int ReceipientID { get; set; }
		IUser Source { get; set; }
		int UserID { get; set; }
	}
}
