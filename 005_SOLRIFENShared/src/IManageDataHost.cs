/*
 * Paired create and drop steps for a data host, each returning an ActionResult. The steps cover
 * the database, tables, procedures, views, functions and triggers, and CreateHost and DropHost
 * cover the host as a whole.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("58CCA08E-CEC9-459B-8313-F86236510F42"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IManageDataHost
    {
        ActionResult CreateDatabase();
        ActionResult CreateTables();
        ActionResult CreateProcedures();
        ActionResult CreateViews();
        ActionResult CreateFunctions();
        ActionResult CreateTriggers();
        ActionResult CreateHost();
        ActionResult DropDatabase();
        ActionResult DropTables();
        ActionResult DropProcedures();
        ActionResult DropViews();
        ActionResult DropFunctions();
        ActionResult DropTriggers();
        ActionResult DropHost();
    }
}
