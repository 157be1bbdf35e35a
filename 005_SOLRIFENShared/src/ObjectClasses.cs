/*
 * Holds shared data carriers: event arguments wrapping an ActionResult or a status value with text
 * and data, a product's licensing limits, data host connection details, and the result of an
 * action. Product raises non-positive limits to one and can print them as a report;
 * DataHostAuthentication decrypts the stored password while copying a data source.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;
using SOLRIFEN.Shared.Security;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
	[ComVisible( false ), ClassInterface( ClassInterfaceType.None ), Serializable(), Guid( "72137626-AB33-42A8-AFE8-C9D82DBB6E58" )]
	public class ActionResultEventArgs : EventArgs
	{
		#region event args code
		private ActionResult _ar;
		/// <summary>
		/// Has a public setter, so the wrapped result can be replaced after construction.
		/// </summary>
		public ActionResult ActionResult
		{
			get { return _ar; }
			set { _ar = value; }
		}
		#endregion

		public ActionResultEventArgs( ActionResult actionresult )
		{
			this.ActionResult = actionresult;
		}
	}

	[ComVisible( false ), ClassInterface( ClassInterfaceType.None ), Serializable(), Guid( "3646D263-4287-4EAB-B42E-731986B28BC9" )]
	public class StatusEventArgs : EventArgs
	{

		#region event args

		/// <summary>
		/// Value, Text and Data are fixed here and have private setters, so handlers see exactly
		/// what the raiser passed.
		/// </summary>
		public StatusEventArgs( int value, string text, object data )
		{
			Value = value;
			Text = text;
			Data = data;
		}

		public int Value { get; private set; }

		public string Text { get; private set; }

		public object Data { get; private set; }

		#endregion
	}

	[ComVisible( false ), Serializable, ClassInterface( ClassInterfaceType.None ), Guid( "19CF17A2-7FCC-48FC-B4AF-3BAB4CB9C701" )]

	public sealed class Product : IFormattable
	{
		/// <summary>
		/// The _dhf initializer runs before this body, so every constructor starts with a dial home
		/// frequency of 30.
		/// </summary>
		public Product()
		{
			Dial_Home_Frequency = _dhf;
		}

		public Product( ProductType producyttype ) : this()
		{
			this.ProductType = producyttype.ToString();
		}

		public Product( int max_users,  int max_records,  int max_cabinets,  int max_days,  int max_joins ) : this()
		{
			// Zero or negative limits become 1: Product(0, 500, -2, 30, 3) gives 1 user, 500
			// records, 1 cabinet, 30 days and 3 joins.
			Maximum_Users = max_users > 0 ? max_users : 1;
			Maximum_Records = max_records > 0 ? max_records : 1;
			Maximum_Cabinets = max_cabinets > 0 ? max_cabinets : 1;
			Maximum_Days = max_days > 0 ? max_days : 1;
			Maximum_Joins = max_joins > 0 ? max_joins : 1;
		}

		public Product( int max_users, int max_records, int max_cabinets, int max_days, int max_joins, int dial_home_frequency ) : this(max_users, max_records, max_cabinets, max_days, max_joins )
		{
			// A frequency of zero or less keeps the default of 30 already set by the parameterless
			// constructor.
			Dial_Home_Frequency = dial_home_frequency > 0 ? dial_home_frequency : this._dhf;
		}

		public string ProductType { get; set; }
		/// <summary>
		/// Underscores become spaces, so a ProductType of "A_B" shows as "A B".
		/// </summary>
		public string Name { get { return this.ProductType.ToString().Replace( "_", " " ); } }
		public int Maximum_Users { get; set; }
		public int Maximum_Records { get; set; }
		public int Maximum_Cabinets { get; set; }
		public int Maximum_Days { get; set; }
		public int Maximum_Joins { get; set; }
		public int Dial_Home_Frequency { get; set; }

		private readonly int _dhf = 30;

		public override string ToString()
		{
			return this.Name;
		}

		public string ToString( string format, IFormatProvider formatProvider )
		{
			// A provider with no format falls back to Name; otherwise the format alone decides,
			// and a null or unknown format also yields Name.
			if ( formatProvider != null )
				if ( format == null )
					return this.ToString();

			switch ( format )
			{
				// Writes one tab-aligned line per limit, using the invariant culture so numbers
				// format the same on every machine.
				case "pf":
					return string.Format( CultureInfo.InvariantCulture,
						"Type          \t: {0}\nCabinets      \t: {1}\nRecords       \t: {2}\nDays          \t: {3}\nUsers         \t: {4}\nJoins         \t: {5}\nDHF           \t: {6}\n", 
						this.ProductType, this.Maximum_Cabinets, this.Maximum_Records, this.Maximum_Days, this.Maximum_Users, this.Maximum_Joins,
						this.Dial_Home_Frequency );

				default:
					return this.Name;
			}

		}
	}

	[ComVisible( false ), ClassInterface( ClassInterfaceType.None ), Serializable(), Guid( "7CA82AB7-AE13-46D7-B338-55FE525EED83" )]
	public class DataHostAuthentication
	{
		public string Host { get; set; }
		public string Database { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string Port { get; set; }

		public DataHostAuthentication() { }

		/// <summary>
		/// Copies the data source field by field; only the password is transformed, decrypted by
		/// SuperCryptor with DBPASSWORD.
		/// </summary>
		public DataHostAuthentication( DataSource datasource )
		{
			this.Database = datasource.Database;
			this.Host = datasource.Host;
			this.Password = SuperCryptor.Decrypt( datasource.Password, DBPASSWORD );
			this.Port = datasource.Port;
			this.Username = datasource.Username;
		}

		private readonly string DBPASSWORD = "DB_PASSWORD_PLACEHOLDER";

		/// <summary>The password as a data source stores it: what the constructor above decrypts.</summary>
		public static string EncryptPassword( string password )
		{
			return SuperCryptor.Encrypt( password, new DataHostAuthentication().DBPASSWORD );
		}
	}

	[ComVisible( true ), ClassInterface( ClassInterfaceType.None ), Guid( "FAF8990A-6523-4973-A0F0-3CB8B71EEDF9" )]
	public class ActionResult : IActionResult
	{
		public ActionResult( ResultType resulttype )
		{
			this.Result = resulttype;
		}

		/// <summary>
		/// Chains to the one-argument constructor, then also stores the returned object.
		/// </summary>
		public ActionResult( object returnobject, ResultType resulttype ) : this( resulttype )
		{
			this.Result = resulttype;
			this.ReturnObject = returnobject;
		}

		/// <summary>
		/// Does not chain; sets the result, the returned object and the exception to report.
		/// </summary>
		public ActionResult( object returnobject, ResultType resulttype, Exception exception )
		{
			this.Result = resulttype;
			this.ReturnObject = returnobject;
			this.Exception = exception;
		}

		public object ReturnObject { get; private set; }
		public ResultType Result { get; private set; }
		public Exception Exception { get; private set; }

		/// <summary>
		/// Prints only the result type, not the returned object or exception.
		/// </summary>
		public override string ToString()
		{
			return Result.ToString();
		}
	}
}
