/*
 * Stores, deletes and queries document workflow records in one host table through the core host.
 * Add fills a row of the host-supplied schema from a Document. Every lookup builds search criteria
 * and passes them to the single Get that asks the host for a reader, and ReadData turns each row
 * back into a Document.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;

namespace SOLRIFEN.Workflow.Utils
{
	internal class DocumentManager
	{
		private readonly string BaseTable = "__WKF_Document";

		public DocumentManager()
		{
		}

		public SOLRIFEN.Shared.ActionResult Add(Document document)
		{
			// The host fills this empty table with the stored schema, so NewRow has the columns
			// assigned below.
			var table = new DataTable(BaseTable);
			table.Locale = CultureInfo.InvariantCulture;
			SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.GetSchema(ref table);
			DataRow record = table.NewRow();
			record["WorkflowId"] = document.WorkflowId;
			record["ActivityId"] = document.ActivityId;
			record["DocumentId"] = document.DocumentId;
			record["State"] = document.State;
			// Only the date survives: the time is dropped, so a document changed at 14:30 is
			// stored as midnight of that day.
			record["LastModified"] = DateTime.SpecifyKind(document.LastModified.Date, DateTimeKind.Unspecified);
			table.Rows.Add(record);
			return SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.AddRecord(ref table);
		}

		/// <summary>
		/// Removes every row whose DocumentId matches, not just the first.
		/// </summary>
		public SOLRIFEN.Shared.ActionResult Delete(string documentid)
		{
			var criteria = new Collection<SOLRIFEN.Shared.SearchParameter>();
			criteria.Add(new SOLRIFEN.Shared.SearchParameter("DocumentId", documentid, SOLRIFEN.Shared.ComparismType.Equal));
			return SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.DeleteRecord(BaseTable, criteria);
		}

		/// <summary>
		/// Returns the first matching record, or null when none exists.
		/// </summary>
		public Document Get(string documentid)
		{
			var criteria = new Collection<SOLRIFEN.Shared.SearchParameter>();
			criteria.Add(new SOLRIFEN.Shared.SearchParameter("DocumentId", documentid, SOLRIFEN.Shared.ComparismType.Equal));
			Collection<Document> documents = Get(criteria);
			if (documents.Count > 0) return documents[0]; else return null;
		}

		/// <summary>
		/// Completed documents are left out, so this lists only those still moving through the
		/// workflow.
		/// </summary>
		public Collection<Document> Get(int workflowid)
		{
			var criteria = new Collection<SOLRIFEN.Shared.SearchParameter>();
			criteria.Add(new SOLRIFEN.Shared.SearchParameter("WorkflowId", workflowid, SOLRIFEN.Shared.ComparismType.Equal));
			criteria.Add(new SOLRIFEN.Shared.SearchParameter("State", WorkflowState.Completed, SOLRIFEN.Shared.ComparismType.NotEqual));
			return Get(criteria);
		}

		public Collection<Document> Get(Guid activityid)
		{
			var criteria = new Collection<SOLRIFEN.Shared.SearchParameter>();
			criteria.Add(new SOLRIFEN.Shared.SearchParameter("ActivityId", activityid, SOLRIFEN.Shared.ComparismType.Equal));
			criteria.Add(new SOLRIFEN.Shared.SearchParameter("State", WorkflowState.Completed, SOLRIFEN.Shared.ComparismType.NotEqual));
			return Get(criteria);
		}

		public Collection<Document> Get(WorkflowState state)
		{
			var criteria = new Collection<SOLRIFEN.Shared.SearchParameter>();
			criteria.Add(new SOLRIFEN.Shared.SearchParameter("State", state.ToString(), SOLRIFEN.Shared.ComparismType.Equal));
			return Get(criteria);
		}

		public Collection<Document> Get(Collection<SOLRIFEN.Shared.SearchParameter> criteria)
		{
			return Get(criteria, SOLRIFEN.Shared.SearchUsing.AND);
		}

		/// <summary>
		/// The host fills the reader through the ref argument, and ReadData returns an empty
		/// collection if it stays null.
		/// </summary>
		public Collection<Document> Get(Collection<SOLRIFEN.Shared.SearchParameter> criteria, SOLRIFEN.Shared.SearchUsing searchusing)
		{
			IDataReader reader = null;
			SOLRIFEN.Core.CoreSingletonManager.CoreGlobals.Current_Host.GetRecords(ref reader, this.BaseTable, criteria, searchusing);
			return ReadData(reader);
		}

		private Collection<Document> ReadData(IDataReader reader)
		{
			var list = new Collection<Document>();
			if (reader != null)
			{
				while (reader.Read())
				{
					// ActivityId is rebuilt from its text form and State is parsed by name
					// ignoring case; Title is never read.
					Document document = new Document(Convert.ToInt32(reader["WorkflowId"]), new Guid(reader["ActivityId"].ToString()), Convert.ToString(reader["DocumentId"]), (WorkflowState)Enum.Parse(typeof(WorkflowState), Convert.ToString(reader["State"]), true), Convert.ToDateTime(reader["LastModified"]));
					list.Add(document);
				}
				reader.Close();
			}
			return list;
		}
	}
}
