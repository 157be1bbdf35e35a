/*
 * Keeps named external database connections as rows of one table in the host store, and describes
 * links from a cabinet field and trigger to a connection and a query. A connection's settings
 * travel as one pipe-delimited string: Serialized writes alias, host, database, username,
 * password, port and unique ID in that order, and the string constructor reads them back by
 * position. The manager passes that string through Serializer, stores it in the Connection column
 * keyed by Alias, and rebuilds connections from it on read. UISideFunctions must be set before any
 * manager call, since every method goes through its CurrentHost. A Bridge's string form puts
 * cabinet, field, trigger and query before the same seven connection fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;

using SOLRIFEN.Core;
using SOLRIFEN.Shared;
using SOLRIFEN.Components.Navigator;

namespace SOLRIFEN.Bridge.Util
{
	[Serializable]
	public class Connection
	{
		#region Public Members
	 
		public string UniqueID { get; set; }
		public DataHostAuthentication Authentication { get; set; }
		public string Serialized
		{
			// Field order must match the string constructor, which reads by position; alias
			// "Sales", host "db1", database "crm", user "app", password "pw", port "1433" and ID
			// "7" give "Sales|db1|crm|app|pw|1433|7".
			get { return Alias + "|" + Authentication.Host + "|" + Authentication.Database + "|" + Authentication.Username + "|" + Authentication.Password + "|" + Authentication.Port + "|" + UniqueID; }
		}

		#endregion
		#region Constructors

		/// <summary>
		/// Creates an empty authentication so its fields can be set one by one, as the Bridge
		/// string constructor does.
		/// </summary>
		public Connection()
		{
			Authentication = new DataHostAuthentication();
		}
		/// <summary>
		/// UniqueID stays null with this constructor.
		/// </summary>
		public Connection(string alias, DataHostAuthentication auth)
		{
			Authentication = auth;
			Alias = alias;
		}
		public Connection(string alias, DataHostAuthentication auth, string uniqueid)
		{
			Alias = alias;
			Authentication = auth;
			UniqueID = uniqueid;
		}
		public Connection(string serialized)
		{
			// StringSplitOptions.None keeps empty fields, so an empty port still holds its place
			// and the later indexes stay aligned.
			string[] splitted = serialized.Split(new string[] { "|" }, StringSplitOptions.None);
			Authentication = new DataHostAuthentication();

			this.Alias = splitted[0];
			this.Authentication.Host = splitted[1];
			this.Authentication.Database = splitted[2];
			this.Authentication.Username = splitted[3];
			this.Authentication.Password = splitted[4];
			this.Authentication.Port = splitted[5];
			this.UniqueID = splitted[6];
		}

		#endregion
		#region Methods

		public override string ToString()
		{
			return Alias;
		}

		#endregion
		#region Public Members

		public string Alias { get; set; }

		#endregion
	}

	public class ConnectionManager : IDMSUIFunctions
	{
		#region Private Members

		private readonly string BaseTable = "__BRG_Connection";
		private DMSUIFunctionalities _uiFunctions;

		#endregion
		#region Public members

		public void Add(Connection connection)
		{
			// GetSchema fills the empty table with the store's columns, so NewRow gets the Alias
			// and Connection columns.
			DataTable schema = new DataTable(BaseTable) { Locale = CultureInfo.InvariantCulture };
			UISideFunctions.CurrentHost.GetSchema(ref schema);

			DataRow row = schema.NewRow();
			row["Alias"] = connection.Alias;
			row["Connection"] = Convert.ToBase64String(Serializer.Serialize(connection.Serialized));

			schema.Rows.Add(row);

			// Deleting rows with the same alias before adding makes Add replace an existing
			// connection, keeping one row per alias.
			Delete(connection.Alias);
			UISideFunctions.CurrentHost.AddRecord(ref schema);
		}
		public void Delete(string title)
		{
			Collection<SearchParameter> search = new Collection<SearchParameter>();
			// Matches on exact equality of the Alias column, so every row with that alias is
			// removed.
			search.Add(new SearchParameter(new DataColumn("Alias"), title, ComparismType.Equal));

			UISideFunctions.CurrentHost.DeleteRecord(BaseTable, search);
		}
		public Connection Get(string title)
		{
			IDataReader reader = null;
			Collection<SearchParameter> search = new Collection<SearchParameter>();
			search.Add(new SearchParameter(new DataColumn("Alias"), title, ComparismType.Equal));

			UISideFunctions.CurrentHost.GetRecords(ref reader, BaseTable, search);

			// Returns the first matching row only, or null when nothing matches.
			while (reader.Read())
			{
				// The column holds the bytes written by Serializer.Serialize in Add (as Base64 text, the
				// way the data hosts keep bytes), turned back into the pipe-delimited string.
				Connection conn = new Connection(Serializer.Deserialize<string>(Convert.FromBase64String(reader["Connection"].ToString())));
				reader.Close();

				return conn;
			}

			reader.Close();
			return null;
		}
		public Collection<Connection> GetAll()
		{
			IDataReader reader = null;
			Collection<Connection> collection = new Collection<Connection>();

			// Called without search parameters, so every stored row is read.
			UISideFunctions.CurrentHost.GetRecords(ref reader, BaseTable);
			while (reader.Read())
			{
				Connection conn = new Connection(Serializer.Deserialize<string>(Convert.FromBase64String(reader["Connection"].ToString())));
				collection.Add(conn);
			}
			reader.Close();

			return collection;
		}

		#endregion
		#region IDMSUIFunctions

		/// <summary>
		/// Gets or sets the UI side functionalities
		/// </summary>
		public DMSUIFunctionalities UISideFunctions
		{
			get { return _uiFunctions; }
			set { _uiFunctions = value; }
		}
		#endregion
	}

	[Serializable]
	public class Bridge
	{
		#region Public Members

		public Bridge()
		{
		}

		/// <summary>
		/// Expects eleven fields: cabinet, field and trigger as integers, the query, then the
		/// connection's seven fields in Connection.Serialized order; int.Parse throws on a
		/// non-numeric id.
		/// </summary>
		public Bridge(string serialized)
		{
			string[] splitted = serialized.Split(new string[] { "|" }, StringSplitOptions.None);

			// The parameterless Connection creates the authentication that the assignments below
			// write into.
			this.Connection = new Connection();

			this.CabinetId = int.Parse(splitted[0]);
			this.FieldID = int.Parse(splitted[1]);
			this.TriggerID = int.Parse(splitted[2]);
			this.Query = splitted[3];

			this.Connection.Alias = splitted[4];
			this.Connection.Authentication.Host = splitted[5];
			this.Connection.Authentication.Database = splitted[6];
			this.Connection.Authentication.Username = splitted[7];
			this.Connection.Authentication.Password = splitted[8];
			this.Connection.Authentication.Port = splitted[9];
			this.Connection.UniqueID = splitted[10];
		}

		public Bridge(int cabinetid, int fieldid, int triggerid, Connection connection, string query)
		{
			CabinetId = cabinetid;

			FieldID = fieldid;
			TriggerID = triggerid;

			Connection = connection;
			Query = query;
		}

		public int CabinetId { get; set; }
		public int FieldID { get; set; }
		public int TriggerID { get; set; }

		public Connection Connection { get; set; }
		public string Query { get; set; }

		[Obsolete("Didn't use this anymore")]
		public string Serialized
		{
			get
			{
				// Uses the same field order that the string constructor reads.
				return CabinetId + "|" + FieldID + "|" + TriggerID + "|" + Query + "|" + Connection.Alias + "|" + Connection.Authentication.Host + "|" + Connection.Authentication.Database + "|" + Connection.Authentication.Username + "|" + Connection.Authentication.Password + "|" + Connection.Authentication.Port + "|" + Connection.UniqueID;
			}
		}
		#endregion
	}
}
