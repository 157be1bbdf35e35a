/*
 * Makes sure the __SCN_Settings table that ScanSnapInfoManager reads and writes is on the current
 * host, creating it from the part's Tables resource when it is missing.
 */
using System.Collections.ObjectModel;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN.ScanSnap
{
    public class ScanSnapBackgroundManager
    {
        /// <summary>True when the tables are there or were made.</summary>
        public bool CheckAndInstallTables()
        {
            Collection<SOLRIFENTable> _tables = XMLSerializer.ReadXML<Collection<SOLRIFENTable>>((object)Properties.Resources.Tables);
            return SOLRIFENTableManager.CheckTables(_tables) || SOLRIFENTableManager.CreateTables(_tables, false);
        }
    }
}
