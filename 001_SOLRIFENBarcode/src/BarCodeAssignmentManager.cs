/*
 * Saves and loads the barcode region assignments of a job in the host's table through
 * UISideFunctions, which must be set before any call. Saving a whole list first deletes every row
 * of that job and then adds each item as its own record. Loading reads the job's rows back and
 * rebuilds one assignment per row. The rectangle is stored in serialized form and deserialized on
 * the way back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Globalization;

using SOLRIFEN.Shared;
namespace SOLRIFEN.Barcode
{
	public class BarCodeAssignmentManager : IDMSUIFunctions
	{
		private readonly string BaseTable = "__BAR_JobAssignment";
		private DMSUIFunctionalities _uifunctions;

		public void Add(BarcodeJobAssignment job)
		{
			// The host fills in the table's schema before NewRow, so the new row has the columns
			// that the named assignments below write to.
			DataTable _data = new DataTable(BaseTable);
            _data.Locale = CultureInfo.InvariantCulture;
			UISideFunctions.CurrentHost.GetSchema(ref _data);
            object o = job;
			DataRow _row = _data.NewRow();
			// The job ID is written as a string, and Get searches with the same string form.
			_row["JobID"] = job.JobID.ToString();
			_row["FieldID"] = job.FieldID;
			// Stored as serialized bytes in Base64 text; ReadData turns the column back to bytes
			// and deserializes it.
			_row["Rectangle"] = Convert.ToBase64String(Serializer.Serialize<Rectangle>(job.Rectangle));

			_data.Rows.Add(_row);
            UISideFunctions.CurrentHost.AddRecord(ref _data);
		}

		/// <summary>
		/// Add a list of Job Assignment
		/// </summary>
		/// <param name="assignments">all rectangles of one job; the job's stored rectangles are deleted and replaced by these</param>
		public void Add(List<BarcodeJobAssignment> assignments)
		{
			// An empty list changes nothing, so the job keeps its stored rows. The job ID is taken
			// from the first item only, so every item is expected to belong to that job.
			if (assignments.Count > 0)
			{
				// Deleting first means the job's stored set is replaced by this list rather than
				// added to.
				Delete(assignments[0].JobID);

				foreach (BarcodeJobAssignment assignment in assignments)
				{
					Add(assignment);					
				}
			}
		}

		public void Delete(Guid id)
		{
			Collection<SearchParameter> _search = new Collection<SearchParameter>();
			_search.Add(new SearchParameter(new DataColumn("JobID"), id.ToString(), ComparismType.Equal));
			UISideFunctions.CurrentHost.DeleteRecord(BaseTable, _search);
		}

		public List<BarcodeJobAssignment> Get(Guid jobid)
		{
			IDataReader _reader = null;
		
			Collection<SearchParameter> _search = new Collection<SearchParameter>();
			_search.Add(new SearchParameter(new DataColumn("JobID"), jobid.ToString(), ComparismType.Equal, false));

            UISideFunctions.CurrentHost.GetRecords(ref _reader, BaseTable, _search);

			return ReadData(_reader);
		}

		private static List<BarcodeJobAssignment> ReadData(IDataReader _reader)
		{
			List<BarcodeJobAssignment> _returner = new List<BarcodeJobAssignment>();
			// Each row is turned back into an assignment through the constructor. The reader is
			// closed only after every row has been read.
			while (_reader.Read())
			{
				BarcodeJobAssignment _jobassignment = new BarcodeJobAssignment(new Guid(System.Convert.ToString(_reader["JobID"])), System.Convert.ToInt32(_reader["FieldID"]), Serializer.Deserialize<Rectangle>(Convert.FromBase64String(_reader["Rectangle"].ToString())));
				_returner.Add(_jobassignment);
			}
			_reader.Close();

			return _returner;
		}

		public DMSUIFunctionalities UISideFunctions { get => _uifunctions; set => _uifunctions = value; }
	}
}
