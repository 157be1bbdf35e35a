/*
 * Describes one stored attachment: its string ID, batch ID, original file name, type, page count,
 * user ID, time stamp and a free Tag object.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[Guid( "8491AA0E-47AD-4543-8D11-F97D504F5E38"),
	InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual ),
	ComVisible( true )]
	public interface IAttachment
	{
		string ID { get; set; }
		DateTime Stamp { get; set; }
		string Type { get; set; }
		int UserID { get; set; }
		int PageCount { get; set; }
		string BatchID { get; set; }
		object Tag { get; set; }
		string OriginalFilename { get; set; }
	}
}
