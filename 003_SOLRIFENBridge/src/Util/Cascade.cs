/*
 * Cabinets whose bridged selection fields cascade: one row per cabinet in __BRG_Cascade, kept in
 * the host store beside the connections. UISideFunctions must be set before any manager call,
 * since every method goes through its CurrentHost.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;

using SOLRIFEN.Shared;

namespace SOLRIFEN.Bridge.Util
{
	[Serializable]
	public class Cascade
	{
		public Cascade(int cabinetid)
		{
			CabinetID = cabinetid;
		}

		public int CabinetID { get; set; }
	}

	public class CascadeManager : IDMSUIFunctions
	{
		private readonly string BaseTable = "__BRG_Cascade";

		public void Add(Cascade cascade)
		{
			DataTable schema = new DataTable(BaseTable) { Locale = CultureInfo.InvariantCulture };
			UISideFunctions.CurrentHost.GetSchema(ref schema);

			DataRow row = schema.NewRow();
			row["CabinetID"] = cascade.CabinetID;
			schema.Rows.Add(row);

			// One row per cabinet, as ConnectionManager keeps one per alias.
			Delete(cascade.CabinetID);
			UISideFunctions.CurrentHost.AddRecord(ref schema);
		}
		public void Delete(int cabinetid)
		{
			Collection<SearchParameter> search = new Collection<SearchParameter>();
			search.Add(new SearchParameter("CabinetID", cabinetid, ComparismType.Equal));

			UISideFunctions.CurrentHost.DeleteRecord(BaseTable, search);
		}
		public bool IsCascadeCabinet(int cabinetid)
		{
			IDataReader reader = null;
			Collection<SearchParameter> search = new Collection<SearchParameter>();
			search.Add(new SearchParameter("CabinetID", cabinetid, ComparismType.Equal));

			UISideFunctions.CurrentHost.GetRecords(ref reader, BaseTable, search);
			bool found = reader.Read();
			reader.Close();

			return found;
		}

		public DMSUIFunctionalities UISideFunctions { get; set; }
	}
}
