/*
 * Contract for migrating data. Initialize takes the ImportType, authentication and manager ID. The
 * other members list cabinets and users, report the size, analyse cabinets and migrate a Hashtable
 * of items. Progress is reported through status and cabinet-created events.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("EB876F67-2AC8-4CBE-9347-FD57F9D8F125")]
    public interface IMigrate
    {
        void AnalyseMigrate(Collection<ICabinet> cabinets);
        void Initialize(ImportType importtype,  DataHostAuthentication authentication, string managerid);


        Collection<ICabinet> GetCabinets();
        Collection<IUser> GetUsers();
        long GetSize();
        void MigrateData(Hashtable migrationitems);
        void MigrateData4(Hashtable migrationitems);
        event SOLRIFENStatusEventHandler StatusChanged;
        event CabinetManagementEventHandler CabinetCreated;
        bool HasErrors { get; set; }
    }
}
