/*
 * Stores, deletes and looks up the users or groups that own a workflow activity in the
 * __WKF_ActivityOwner table through the current host. Add builds a one-row table from the host
 * schema. Delete removes records by Id or by activity and owner, and every lookup passes through
 * Get(criteria) and ReadData. The owner type travels as text: searches pass its name, and ReadData
 * parses it back.
 */
using System.Data;
using System.Globalization;
using System.Collections.ObjectModel;

using SOLRIFEN.Shared;
using SOLRIFEN.Core;

namespace SOLRIFEN.Workflow.Utils
{
	internal class ActivityOwnerManager
	{
		// Properties
		private readonly string BaseTable = "__WKF_ActivityOwner";
		#region CRUD Methods
		public ActivityOwnerManager()
		{ }

		public ActionResult Add(ActivityOwner activityowner)
		{
			DataTable dataTable = new DataTable(BaseTable);
			dataTable.Locale = CultureInfo.InvariantCulture;
			CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dataTable);

			DataRow dataRow = dataTable.NewRow();
			// Unlike ActivityPathManager.Add, this also writes the caller's Id into the row.
			dataRow["Id"] = activityowner.Id;
			dataRow["ActivityId"] = activityowner.ActivityId;
			dataRow["OwnerId"] = activityowner.OwnerId;
			dataRow["OwnerType"] = activityowner.Type;
			dataTable.Rows.Add(dataRow);

			return CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref dataTable);
		}
		public ActionResult Delete(int id)
		{
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));

			return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(BaseTable, criteria);
		}
		public ActionResult Delete(System.Guid activityid, int ownerid)
		{
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			// Only a set activity and a positive owner become criteria, so Delete(Guid.Empty, 7)
			// filters on OwnerId 7 alone. With neither, the criteria collection is empty.
			if (activityid != System.Guid.Empty)
				criteria.Add(new SearchParameter("ActivityId", activityid.ToString(), ComparismType.Equal));
			if (ownerid > 0)
				criteria.Add(new SearchParameter("OwnerId", ownerid, ComparismType.Equal));

			return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(BaseTable, criteria);
		}
		#endregion

		#region Get Methods
		public Collection<ActivityOwner> Get(int ownerid, ActivityOwner.OwnerType type)
		{
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			criteria.Add(new SearchParameter("OwnerId", ownerid, ComparismType.Equal));
			// The owner type is matched by its name text, such as "User".
			criteria.Add(new SearchParameter("OwnerType", type.ToString(), ComparismType.Equal));

			return Get(criteria);
		}
		public Collection<ActivityOwner> GetOwners(System.Guid activityid)
		{
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			// The Guid is sent in its string form, the same text ReadData later turns back into a
			// Guid.
			criteria.Add(new SearchParameter("ActivityId", activityid.ToString(), ComparismType.Equal));

			return Get(criteria);
		}
		/// <summary>
		/// Get Activity Owners matching the criteria
		/// </summary>
		/// <returns>Collection of Activity Owner Objects</returns>
		public Collection<ActivityOwner> Get(Collection<SearchParameter> criteria)
		{
			IDataReader reader = null;

			CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, BaseTable, criteria);
			return ReadData(reader);
		}
		/// <summary>
		/// Read Activity Owners
		/// </summary>
		private Collection<ActivityOwner> ReadData(IDataReader reader)
		{
			Collection<ActivityOwner> Owners = new Collection<ActivityOwner>();
			ActivityOwner Owner;

			// A null reader gives an empty collection; otherwise every row is read and the reader
			// is closed before returning.
			while (reader != null && reader.Read())
			{
				Owner = new ActivityOwner(System.Convert.ToInt32(reader["Id"]), new System.Guid(reader["ActivityId"].ToString()),
					System.Convert.ToInt32(reader["OwnerId"]), (ActivityOwner.OwnerType)System.Enum.Parse(typeof(ActivityOwner.OwnerType), System.Convert.ToString(reader["OwnerType"]), true));
				
				Owners.Add(Owner);
			}
			if (reader != null) reader.Close();

			return Owners;
		}
		#endregion
	}
}
