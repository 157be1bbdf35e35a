/*
 * Records and queries audit entries through a data host exposed as CustomDataHost. The Create
 * methods build entries of the type Add accepts, and Get finds entries by search criteria, by a
 * date range or by a user ID.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false ), InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual ),
	Guid( "6B9712B9-640E-4670-BCEA-5C58CE3EF23D" )]
	public interface IApplicationAuditManager
	{
		IDataHost CustomDataHost { get; set; }
		IApplicationAudit Add( IApplicationAudit applicationaudit );
		Collection<IApplicationAudit> Get( Collection<SearchParameter> criteria );
		Collection<IApplicationAudit> Get( DateTime datefrom, DateTime dateto );
		Collection<IApplicationAudit> Get( int userid );
		IApplicationAudit CreateApplicationAudit();
		IApplicationAudit CreateApplicationAudit( int id, SOLRIFENAction action, SOLRIFENEntityType entity, string description, ResultType status, DateTime stamp, int receipientid, int userid, Object previousstate, string targetid );
		/// <summary>
		/// Same as the overload above, plus the Windows user, workstation and domain.
		/// </summary>
		IApplicationAudit CreateApplicationAudit( int id, SOLRIFENAction action, SOLRIFENEntityType entity, string description, ResultType status, DateTime stamp, int receipientid, int userid, Object previousstate, string targetid, string winuser, string workstation, string domain );
		Collection<IApplicationAudit> GetAll();
	}
}
