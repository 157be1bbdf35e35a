/*
 * Stores and queries audit records: add one, fetch them by search criteria, by date range, by user
 * or all at once, and build new records either empty or filled from arguments.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("6F4D24DE-1D54-47EF-BE60-E97364D7ED8D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISystemAuditManager
    {
        IDataHost CustomDataHost { set; get; }
        ISystemAudit Add(ISystemAudit systemaudit);
        Collection<ISystemAudit> Get(Collection<SearchParameter> criteria);
        Collection<ISystemAudit> Get(DateTime datefrom, DateTime dateto);
        Collection<ISystemAudit> Get(int userid);
        Collection<ISystemAudit> GetAll();
        ISystemAudit CreateSystemAudit();
        /// <summary>
        /// Takes values for eight of the record's properties; Domain, WinUser and Workstation have
        /// no parameter here.
        /// </summary>
        ISystemAudit CreateSystemAudit(int id, SOLRIFENAction action, SOLRIFENEntityType entity, string description, ResultType status, DateTime stamp, object previousstate, string targetid);
    }
}
