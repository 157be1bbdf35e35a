/*
 * Contract for importing cabinets. It lists the cabinets for an ImportType, analyses them, reports
 * the import size and imports them. StatusChanged reports status and CabinetCreated reports each
 * created cabinet. HasErrors is read-only, while CancelImport can also be written by the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Shared
{
    [Guid("72CBCE7F-FC04-421C-AD50-3A4B1E5C284D"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(false)]
    public interface IImport
    {
        event SOLRIFENStatusEventHandler StatusChanged;
        event CabinetManagementEventHandler CabinetCreated;
        void AnalyseImport(Collection<ICabinet> cabinets);
        Collection<ICabinet> GetImportCabinets(ImportType importtype);
        long GetImportSize();
        bool HasErrors { get; }
        void ImportData(Collection<ICabinet> cabinets);
        void ImportData(Collection<ICabinet> cabinets, ImportType importtype);
        bool CancelImport { get; set; }
    }
}
