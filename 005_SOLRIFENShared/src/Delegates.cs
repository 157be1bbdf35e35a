/*
 * Event handler signatures for status, export, image acquisition, cabinet management, action
 * result, data host and message events.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false )]
	public delegate void GenericObjectStatusEventHandler(object sender, GenericObjectEventArgs e);

	[ComVisible( false )]
	public delegate void SOLRIFENStatusEventHandler( object sender, StatusEventArgs e );

	[ComVisible( false )]
	public delegate void ExportFileEventHandler( object sender, ExportFileEventArgs e );

	/// <summary>
	/// This and CabinetManagementEventHandler omit the sender, so handlers get only the event
	/// arguments.
	/// </summary>
	[ComVisible( false )]
	public delegate void AcquireImageEventHandler( AquireImageEventArgs e );

	[ComVisible( false )]
	public delegate void CabinetManagementEventHandler( CabinetManagementEventArgs e );

	/// <summary>
	/// Passes the ActionResult itself rather than wrapping it in ActionResultEventArgs.
	/// </summary>
	[ComVisible( false )]
	public delegate void SOLRIFENActionResultEventHandler( object sender, ActionResult results );

	[ComVisible( false )]
	public delegate void DataHostEventHandler( object sender, object e );

	[ComVisible( false )]
	public delegate void SOLRIFENMessageEventHandler( object sender, MessageEventArgs e );
}
