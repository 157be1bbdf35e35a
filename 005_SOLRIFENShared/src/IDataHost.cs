/*
 * Contract of a data host plug-in: a database engine behind one common set of table, record,
 * schema and command operations, each returning an ActionResult.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("0E2F3F0B-6E1B-4C5A-9E3C-7F1B9D6A2C11"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDataHost
    {
        DataHostType DataHostType { get; }
        ParameterPrefix ParameterPrefix { get; }
        ParameterSufix ParameterSufix { get; }
        ParameterLikeSufix ParameterLikeSufix { get; }
        bool SupportsQueries { get; }
        bool SupportsProcedures { get; }
        bool SupportsTransactions { get; }
        int LastInsertID { get; set; }
        bool HasErrors { get; set; }

        IDataHost CreateNewInstance();
        void Initialize(DataHostAuthentication DataHostAuthentication);
        string DateValueFormat(string date);
        ActionResult TestConnection();
        ActionResult CreateUser(string username, string password, string database);
        ActionResult DeleteUser(string username);
        ActionResult SetupHost();
        ActionResult CreateDatabase();
        ActionResult DropDatabase(string database);
        ActionResult CreateTables(ref DataSet tables, bool overwrite);
        ActionResult CreateTables(ref Collection<DataTable> tables, bool overwrite);
        ActionResult CreateTable(ref DataTable table, bool overwrite);
        ActionResult AlterTableColumn(string tablename, DataColumn column, TableColumnAlterType altertype, string oldname);
        ActionResult GetTables(ref DataTable table);
        ActionResult GetObjects(string objecttype, ref DataTable table);
        ActionResult DropTable(ref DataTable table);
        ActionResult DropTable(string table);
        ActionResult CheckTables(ref DataSet tables);
        ActionResult CheckTables(ref Collection<DataTable> tables);
        ActionResult CheckTable(ref DataTable table);
        ActionResult GetSchema(ref DataTable table);
        ActionResult DumpSchema(string filename);
        ActionResult FillTable(ref DataTable table);
        ActionResult FillTable(ref DataTable table, int pages, int pagesize);
        ActionResult GetRecords(ref IDataReader reader, string tablename);
        ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria);
        ActionResult GetRecords(ref IDataReader reader, string tablename, Collection<SearchParameter> criteria, SearchUsing searchusing);
        ActionResult UpdateTable(ref DataTable table);
        ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search);
        ActionResult SearchTable(ref DataTable table, IDbCommand command);
        ActionResult SearchTable(ref DataTable table, Collection<SearchParameter> search, int pages, int pagesize);
        ActionResult AddRecord(ref DataTable table);
        ActionResult AddRecords(ref DataTable table);
        ActionResult UpdateRecord(ref DataTable table, Collection<SearchParameter> items);
        ActionResult DeleteRecord(string tablename, Collection<SearchParameter> items);
        ActionResult ExecuteCommand(string statement);
        ActionResult ExecuteCommand(string statement, ref IDataReader reader);
        ActionResult ExecuteCommand(string statement, ref object value);
        ActionResult ExecuteCommand(IDbCommand command);
        ActionResult ExecuteCommand(IDbCommand command, ref IDataReader reader);
        ActionResult ExecuteCommand(IDbCommand command, ref DataTable table);
        ActionResult ExecuteCommand(IDbCommand command, ref object value);
        ActionResult CreateCommand(ref IDbCommand command);
        IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items);
        IDbCommand BuildSearchCommand(string cabinetname, Collection<SearchParameter> items, SearchUsing searchusing);
    }
}
