/*
 * Adds, edits, deletes and finds attachments through a replaceable data host. Single attachments
 * pass by ref, so an implementation may replace the caller's reference; collections go in by value
 * and return a plain object.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[Guid( "A5D7D8AB-F0F4-4439-9CC1-FC8998EEA835" ),
	InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual ),
	ComVisible( false )]
	public interface IAttachmentManager
	{
		IDataHost CustomDataHost { get; set; }
		IAttachment Add( ref IAttachment document, string cabinet );
		/// <summary>
		/// The Add overloads take either a cabinet name or a source and a destination string.
		/// </summary>
		IAttachment Add( ref IAttachment document, string source, string destination );
		object Add( Collection<IAttachment> documents, string cabinet );
		object Add( Collection<IAttachment> documents, string sourcefolder, string destinationfolder );
		IAttachment Delete( string id );
		IAttachment Delete( ref IAttachment document );
		IAttachment Edit( ref IAttachment document );
		Collection<IAttachment> Get( Collection<SearchParameter> criteria );
		Collection<IAttachment> Get( Collection<SearchParameter> criteria, SearchUsing searchusing );
		IAttachment Get( string id );
		IAttachment Get( ref IAttachment document );
		Collection<IAttachment> GetAll();
		IAttachment CreateAttachment();
		IAttachment CreateAttachment( string id, string originalfilename, string batchid, DateTime stamp, int userid, string type, int pagecount );
		/// <summary>
		/// Returns a separate manager instance rather than this one.
		/// </summary>
		IAttachmentManager CreateNewInstance();
	}
}
