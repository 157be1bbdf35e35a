/*
 * Saves, updates, deletes and loads conditional activity paths in the __WKF_ActivityPath table
 * through the current host from CoreSingletonManager. Add and Edit each build a one-row DataTable
 * shaped by the host schema. They flatten the path's condition into two operand values, their
 * sources and the operation, then hand the table to the host. Every lookup goes through
 * Get(criteria), which asks the host for a reader and lets ReadData turn each row back into an
 * ActivityPath. Apart from the table name the class holds no state, so its calls need no
 * particular order.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;
using System.Globalization;

using SOLRIFEN.Shared;
using SOLRIFEN.Core;

namespace SOLRIFEN.Workflow.Utils
{
	internal class ActivityPathManager
	{
		// Properties
		private readonly string BaseTable = "__WKF_ActivityPath";

		public ActivityPathManager()
		{ }

		// CRUD Methods
		public ActionResult Add(ActivityPath activitypath)
		{
			DataTable dataTable = new DataTable(BaseTable);
			dataTable.Locale = CultureInfo.InvariantCulture;
			// The table's columns come from the host's schema for BaseTable; a field name below
			// that is not among them makes the row indexer throw.
			CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dataTable);

			DataRow dataRow = dataTable.NewRow();
			// Id is left unset here, unlike in Edit. The condition is stored flat as two value and
			// source pairs plus the operation.
			dataRow["ActivityId"] = activitypath.ActivtyId;
			dataRow["OperandA"] = activitypath.ActivityCondition.OperandA.Value;
			dataRow["OperandAType"] = activitypath.ActivityCondition.OperandA.Source;
			dataRow["OperandB"] = activitypath.ActivityCondition.OperandB.Value;
			dataRow["OperandBType"] = activitypath.ActivityCondition.OperandB.Source;
			dataRow["Operation"] = activitypath.ActivityCondition.Operation;
			dataRow["TrueTargetId"] = activitypath.TrueTagetActivityId;
			dataRow["FalseTargetId"] = activitypath.FalseTargetActivityId;
			dataTable.Rows.Add(dataRow);

			return CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref dataTable);
		}
		public ActionResult Edit(ActivityPath activitypath)
		{
			DataTable dataTable = new DataTable(BaseTable);
			dataTable.Locale = CultureInfo.InvariantCulture;
			CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref dataTable);

			DataRow dataRow = dataTable.NewRow();
			dataRow["Id"] = activitypath.Id;
			dataRow["ActivityId"] = activitypath.ActivtyId;
			dataRow["OperandA"] = activitypath.ActivityCondition.OperandA.Value;
			dataRow["OperandAType"] = activitypath.ActivityCondition.OperandA.Source;
			dataRow["OperandB"] = activitypath.ActivityCondition.OperandB.Value;
			dataRow["OperandBType"] = activitypath.ActivityCondition.OperandB.Source;
			dataRow["Operation"] = activitypath.ActivityCondition.Operation;
			dataRow["TrueTargetId"] = activitypath.TrueTagetActivityId;
			dataRow["FalseTargetId"] = activitypath.FalseTargetActivityId;
			dataTable.Rows.Add(dataRow);

			// The criteria pick the record to update by the path's Id, the same value written into
			// the row above.
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			criteria.Add(new SearchParameter(new DataColumn("Id"), activitypath.Id, ComparismType.Equal));

			return CoreSingletonManager.CoreGlobals.Current_Host.UpdateRecord(ref dataTable, criteria);
		}
		public ActionResult Delete(int id)
		{
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));

			return CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(BaseTable, criteria);
		}

		//Get Methods
		/// <summary>
		/// Get Activity Path
		/// </summary>
		/// <param name="id">Identifier</param>
		/// <returns>Activity Path Object</returns>
		public ActivityPath Get(int id)
		{
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			criteria.Add(new SearchParameter("Id", id, ComparismType.Equal));

			Collection<ActivityPath> Paths = Get(criteria);

			// Id is expected to match at most one row, so the first match is returned, or null
			// when nothing matches.
			if (Paths.Count > 0) return Paths[0];
			return null;
		}
		/// <summary>
		/// Get All Paths of an Activity
		/// </summary>
		/// <returns>Collection of Activity Path Objects</returns>
		public Collection<ActivityPath> Get(Guid activityid)
		{
			Collection<SearchParameter> criteria = new Collection<SearchParameter>();
			criteria.Add(new SearchParameter("ActivityId", activityid.ToString(), ComparismType.Equal));
			return Get(criteria);
		}
		public Collection<ActivityPath> Get(Collection<SearchParameter> criteria)
		{
			IDataReader reader = null;

			// The host fills reader through the ref argument; if it stays null, ReadData returns
			// an empty collection.
			CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, BaseTable, criteria);
			return ReadData(reader);
		}
		/// <summary>
		/// Read Activity Paths
		/// </summary>
		private Collection<ActivityPath> ReadData(IDataReader reader)
		{
			Collection<ActivityPath> Paths = new Collection<ActivityPath>();
			ActivityPath Path;

			// ReadData takes over the reader: it reads every row, then closes it, so callers get a
			// fully built collection.
			while (reader != null && reader.Read())
			{
				// Operand sources and the operation are parsed from their stored text ignoring
				// case, so "equal" gives Operation.Equal. Text that names no member, or a Guid
				// column that is not a valid Guid string, throws here.
				Path = new ActivityPath(Convert.ToInt32(reader["Id"]), new Guid(Convert.ToString(reader["ActivityId"])),
							new Condition(new Operand(reader["OperandA"], (Operand.SourceType)Enum.Parse(typeof(Operand.SourceType), Convert.ToString(reader["OperandAType"]), true)), new Operand(reader["OperandB"], (Operand.SourceType)Enum.Parse(typeof(Operand.SourceType), Convert.ToString(reader["OperandBType"]), true)), (Operation)Enum.Parse(typeof(Operation), Convert.ToString(reader["Operation"]), true)),
							new Guid(Convert.ToString(reader["TrueTargetId"])), new Guid(Convert.ToString(reader["FalseTargetId"])));

				Paths.Add(Path);
			}
			if (reader != null) reader.Close();

			return Paths;
		}
	}
}
